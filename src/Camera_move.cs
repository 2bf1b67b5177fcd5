/*
 * Eases the camera toward a target that other scripts write into two static fields.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Camera_move : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static float x_position;

	[System.NonSerialized]
	public static float z_position;

	private int speed;

	public Camera_move()
	{
		speed = 7;
	}

	public virtual void Update()
	{
		// Each frame covers speed times deltaTime of the remaining gap: 7 / 60 is about 12% per
		// frame at 60 fps, and the height stays at 4.8.
		transform.position = UnityEngine.Vector3.Lerp(transform.position, new UnityEngine.Vector3(x_position, 4.8f, z_position), speed * UnityEngine.Time.deltaTime);
	}
}
