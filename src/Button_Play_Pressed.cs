/*
 * A play button. A press arms state and shows the pressed texture, and leaving disarms it. A
 * release while armed plays a random click, increments the Controller's gameStarterCounter and
 * calls its replaceAchievementQty. It then restores the plain texture and turns on the PleaseWait
 * object's Loading component and renderer.
 */
using System;

[Serializable]
public class Button_Play_Pressed : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture plain;

	private UnityEngine.Texture pressed;

	private bool state;

	public object[] buttonsounds;

	public virtual void Start()
	{
		base.gameObject.AddComponent<UnityEngine.AudioSource>();
		this.pressed = UnityEngine.Resources.Load("Button_Play_Pressed") as UnityEngine.Texture;
		this.plain = UnityEngine.Resources.Load("Button_Play") as UnityEngine.Texture;
	}

	public virtual void OnMouseDown()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = pressed;
		state = true;
	}

	public virtual void OnMouseExit()
	{
		GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
		state = false;
	}

	public virtual void OnMouseUp()
	{
		if (state)
		{
			// Each access to the Controller in the lines below is a separate scene search by name,
			// and each one reads or writes the same gameStarterCounter field.
			buttonsounds = UnityEngine.Resources.LoadAll("Sounds", typeof(UnityEngine.AudioClip));
			UnityEngine.AudioSource component = GetComponent<UnityEngine.AudioSource>();
			component.clip = (UnityEngine.AudioClip)buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
			GetComponent<UnityEngine.AudioSource>().Play();
			((Controller_script)UnityEngine.GameObject.Find("Controller").GetComponent(typeof(Controller_script))).gameStarterCounter = ((Controller_script)UnityEngine.GameObject.Find("Controller").GetComponent(typeof(Controller_script))).gameStarterCounter + 1;
			((Controller_script)UnityEngine.GameObject.Find("Controller").GetComponent(typeof(Controller_script))).replaceAchievementQty();
			GetComponent<UnityEngine.Renderer>().material.mainTexture = plain;
			((Loading)UnityEngine.GameObject.Find("PleaseWait").GetComponent(typeof(Loading))).enabled = true;
			// Enabling the Loading component does not show the object, so its renderer is switched
			// on separately.
			UnityEngine.GameObject.Find("PleaseWait").GetComponent<UnityEngine.Renderer>().enabled = true;
		}
	}
}
