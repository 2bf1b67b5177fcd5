/*
 * Press feedback for a clickable object: mouse down swaps in the pressed texture and marks the
 * press, leaving the object clears that mark, and a release that still carries it plays a random
 * clip from the Sounds folder and restores the plain image.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Button_Settings_Pressed : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture plain;

	private UnityEngine.Texture pressed;

	private bool state;

	public object[] buttonsounds;

	public Button_Settings_Pressed() {}

	public virtual void Start()
	{
		gameObject.AddComponent<UnityEngine.AudioSource>();
		pressed = UnityEngine.Resources.Load("Button_Settings_Pressed") as UnityEngine.Texture;
		plain = UnityEngine.Resources.Load("Button_Settings") as UnityEngine.Texture;
	}

	public virtual void OnMouseDown()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
		state = true;
	}

	public virtual void OnMouseExit()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
		state = false;
	}

	public virtual void OnMouseUp()
	{
		if (state)
		{
			// The clips are loaded again on every accepted release rather than once in Start.
			buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof( UnityEngine.AudioClip ));
			UnityEngine.AudioSource source = GetComponent<UnityEngine.AudioSource>();
			source.clip = (UnityEngine.AudioClip) buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
			GetComponent<UnityEngine.AudioSource>().Play();
			GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
		}
	}
}
