/*
 * An exit button that quits the application when a press is released over it. OnMouseDown arms
 * state and shows the pressed texture, and OnMouseExit disarms it. OnMouseUp then plays a random
 * click, restores the plain texture and calls Application.Quit.
 */
using System;

[Serializable]
public class Button_Exit_Pressed : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture plain;

	private UnityEngine.Texture pressed;

	private bool state;

	public object[] buttonsounds;

	/// <summary>
	/// Awake switches the renderer and collider on, so the button is visible and can receive mouse
	/// events even if they were disabled in the scene.
	/// </summary>
	public virtual void Awake()
	{
		GetComponent<UnityEngine.Renderer>().enabled = true;
		GetComponent<UnityEngine.Collider>().enabled = true;
	}

	public virtual void Start()
	{
		base.gameObject.AddComponent<UnityEngine.AudioSource>();
		this.pressed = UnityEngine.Resources.Load("Button_Exit_Pressed") as UnityEngine.Texture;
		this.plain = UnityEngine.Resources.Load("Button_Exit") as UnityEngine.Texture;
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
			buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof(UnityEngine.AudioClip));
			UnityEngine.AudioSource component = GetComponent<UnityEngine.AudioSource>();
			component.clip = (UnityEngine.AudioClip)buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
			GetComponent<UnityEngine.AudioSource>().Play();
			GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
			UnityEngine.Application.Quit();
		}
	}
}
