/*
 * A settings button that selects control type 2 on the shared Controller. A press shows the
 * pressed texture and arms state. A release while still armed sets controlType, plays a random
 * click from Resources/Sounds and resets the Button_Fingers texture. setMe and resetMe let other
 * code switch this button's texture, so this button and Button_Fingers act as a pair.
 */
using System;

[Serializable]
public class Button_Acel_Pressed : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture plain;

	private UnityEngine.Texture pressed;

	private bool state;

	private Controller_script gameCTRL;

	public object[] buttonsounds;

	public virtual void Start()
	{
		base.gameObject.AddComponent<UnityEngine.AudioSource>();
		this.pressed = UnityEngine.Resources.Load("ipad_horiz_acel_pressed") as UnityEngine.Texture;
		this.plain = UnityEngine.Resources.Load("ipad_horiz_acel") as UnityEngine.Texture;
	}

	public virtual void OnMouseDown()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
		state = true;
	}

	/// <summary>
	/// Leaving the button keeps the pressed texture while control type 2 is active, so the selected
	/// mode stays highlighted. State is cleared either way, which cancels any release that follows.
	/// </summary>
	public virtual void OnMouseExit()
	{
		if (((Controller_script)UnityEngine.GameObject.Find("Controller").GetComponent(typeof(Controller_script))).controlType != 2)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
		}
		state = false;
	}

	public virtual void OnMouseUp()
	{
		if (state)
		{
			((Controller_script)UnityEngine.GameObject.Find("Controller").GetComponent(typeof(Controller_script))).controlType = 2;
			buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof(UnityEngine.AudioClip));
			UnityEngine.AudioSource component = GetComponent<UnityEngine.AudioSource>();
			// Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
			// Length-1. For example, 4 clips give 0, 1, 2 or 3. An empty Sounds folder leaves no
			// valid index, so the array access throws.
			component.clip = (UnityEngine.AudioClip)buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
			GetComponent<UnityEngine.AudioSource>().Play();
			GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
			((Button_Fingers_Pressed)UnityEngine.GameObject.Find("Button_Fingers").GetComponent(typeof(Button_Fingers_Pressed))).resetMe();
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
