using System;
using UnityEngine;

/// <summary>
/// The music bar's icon: a release mutes the music, or gives the full level back when it is muted.
/// </summary>
[Serializable]
public class Music_Icon : MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		Controller_script gameCTRL = (Controller_script) GameObject.Find("Controller").GetComponent(typeof(Controller_script));
		gameCTRL.Music_Level = gameCTRL.Music_Level == 0 ? 1 : 0;
		refreshBar();
	}

	/// <summary>
	/// Shows the muted or the playing picture and has the music take the level.
	/// </summary>
	public virtual void Starter()
	{
		Controller_script gameCTRL = (Controller_script) GameObject.Find("Controller").GetComponent(typeof(Controller_script));
		GetComponent<Renderer>().material.mainTexture = Resources.Load(gameCTRL.Music_Level == 0 ? "Music_Icon_Muted" : "Music_Icon") as Texture;
		((Background_Music_Control) FindObjectOfType(typeof(Background_Music_Control))).IsChange();
	}

	/// <summary>
	/// Starter of the icon and of every pin, after the level changed.
	/// </summary>
	public virtual void refreshBar()
	{
		Starter();
		foreach (Pin_Music_Control pin in FindObjectsOfType(typeof(Pin_Music_Control))) pin.Starter();
	}
}
