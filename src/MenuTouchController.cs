/*
 * Routes the first touch to the mouse-style handlers of the menu buttons. Each frame it casts a
 * ray from the main camera through touch 0. On Began it calls OnMouseDown on the matched button,
 * and on Camera_relative_position where present. On Ended it calls the matching release handlers.
 * Buttons are recognised by object name and usually by parent name, then fetched again with
 * GameObject.Find. Music icon and pins respond only on release.
 */
using System;

[Serializable]
public class MenuTouchController : UnityEngine.MonoBehaviour
{
	private UnityEngine.RaycastHit hit;

	private UnityEngine.Ray ray;

	public virtual void Update()
	{
		// With no touches, GetTouch(0) has nothing to return, so the method exits before reading
		// it. Only the first touch is ever examined.
		if (UnityEngine.Input.touchCount <= 0)
		{
			return;
		}
		// Began and Ended are tested separately on the same touch, but a touch has one phase per
		// frame, so at most one of the two blocks runs.
		if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
		{
			// ScreenPointToRay casts from Camera.main through the touch's screen position.
			// Camera.main needs a camera tagged MainCamera; without one it is null.
			ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
			UnityEngine.Debug.DrawLine(ray.origin, ray.direction * 10);
			// The direction is scaled by 10, but no maxDistance is passed, so the raycast has
			// unlimited range. hit receives the nearest collider along the ray.
			if (UnityEngine.Physics.Raycast(ray.origin, ray.direction * 10, out hit))
			{
				// Each condition matches a distinct name or name-and-parent pair, so at most one
				// button is called per phase. The component is looked up again with
				// GameObject.Find rather than taken from hit.
				if (hit.transform.name == "Button_Play")
				{
					((Button_Play_Pressed)UnityEngine.GameObject.Find("Button_Play").GetComponent(typeof(Button_Play_Pressed))).OnMouseDown();
				}
				// Results and Settings also forward the press to Camera_relative_position, after
				// the button's own OnMouseDown.
				if (hit.transform.name == "Button_Results")
				{
					((Button_Results_Pressed)UnityEngine.GameObject.Find("Button_Results").GetComponent(typeof(Button_Results_Pressed))).OnMouseDown();
					((Camera_relative_position)UnityEngine.GameObject.Find("Button_Results").GetComponent(typeof(Camera_relative_position))).OnMouseDown();
				}
				if (hit.transform.name == "Button_Settings")
				{
					((Button_Settings_Pressed)UnityEngine.GameObject.Find("Button_Settings").GetComponent(typeof(Button_Settings_Pressed))).OnMouseDown();
					((Camera_relative_position)UnityEngine.GameObject.Find("Button_Settings").GetComponent(typeof(Camera_relative_position))).OnMouseDown();
				}
				// Three objects share the name Button_Back, so the parent name tells them apart
				// and the Find path Parent/Button_Back picks the matching one. The parent is read
				// only after the name matches, so a matching object is expected to have a parent.
				if (hit.transform.name == "Button_Back" && hit.transform.parent.name == "Premium")
				{
					((Button_Back_Pressed)UnityEngine.GameObject.Find("Premium/Button_Back").GetComponent(typeof(Button_Back_Pressed))).OnMouseDown();
					((Camera_relative_position)UnityEngine.GameObject.Find("Premium/Button_Back").GetComponent(typeof(Camera_relative_position))).OnMouseDown();
				}
				if (hit.transform.name == "Button_Back" && hit.transform.parent.name == "Results")
				{
					((Button_Back_Pressed)UnityEngine.GameObject.Find("Results/Button_Back").GetComponent(typeof(Button_Back_Pressed))).OnMouseDown();
					((Camera_relative_position)UnityEngine.GameObject.Find("Results/Button_Back").GetComponent(typeof(Camera_relative_position))).OnMouseDown();
				}
				if (hit.transform.name == "Button_Back" && hit.transform.parent.name == "Settings")
				{
					((Button_Back_Pressed)UnityEngine.GameObject.Find("Settings/Button_Back").GetComponent(typeof(Button_Back_Pressed))).OnMouseDown();
					((Camera_relative_position)UnityEngine.GameObject.Find("Settings/Button_Back").GetComponent(typeof(Camera_relative_position))).OnMouseDown();
				}
				if (hit.transform.name == "Reset_button" && hit.transform.parent.name == "Settings")
				{
					((Button_Reset_Pressed)UnityEngine.GameObject.Find("Settings/Reset_button").GetComponent(typeof(Button_Reset_Pressed))).OnMouseDown();
					((Camera_relative_position)UnityEngine.GameObject.Find("Settings/Reset_button").GetComponent(typeof(Camera_relative_position))).OnMouseDown();
				}
				// The two control-type buttons get only their own OnMouseDown, which arms the
				// state flag that their OnMouseUp checks in the Ended block.
				if (hit.transform.name == "Button_Acel" && hit.transform.parent.name == "Settings")
				{
					((Button_Acel_Pressed)UnityEngine.GameObject.Find("Settings/Button_Acel").GetComponent(typeof(Button_Acel_Pressed))).OnMouseDown();
				}
				if (hit.transform.name == "Button_Fingers" && hit.transform.parent.name == "Settings")
				{
					((Button_Fingers_Pressed)UnityEngine.GameObject.Find("Settings/Button_Fingers").GetComponent(typeof(Button_Fingers_Pressed))).OnMouseDown();
				}
				if (hit.transform.name == "Button_Yes" && hit.transform.parent.name == "Confirm")
				{
					((Button_Yes_Pressed)UnityEngine.GameObject.Find("Confirm/Button_Yes").GetComponent(typeof(Button_Yes_Pressed))).OnMouseDown();
					((Camera_relative_position)UnityEngine.GameObject.Find("Confirm/Button_Yes").GetComponent(typeof(Camera_relative_position))).OnMouseDown();
				}
				if (hit.transform.name == "Button_No" && hit.transform.parent.name == "Confirm")
				{
					((Button_no_Pressed)UnityEngine.GameObject.Find("Confirm/Button_No").GetComponent(typeof(Button_no_Pressed))).OnMouseDown();
					((Camera_relative_position)UnityEngine.GameObject.Find("Confirm/Button_No").GetComponent(typeof(Camera_relative_position))).OnMouseDown();
				}
			}
		}
		// Release uses whatever lies under the touch's final position, so a button reacts only if
		// the finger ends over it. A press that began on one button and ended elsewhere never
		// reaches that button's release or exit handler, and its state flag stays set.
		if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended)
		{
			ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
			UnityEngine.Debug.DrawLine(ray.origin, ray.direction * 10);
			if (UnityEngine.Physics.Raycast(ray.origin, ray.direction * 10, out hit))
			{
				// Example, a tap on Play: on Began, OnMouseDown sets state; on Ended over Play,
				// OnMouseUp sees state and brings up the PleaseWait screen.
				if (hit.transform.name == "Button_Play")
				{
					((Button_Play_Pressed)UnityEngine.GameObject.Find("Button_Play").GetComponent(typeof(Button_Play_Pressed))).OnMouseUp();
				}
				// Here the order reverses: Camera_relative_position.OnMouseUp runs first, and then
				// the button gets OnMouseExit instead of OnMouseUp.
				if (hit.transform.name == "Button_Results")
				{
					((Camera_relative_position)UnityEngine.GameObject.Find("Button_Results").GetComponent(typeof(Camera_relative_position))).OnMouseUp();
					((Button_Results_Pressed)UnityEngine.GameObject.Find("Button_Results").GetComponent(typeof(Button_Results_Pressed))).OnMouseExit();
				}
				if (hit.transform.name == "Button_Settings")
				{
					((Camera_relative_position)UnityEngine.GameObject.Find("Button_Settings").GetComponent(typeof(Camera_relative_position))).OnMouseUp();
					((Button_Settings_Pressed)UnityEngine.GameObject.Find("Button_Settings").GetComponent(typeof(Button_Settings_Pressed))).OnMouseExit();
				}
				// For the Back buttons, OnMouseExit stands in for release. In Button_Back_Pressed
				// both handlers restore the same plain texture, so the result matches a mouse
				// release.
				if (hit.transform.name == "Button_Back" && hit.transform.parent.name == "Premium")
				{
					((Camera_relative_position)UnityEngine.GameObject.Find("Premium/Button_Back").GetComponent(typeof(Camera_relative_position))).OnMouseUp();
					((Button_Back_Pressed)UnityEngine.GameObject.Find("Premium/Button_Back").GetComponent(typeof(Button_Back_Pressed))).OnMouseExit();
				}
				if (hit.transform.name == "Button_Back" && hit.transform.parent.name == "Results")
				{
					((Camera_relative_position)UnityEngine.GameObject.Find("Results/Button_Back").GetComponent(typeof(Camera_relative_position))).OnMouseUp();
					((Button_Back_Pressed)UnityEngine.GameObject.Find("Results/Button_Back").GetComponent(typeof(Button_Back_Pressed))).OnMouseExit();
				}
				if (hit.transform.name == "Button_Back" && hit.transform.parent.name == "Settings")
				{
					((Camera_relative_position)UnityEngine.GameObject.Find("Settings/Button_Back").GetComponent(typeof(Camera_relative_position))).OnMouseUp();
					((Button_Back_Pressed)UnityEngine.GameObject.Find("Settings/Button_Back").GetComponent(typeof(Button_Back_Pressed))).OnMouseExit();
				}
				// The music bar's icon and pins lie under Settings/Music_Bar.
				if (hit.transform.name == "Music_Icon" && hit.transform.parent.name == "Music_Bar")
				{
					((Music_Icon)UnityEngine.GameObject.Find("Settings/Music_Bar/Music_Icon").GetComponent(typeof(Music_Icon))).OnMouseUp();
				}
				// Each of the five pins has its own branch and Find path, and none of them
				// receives a call on Began.
				if (hit.transform.name == "Pin_Music_1" && hit.transform.parent.name == "Music_Bar")
				{
					((Pin_Music_Control)UnityEngine.GameObject.Find("Settings/Music_Bar/Pin_Music_1").GetComponent(typeof(Pin_Music_Control))).OnMouseUp();
				}
				if (hit.transform.name == "Pin_Music_2" && hit.transform.parent.name == "Music_Bar")
				{
					((Pin_Music_Control)UnityEngine.GameObject.Find("Settings/Music_Bar/Pin_Music_2").GetComponent(typeof(Pin_Music_Control))).OnMouseUp();
				}
				if (hit.transform.name == "Pin_Music_3" && hit.transform.parent.name == "Music_Bar")
				{
					((Pin_Music_Control)UnityEngine.GameObject.Find("Settings/Music_Bar/Pin_Music_3").GetComponent(typeof(Pin_Music_Control))).OnMouseUp();
				}
				if (hit.transform.name == "Pin_Music_4" && hit.transform.parent.name == "Music_Bar")
				{
					((Pin_Music_Control)UnityEngine.GameObject.Find("Settings/Music_Bar/Pin_Music_4").GetComponent(typeof(Pin_Music_Control))).OnMouseUp();
				}
				if (hit.transform.name == "Pin_Music_5" && hit.transform.parent.name == "Music_Bar")
				{
					((Pin_Music_Control)UnityEngine.GameObject.Find("Settings/Music_Bar/Pin_Music_5").GetComponent(typeof(Pin_Music_Control))).OnMouseUp();
				}
				if (hit.transform.name == "Reset_button" && hit.transform.parent.name == "Settings")
				{
					((Button_Reset_Pressed)UnityEngine.GameObject.Find("Settings/Reset_button").GetComponent(typeof(Button_Reset_Pressed))).OnMouseUp();
					((Camera_relative_position)UnityEngine.GameObject.Find("Settings/Reset_button").GetComponent(typeof(Camera_relative_position))).OnMouseUp();
				}
				if (hit.transform.name == "Button_Acel" && hit.transform.parent.name == "Settings")
				{
					((Button_Acel_Pressed)UnityEngine.GameObject.Find("Settings/Button_Acel").GetComponent(typeof(Button_Acel_Pressed))).OnMouseUp();
				}
				if (hit.transform.name == "Button_Fingers" && hit.transform.parent.name == "Settings")
				{
					((Button_Fingers_Pressed)UnityEngine.GameObject.Find("Settings/Button_Fingers").GetComponent(typeof(Button_Fingers_Pressed))).OnMouseUp();
				}
				if (hit.transform.name == "Button_Yes" && hit.transform.parent.name == "Confirm")
				{
					((Button_Yes_Pressed)UnityEngine.GameObject.Find("Confirm/Button_Yes").GetComponent(typeof(Button_Yes_Pressed))).OnMouseUp();
					((Camera_relative_position)UnityEngine.GameObject.Find("Confirm/Button_Yes").GetComponent(typeof(Camera_relative_position))).OnMouseUp();
				}
				if (hit.transform.name == "Button_No" && hit.transform.parent.name == "Confirm")
				{
					((Button_no_Pressed)UnityEngine.GameObject.Find("Confirm/Button_No").GetComponent(typeof(Button_no_Pressed))).OnMouseUp();
					((Camera_relative_position)UnityEngine.GameObject.Find("Confirm/Button_No").GetComponent(typeof(Camera_relative_position))).OnMouseUp();
				}
			}
		}
		if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved)
		{
		}
	}
}
