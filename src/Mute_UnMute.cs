/*
 * Only lays out its GUITexture at start, a fifth of the screen wide and tall, at position (0.05,
 * 0.05); no input is handled.
 */
using UnityEngine;
using System;

[Serializable]
public class Mute_UnMute : MonoBehaviour
{
	public Mute_UnMute ()
	{
	}
	
	
	public virtual  void  Start ()
	{
		
		// Rect is a struct, so each dimension is changed on a copy of pixelInset that is then
		// written back.
		float newheigth = Screen.height * 0.2f;
		Rect heigth = GetComponent<GUITexture>().pixelInset;
		heigth.height = newheigth;
		GetComponent<GUITexture>().pixelInset = heigth;
		
		float newwidth = Screen.width * 0.2f;
		Rect width = GetComponent<GUITexture>().pixelInset;
		width.width = newwidth;
		GetComponent<GUITexture>().pixelInset = width;
		
		//Wysokosc
		float temp_y = 0.05f;
		Vector3 tempy = transform.position;
		tempy.y = temp_y;
		transform.position = tempy;

		//Placement / Layout
		float temp_x = 0.05f;
		Vector3 tempx = transform.position;
		tempx.x = temp_x;
		transform.position = tempx;
	}

	public virtual  void Main (){}
}
