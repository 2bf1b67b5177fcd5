/*
 * A back button whose four inspector flags choose which directional art it uses. Start loads a
 * plain and a pressed texture for each direction. OnMouseDown plays a random click and shows the
 * pressed art, and both OnMouseExit and OnMouseUp restore the plain art. It keeps no armed state,
 * so the sound plays on press rather than release, and it does nothing beyond sound and texture.
 */
using System;

[Serializable]
public class Button_Back_Pressed : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// These are direction flags set in the inspector. The handlers check them as independent ifs
	/// in the order top, bot, right, left, so when several are set the last matching one wins. With
	/// none set, the texture never changes.
	/// </summary>
	public bool top;

	public bool bot;

	public bool right;

	public bool left;

	private UnityEngine.Texture plaintop;

	private UnityEngine.Texture pressedtop;

	private UnityEngine.Texture plainbot;

	private UnityEngine.Texture pressedbot;

	private UnityEngine.Texture plainright;

	private UnityEngine.Texture pressedright;

	private UnityEngine.Texture plainleft;

	private UnityEngine.Texture pressedleft;

	public object[] buttonsounds;

	public virtual void Start()
	{
		base.gameObject.AddComponent<UnityEngine.AudioSource>();
		this.pressedtop = UnityEngine.Resources.Load("Button_Back_Top_Pressed") as UnityEngine.Texture;
		this.plaintop = UnityEngine.Resources.Load("Button_Back_Top") as UnityEngine.Texture;
		this.pressedbot = UnityEngine.Resources.Load("Button_Back_Bot_Pressed") as UnityEngine.Texture;
		this.plainbot = UnityEngine.Resources.Load("Button_Back_Bot") as UnityEngine.Texture;
		this.pressedright = UnityEngine.Resources.Load("Button_Back_Right_Pressed") as UnityEngine.Texture;
		this.plainright = UnityEngine.Resources.Load("Button_Back_Right") as UnityEngine.Texture;
		this.pressedleft = UnityEngine.Resources.Load("Button_Back_Left_Pressed") as UnityEngine.Texture;
		this.plainleft = UnityEngine.Resources.Load("Button_Back_Left") as UnityEngine.Texture;
	}

	public virtual void OnMouseDown()
	{
		// The clip list is reloaded on every press. With int bounds Random.Range never returns the
		// upper bound, so 3 clips give index 0, 1 or 2.
		buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof(UnityEngine.AudioClip));
		UnityEngine.AudioSource component = GetComponent<UnityEngine.AudioSource>();
		component.clip = (UnityEngine.AudioClip)buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
		GetComponent<UnityEngine.AudioSource>().Play();
		if (top)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.pressedtop;
		}
		if (bot)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.pressedbot;
		}
		if (right)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.pressedright;
		}
		if (left)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.pressedleft;
		}
	}

	/// <summary>
	/// Exit and release restore the same texture, so a press ends the same way whether the pointer
	/// leaves the button or lifts over it.
	/// </summary>
	public virtual void OnMouseExit()
	{
		if (top)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.plaintop;
		}
		if (bot)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.plainbot;
		}
		if (right)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.plainright;
		}
		if (left)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.plainleft;
		}
	}

	public virtual void OnMouseUp()
	{
		if (top)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.plaintop;
		}
		if (bot)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.plainbot;
		}
		if (right)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.plainright;
		}
		if (left)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = this.plainleft;
		}
	}
}
