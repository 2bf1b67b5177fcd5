/*
 * Only swaps the Premium button's texture: it shows the pressed texture on mouse down and the
 * plain texture again on exit or release. It plays no sound and triggers nothing else.
 */
using System;

[Serializable]
public class Button_Premium_Pressed : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture plain;

	private UnityEngine.Texture pressed;

	/// <summary>
	/// Unlike the other buttons, no AudioSource is added here.
	/// </summary>
	public virtual void Start()
	{
		this.pressed = UnityEngine.Resources.Load("Button_Premium_Pressed") as UnityEngine.Texture;
		this.plain = UnityEngine.Resources.Load("Button_Premium") as UnityEngine.Texture;
	}

	public virtual void OnMouseDown()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
	}

	public virtual void OnMouseExit()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
	}

	public virtual void OnMouseUp()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
	}
}
