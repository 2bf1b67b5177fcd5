/*
 * A confirm-panel "no" button. A press arms state and leaving disarms it. A release while armed
 * plays a random click from Resources/Sounds.
 */
using System;

[Serializable]
public class Button_no_Pressed : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture plain;

	private UnityEngine.Texture pressed;

	private bool state;

	public object[] buttonsounds;

	public virtual void Start()
	{
		base.gameObject.AddComponent<UnityEngine.AudioSource>();
		// Both fields load the same "no" resource, so the texture swaps in every handler leave the
		// look unchanged. Plain is shown on press, and pressed is shown on exit and release.
		this.plain = UnityEngine.Resources.Load("no") as UnityEngine.Texture;
		this.pressed = UnityEngine.Resources.Load("no") as UnityEngine.Texture;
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
			buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof(UnityEngine.AudioClip));
			UnityEngine.AudioSource component = GetComponent<UnityEngine.AudioSource>();
			component.clip = (UnityEngine.AudioClip)buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
			GetComponent<UnityEngine.AudioSource>().Play();
			GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
		}
	}
}
