/*
 * At start, sets the main camera's orthographic size to screen height divided by width, times
 * 8.75.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraScaling : MonoBehaviour
{
    public CameraScaling()
    {
    }
	
	public virtual  void  Start ()
	{
		Camera.main.orthographicSize = ( Screen.height * 1f /  Screen.width * 8.75f);
	}
	
	public virtual  void Main (){}

}
