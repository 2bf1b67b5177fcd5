/*
 * Spins the object about its local up axis at speed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class WingdCTRL : MonoBehaviour
{
    public float speed;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        this.transform.Rotate(Vector3.up * Time.deltaTime * speed);
    }
}
