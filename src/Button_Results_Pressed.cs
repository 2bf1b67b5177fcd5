/*
 * Shows a pressed texture while this object is held under the mouse, then on release plays one
 * clip picked at random from every AudioClip under Sounds and puts the plain texture back. Start
 * adds the AudioSource that the release handler looks up, so it has to run before any click.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Button_Results_Pressed : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture plain;

	private UnityEngine.Texture pressed;

	private bool state;

	public object[] buttonsounds;

	public Button_Results_Pressed() {}

	public virtual void Start()
	{
		gameObject.AddComponent<UnityEngine.AudioSource>();
		pressed = UnityEngine.Resources.Load("Button_Results_Pressed") as UnityEngine.Texture;
		plain = UnityEngine.Resources.Load("Button_Results") as UnityEngine.Texture;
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
			buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof( UnityEngine.AudioClip ));
			UnityEngine.AudioSource source = GetComponent<UnityEngine.AudioSource>();
			// Random.Range over ints excludes its upper bound, so the index spans every loaded
			// clip.
			source.clip = (UnityEngine.AudioClip) buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
			GetComponent<UnityEngine.AudioSource>().Play();
			GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
		}
	}
}
