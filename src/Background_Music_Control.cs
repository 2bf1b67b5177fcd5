/*
 * Keeps this object's AudioSource volume equal to the Controller's Music_Level whenever IsChange
 * is called. It stops playback when the level is zero and restarts it once the level is above zero
 * again.
 */
using System;

[Serializable]
public class Background_Music_Control : UnityEngine.MonoBehaviour
{
	public float Volume;

	public bool stop;

	public virtual void IsChange()
	{
		this.Volume = ((Controller_script)UnityEngine.GameObject.Find("Controller").GetComponent(typeof(Controller_script))).Music_Level;
		GetComponent<UnityEngine.AudioSource>().volume = this.Volume;
		if (this.Volume == 0f)
		{
			GetComponent<UnityEngine.AudioSource>().Stop();
			stop = true;
		}
		if (this.Volume != 0f && stop)
		{
			GetComponent<UnityEngine.AudioSource>().Play();
			stop = false;
		}
	}
}
