/*
 * Counterpart of Button_Acel_Pressed for control type 1. A press arms the button. A release over
 * it sets controlType to 1 on the Controller, plays a random click, keeps the pressed texture and
 * resets the Button_Acel texture. It also stores controlType 1 in PlayerPrefs, both at Start and
 * on each selection.
 */
using System;

[Serializable]
public class Button_Fingers_Pressed : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture plain;

	private UnityEngine.Texture pressed;

	private bool state;

	private Controller_script gameCTRL;

	public object[] buttonsounds;

	public virtual void Start()
	{
		// Start writes 1 under the key controlType each time it runs, whatever value the
		// Controller holds at that moment.
		UnityEngine.PlayerPrefs.SetInt("controlType", 1);
		base.gameObject.AddComponent<UnityEngine.AudioSource>();
		this.pressed = UnityEngine.Resources.Load("ipad_horiz_pressed") as UnityEngine.Texture;
		this.plain = UnityEngine.Resources.Load("ipad_horiz") as UnityEngine.Texture;
	}

	public virtual void OnMouseDown()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
		state = true;
	}

	public virtual void OnMouseExit()
	{
		// The pressed look survives leaving the button only while type 1 is the selected control
		// type; otherwise the button reverts to plain.
		if (((Controller_script)UnityEngine.GameObject.Find("Controller").GetComponent(typeof(Controller_script))).controlType != 1)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
		}
		state = false;
	}

	public virtual void OnMouseUp()
	{
		if (state)
		{
			((Controller_script)UnityEngine.GameObject.Find("Controller").GetComponent(typeof(Controller_script))).controlType = 1;
			buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof(UnityEngine.AudioClip));
			UnityEngine.AudioSource component = GetComponent<UnityEngine.AudioSource>();
			component.clip = (UnityEngine.AudioClip)buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
			GetComponent<UnityEngine.AudioSource>().Play();
			GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
			((Button_Acel_Pressed)UnityEngine.GameObject.Find("Button_Acel").GetComponent(typeof(Button_Acel_Pressed))).resetMe();
			// The PlayerPrefs write follows the Controller update, so the stored key matches the
			// selection just made.
			UnityEngine.PlayerPrefs.SetInt("controlType", 1);
		}
	}

	public virtual void setMe()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
	}

	public virtual void resetMe()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
	}
}
