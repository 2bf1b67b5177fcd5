/*
 * Keeps the camera 2.5 units ahead of the object named Player along z, leaving the camera's x and
 * y untouched.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraCTRL : MonoBehaviour
{
    private Transform fallowObject;
    private Transform myTransform;
    private int speed;
    private float xPlayer;
    private float zPlayer;
    private float xPrevious;
    private float zPrevious;
    public bool isFallow = true;
    private float lastPos;
    public virtual void Start()
    {
        myTransform = this.transform;
        fallowObject = GameObject.Find("Player").transform;
        speed = (int)((CharacterDriver)GameObject.FindWithTag("Player").GetComponent(typeof(CharacterDriver))).walkSpeed;
    }
    public virtual void LateUpdate()
    {
        // This runs in LateUpdate so the player's movement for this frame is already applied
        // before the camera follows.
        float newPosZ = fallowObject.position.z + 2.5f;
        Vector3 position = myTransform.position;
        position.z = newPosZ;
        myTransform.position = position;
    }
}
