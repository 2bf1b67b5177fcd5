/*
 * On any trigger contact, starts or refreshes the player's chocolate boost and moves the parent to
 * 100 units behind this pickup's own z. It then adds one to the Controller's chocolateCounter.
 */
using System;
using UnityEngine;

[Serializable]
public class ChocolateBoost : MonoBehaviour
{
    private CharacterDriver playerCache;
    private Controller_script gameCTRL;
    public virtual void Start()
    {
        playerCache = GameObject.Find("Player").GetComponent(typeof(CharacterDriver)) as CharacterDriver;
        gameCTRL = GameObject.Find("Controller").GetComponent(typeof(Controller_script)) as Controller_script;
    }
    public virtual void OnTriggerEnter()
    {
        playerCache.chocolateSpeedIncrease();
        float newPosZ = this.transform.position.z - 100;
        Vector3 position = this.transform.parent.transform.position;
        position.z = newPosZ;
        this.transform.parent.transform.position = position;
        gameCTRL.chocolateCounter = gameCTRL.chocolateCounter + 1;
    }
}
