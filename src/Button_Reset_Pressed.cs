/*
 * Gives a clickable object a press effect: mouse down shows the pressed texture, and a release
 * over it plays a random clip from the Sounds resources and restores the plain texture. Start must
 * run first, since it attaches the AudioSource that the release uses.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Button_Reset_Pressed : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture plain;

	private UnityEngine.Texture pressed;

	private bool state;

	public object[] buttonsounds;

	public Button_Reset_Pressed() {}

	public virtual void Start()
	{
		gameObject.AddComponent<UnityEngine.AudioSource>();
		pressed = UnityEngine.Resources.Load("Button_Reset_Pressed") as UnityEngine.Texture;
		plain = UnityEngine.Resources.Load("Button_Reset") as UnityEngine.Texture;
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
		// Set only by a press and cleared on exit, so dragging off the object and releasing
		// elsewhere plays nothing.
		if (state)
		{
			buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof( UnityEngine.AudioClip ));
			UnityEngine.AudioSource source = GetComponent<UnityEngine.AudioSource>();
			source.clip = (UnityEngine.AudioClip) buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
			GetComponent<UnityEngine.AudioSource>().Play();
			GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
		}
	}
}
