/*
 * Sizes its GUITexture to a fifth of the screen each way at position (0.05, 0.28). A release
 * either destroys the object named Hint or creates one whose texture depends on the loaded level
 * index. Touches on the first finger reach the same handlers.
 */
using UnityEngine;
using System;

[Serializable]
public class Help_Button : MonoBehaviour
{
	public GameObject newobject;
	
	public Help_Button()
	{
	}
	
	
	public virtual  void  Start ()
	{
		
		// Rect is a struct, so pixelInset is edited on a copy and written back. Example: 1280×720
		// gives 256×144 pixels.
		float newheigth = Screen.height * 0.2f;
		Rect heigth = GetComponent<GUITexture>().pixelInset;
		heigth.height = newheigth;
		GetComponent<GUITexture>().pixelInset = heigth;
		
		float newwidth = Screen.width * 0.2f;
		Rect width = GetComponent<GUITexture>().pixelInset;
		width.width = newwidth;
		GetComponent<GUITexture>().pixelInset = width;
		
		//Wysokosc
		float temp_y = 0.28f;
		Vector3 tempy = transform.position;
		tempy.y = temp_y;
		transform.position = tempy;
		
		//Placement / Layout
		float temp_x = 0.05f;
		Vector3 tempx = transform.position;
		tempx.x = temp_x;
		transform.position = tempx;
	}
	public virtual  void  OnMouseDown (){GetComponent<GUITexture>().texture = Resources.Load("PauseEndLevel/Pause_Graphics/Help_Button_Pressed") as Texture;}
	
	public virtual  void  OnMouseUp (){
		GetComponent<GUITexture>().texture = Resources.Load("PauseEndLevel/Pause_Graphics/Help_Button") as Texture;
		if (GameObject.Find("Hint") != null) {
			Destroy(GameObject.Find("Hint"));
		}else{
		newobject = Instantiate(Resources.Load("Hint")) as GameObject;;
		newobject.name = "Hint";
		// Level 3 loads the texture Hints/Hint3.
		newobject.GetComponent<GUITexture>().texture = Resources.Load("Hints/Hint" + Application.loadedLevel) as Texture;
		}
	}
	
	public virtual  void  Update ()
	{
		// Began and Ended are tested separately, so a touch that starts off the button but ends on
		// it still runs OnMouseUp.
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
