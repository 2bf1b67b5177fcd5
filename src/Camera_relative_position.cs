/*
 * Moves the shared camera target when a click starts and ends on this object, scaling x by 10.5
 * and z by 5.8; for example x 2 and z 1 give a target of 21 and 5.8.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Camera_relative_position : UnityEngine.MonoBehaviour
{
	public float x;

	public float z;

	private Camera_move CameraObject;

	private bool IsOn;

	public Camera_relative_position() {}

	public virtual void Start()
	{
		CameraObject = (Camera_move) UnityEngine.GameObject.Find("Camera").GetComponent(typeof( Camera_move ));
	}

	public virtual void OnMouseUp()
	{
		if (IsOn)
		{
			Camera_move.x_position = x * 10.5f;
			Camera_move.z_position = z * 5.8f;
			IsOn = false;
		}
	}

	public virtual void OnMouseExit()
	{
		IsOn = false;
	}

	public virtual void OnMouseDown()
	{
		IsOn = true;
	}
}
