/*
 * A press arms the button and shows the pressed texture. A release while armed spawns a
 * Pause_Screen object, sets Time.timeScale to 0 and destroys the object named Pause_Button. The
 * home button, Escape, and touches on the first finger run the same handlers. At start it takes
 * 15% of the screen at (0, 0.825).
 */
using System;
using UnityEngine;

[Serializable]
public class Pause_Start : MonoBehaviour
{
	
	public GameObject newobject;
	/// <summary>
	/// Set on press and cleared when the pointer leaves, so releasing after dragging off the button
	/// opens nothing.
	/// </summary>
	bool readyToOpen;
	
	
	public Pause_Start()
	{
		
	}
	
	public virtual  void  OnMouseUp (){
		if (readyToOpen ) {
			
		newobject = Instantiate(Resources.Load("Pause_Screen")) as GameObject;;
		newobject.name = "Pause_Screen";
		Time.timeScale = 0;
		GetComponent<GUITexture>().texture = Resources.Load("PauseEndLevel/Pause_Button") as Texture;
		Destroy(GameObject.Find("Pause_Button"));
		}	
	}
	
	public virtual  void  OnMouseDown (){
		readyToOpen = true;
		GetComponent<GUITexture>().texture = Resources.Load("PauseEndLevel/Pause_Button_Pressed") as Texture;
	}
	public virtual  void  OnMouseExit (){
		readyToOpen = false;
		GetComponent<GUITexture>().texture = Resources.Load("PauseEndLevel/Pause_Button") as Texture;
		
	}

	public virtual  void  Start ()
	{

		float newheigth = Screen.height * 0.15f;
		Rect heigth = GetComponent<GUITexture>().pixelInset;
		heigth.height = newheigth;
		GetComponent<GUITexture>().pixelInset = heigth;
		
		float newwidth = Screen.width * 0.15f;
		Rect width = GetComponent<GUITexture>().pixelInset;
		width.width = newwidth;
		GetComponent<GUITexture>().pixelInset = width;
		
		//Wysokosc
		float temp_y = 0.825f;
		Vector3 tempy = transform.position;
		tempy.y = temp_y;
		transform.position = tempy;
		
		//Placement / Layout
		float temp_x = 0f;
		Vector3 tempx = transform.position;
		tempx.x = temp_x;
		transform.position = tempx;
	}
	
	public virtual  void  Update ()
	{	if (Input.GetButton ("home") || Input.GetKeyDown(KeyCode.Escape)) {
			// Press and release run in the same frame, so the key opens the pause screen directly;
			// the release does not clear readyToOpen.
			OnMouseDown (); OnMouseUp ();
		}
		
		if( Input.touchCount > 0 ) {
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
