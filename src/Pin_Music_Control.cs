using System;
using UnityEngine;

/// <summary>
/// Pin N of the music bar (1 to 5): a release sets the music level to N/5; the pin shows while the
/// level reaches it.
/// </summary>
[Serializable]
public class Pin_Music_Control : MonoBehaviour
{
	public int pinNumber;

	public virtual void OnMouseUp()
	{
		((Controller_script) GameObject.Find("Controller").GetComponent(typeof(Controller_script))).Music_Level = pinNumber / 5f;
		((Music_Icon) GameObject.Find("Music_Icon").GetComponent(typeof(Music_Icon))).refreshBar();
	}

	public virtual void Starter()
	{
		GetComponent<Renderer>().enabled = ((Controller_script) GameObject.Find("Controller").GetComponent(typeof(Controller_script))).Music_Level >= pinNumber / 5f;
	}
}
