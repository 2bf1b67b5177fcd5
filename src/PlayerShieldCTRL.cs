/*
 * Shows the shield renderer for 5 seconds after setShield. Update adds up time while the shield is
 * active, resetShield hides it, and isSetted reports whether it is still on.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerShieldCTRL : MonoBehaviour
{
    private bool iAmActive;
    private Transform myTransform;
    private float counter;
    public virtual void Start()
    {
        myTransform = this.transform;
    }
    public virtual void Update()
    {
        if (iAmActive)
        {
            counter += Time.deltaTime;
            if (!(counter < 5)) resetShield();
        }
    }
    public virtual void setShield()
    {
        // Calling this again while active restarts the 5 second count.
        iAmActive = true;
        myTransform.GetComponent<Renderer>().enabled = true;
        counter = 0;
    }
    public virtual void resetShield()
    {
        counter = 0;
        iAmActive = false;
        myTransform.GetComponent<Renderer>().enabled = false;
    }
    public virtual bool isSetted()
    {
        return iAmActive;
    }
}
