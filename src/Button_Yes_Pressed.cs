/*
 * On a click that starts and ends on this object, asks the persistent Controller to reset every
 * stored statistic and achievement, then plays a random clip from the Sounds resources. The state
 * flag carries the press from mouse down to mouse up and is dropped when the pointer leaves.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Button_Yes_Pressed : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture plain;

	private UnityEngine.Texture pressed;

	private bool state;

	public object[] buttonsounds;

	public Button_Yes_Pressed() {}

	public virtual void Start()
	{
		gameObject.AddComponent<UnityEngine.AudioSource>();
		plain = UnityEngine.Resources.Load("yes") as UnityEngine.Texture;
		pressed = UnityEngine.Resources.Load("yes") as UnityEngine.Texture;
	}

	public virtual void OnMouseDown()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
		state = true;
	}

	public virtual void OnMouseExit()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
		state = false;
	}

	public virtual void OnMouseUp()
	{
		if (state)
		{
			Controller_script controller = ((Controller_script) UnityEngine.GameObject.Find("Controller").GetComponent(typeof( Controller_script )));
			// clearStats also writes the zeroed values to PlayerPrefs, so the reset survives a
			// restart.
			controller.clearStats();
			buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof( UnityEngine.AudioClip ));
			UnityEngine.AudioSource source = GetComponent<UnityEngine.AudioSource>();
			source.clip = (UnityEngine.AudioClip) buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
			GetComponent<UnityEngine.AudioSource>().Play();
			GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
		}
	}
}
