/*
 * Loads the scene with build index lvl when a click on this object is released.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Load_lvl : UnityEngine.MonoBehaviour
{
	public int lvl;

	public Load_lvl() {}

	public virtual void OnMouseUp()
	{
		UnityEngine.Application.LoadLevel(lvl);
	}
}
