/*
 * ShieldCTRL handles a shield pickup: when the object named Player enters its trigger, it moves
 * its parent back 10 units on z, turns on the player's shield and adds one to the controller's
 * shieldCounter. RunHisAssOver sets the player's health to -1 on any trigger entry unless that
 * shield is currently set.
 */
using System;
using UnityEngine;

[Serializable]
public class ShieldCTRL : MonoBehaviour
{
    private Transform myTransform;
    private Controller_script gameCTRL;
    public ShieldCTRL()
    {
    }

    public virtual void Start()
    {
        myTransform = transform;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if(other.name == "Player")
        {
            KillMe();
        }
    }

    public virtual void KillMe()
    {
        // The parent is moved rather than this object, so whatever the parent holds is moved away
        // from the player with it.
        float newPosZ = myTransform.parent.position.z - 10;
        Vector3 position = myTransform.parent.position;
        position.z = newPosZ;
        myTransform.parent.position = position;
        ((PlayerShieldCTRL)GameObject.Find("Player").GetComponentInChildren(typeof(PlayerShieldCTRL))).setShield();
        ((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).shieldCounter = ((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).shieldCounter + 1;
    }

    public virtual void Main()
    {
    }
}

[Serializable]
public class RunHisAssOver : MonoBehaviour
{
    public RunHisAssOver()
    {
    }

    public virtual void OnTriggerEnter()
    {
        // The shield check runs first, so a set shield stops the health change. The method takes
        // no collider, so any object entering the trigger causes this check.
        if(!((PlayerShieldCTRL)GameObject.Find("Player").GetComponentInChildren(typeof(PlayerShieldCTRL))).isSetted())
        {
            ((HealthPlayer)GameObject.Find("Player").GetComponent(typeof(HealthPlayer))).health = -1.0f;
        }
    }

    public virtual void Main()
    {
    }
}
