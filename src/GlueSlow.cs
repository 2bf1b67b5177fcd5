/*
 * Divides the player's speed modifier by 5 on trigger entry and multiplies it back on exit, so
 * each entry must be paired with an exit.
 */
using System;
using UnityEngine;

[Serializable]
public class GlueSlow : MonoBehaviour
{
    private CharacterDriver playerCache;
    public virtual void Start()
    {
        playerCache = GameObject.Find("Player").GetComponent(typeof(CharacterDriver)) as CharacterDriver;
    }
    public virtual void OnTriggerEnter()
    {
        playerCache.glueSpeedDecrease();
    }
    public virtual void OnTriggerExit()
    {
        playerCache.glueSpeedIncrease();
    }
}
