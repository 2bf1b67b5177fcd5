/*
 * A release sets Time.timeScale to 1, plays a random clip from the Sounds resources, and reloads
 * the current scene. A press shows the pressed texture, and touches on the first finger route to
 * the same handlers. At start it adds an AudioSource and takes a fifth of the screen at (0.05,
 * 0.52).
 */
using UnityEngine;
using System;

[Serializable]
public class Restart_Level_Script : MonoBehaviour
{
	
	public GameObject newobject;
	public object[] buttonsounds;
	
	public Restart_Level_Script ()
	{
	}
	
	public virtual  void  OnMouseUp ()
	{
		// Restored first because the pause buttons leave it at 0, and timeScale is global, so the
		// value would carry into the reloaded scene.
		Time.timeScale = 1;
		buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof(AudioClip));
		// The integer Range excludes its upper bound, so every loaded clip can be chosen.
		GetComponent<AudioSource>().clip = (AudioClip) buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
		GetComponent<AudioSource>().Play();
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public virtual  void  Start ()
	{
		
		// OnMouseUp uses this AudioSource, so it relies on Start having run.
		gameObject.AddComponent(typeof(AudioSource));
		float newheigth = Screen.height * 0.2f;
		Rect heigth = GetComponent<GUITexture>().pixelInset;
		heigth.height = newheigth;
		GetComponent<GUITexture>().pixelInset = heigth;
		
		float newwidth = Screen.width * 0.2f;
		Rect width = GetComponent<GUITexture>().pixelInset;
		width.width = newwidth;
		GetComponent<GUITexture>().pixelInset = width;
		
		//Wysokosc
		float temp_y = 0.52f;
		Vector3 tempy = transform.position;
		tempy.y = temp_y;
		transform.position = tempy;
		
		//Placement / Layout
		float temp_x = 0.05f;
		Vector3 tempx = transform.position;
		tempx.x = temp_x;
		transform.position = tempx;
	}
	
	public virtual  void  OnMouseDown (){GetComponent<GUITexture>().texture = Resources.Load("PauseEndLevel/Restart_Button_Pressed") as Texture;}
	
	public virtual  void  Update ()
	{	if( Input.touchCount > 0 ) {
        	if  (Input.GetTouch(0).phase == TouchPhase.Began) {
            	if(GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position))
                OnMouseDown ();
       	 	}
        	if (Input.GetTouch(0).phase == TouchPhase.Ended) {
            	if(GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position))
                OnMouseUp ();
        	}
    	}
	}

	public virtual  void Main (){}
}
