/*
 * A release spawns a Pause_Button object, keeps Time.timeScale at 0, destroys the object named
 * Pause_Screen, and logs an error when the GameController object lacks its component. Touches on
 * the first finger reach these handlers. At start it takes a fifth of the screen at (0.72, 0.75).
 */
using UnityEngine;
using System;

[Serializable]
public class Preview_Button : MonoBehaviour
{
	public GameObject newobject;
	
	public Preview_Button ()
	{
	}
	
	
	public virtual  void  Start ()
	{
		float newheigth = Screen.height * 0.2f;
		Rect heigth = GetComponent<GUITexture>().pixelInset;
		heigth.height = newheigth;
		GetComponent<GUITexture>().pixelInset = heigth;
		float newwidth = Screen.width * 0.2f;
		Rect width = GetComponent<GUITexture>().pixelInset;
		width.width = newwidth;
		GetComponent<GUITexture>().pixelInset = width;
		//Wysokosc
		float temp_y = 0.75f;
		Vector3 tempy = transform.position;
		tempy.y = temp_y;
		transform.position = tempy;
		//Placement / Layout
		float temp_x = 0.72f;
		Vector3 tempx = transform.position;
		tempx.x = temp_x;
		transform.position = tempx;
	}
	
	
	public virtual  void  OnMouseUp (){
		newobject = Instantiate(Resources.Load("Pause_Button")) as GameObject;;
		newobject.name = "Pause_Button";
		// Time stays frozen here; Restart_Level_Script is what sets timeScale back to 1.
		Time.timeScale = 0;
		Destroy(GameObject.Find("Pause_Screen"));
		GameController gameController = GameObject.Find("GameController").GetComponent(typeof(GameController)) as GameController;
		if ( gameController == null)
		Debug.LogError("MISSING FROM GAME CONTROLLER BOARD, I can not show GUI");
	}
	
	public virtual  void  OnMouseDown (){
	}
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
