/*
 * Ensures a Controller object exists when the scene starts, then calls Starter on the scene's
 * music icon and its five music pins.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Controller_Create : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject nowy;

	public Controller_Create() {}

	public virtual void Start()
	{
		// A Controller surviving from an earlier scene gets Starter, which records the finished
		// run and saves; a new one runs its own Start and loads saved data instead.
		if (UnityEngine.GameObject.Find("Controller") == null) {
			nowy = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Controller_Prefab")) as UnityEngine.GameObject;
			// Renamed so every Find("Controller") in other scripts locates the clone.
			nowy.name = "Controller";
		}
		else ((Controller_script) UnityEngine.GameObject.Find("Controller").GetComponent(typeof( Controller_script ))).Starter();
		((Music_Icon) UnityEngine.GameObject.Find("Music_Icon").GetComponent(typeof( Music_Icon ))).Starter();
		((Pin_Music_Control) UnityEngine.GameObject.Find("Pin_Music_1").GetComponent(typeof( Pin_Music_Control ))).Starter();
		((Pin_Music_Control) UnityEngine.GameObject.Find("Pin_Music_2").GetComponent(typeof( Pin_Music_Control ))).Starter();
		((Pin_Music_Control) UnityEngine.GameObject.Find("Pin_Music_3").GetComponent(typeof( Pin_Music_Control ))).Starter();
		((Pin_Music_Control) UnityEngine.GameObject.Find("Pin_Music_4").GetComponent(typeof( Pin_Music_Control ))).Starter();
		((Pin_Music_Control) UnityEngine.GameObject.Find("Pin_Music_5").GetComponent(typeof( Pin_Music_Control ))).Starter();
	}
}
