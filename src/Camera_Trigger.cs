/*
 * Every frame, passes this object's local z position to ReScale on each UpDown component in the
 * scene.
 */
using UnityEngine;
using System;

[Serializable]
public class Camera_Trigger : MonoBehaviour
{
	
	
	private UpDown[] objectList;
	private Transform myTransform;
	
    public Camera_Trigger()
    {

    }
	
	
	public virtual  void  Start ()
	{
		CreateList();
		myTransform = transform;
	}
	public virtual  void  Update (){Send();}
	
	public virtual  void  CreateList ()
	{
		// The list is gathered once at Start, so UpDown objects created later never receive
		// ReScale calls.
		objectList = (UpDown[])FindObjectsOfType(typeof(UpDown));
	}
	
	public virtual  void  Send (){foreach (UpDown ua in objectList) ua.ReScale(myTransform.localPosition.z);}
	
	public virtual  void Main (){}
}
