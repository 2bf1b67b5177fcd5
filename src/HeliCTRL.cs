/*
 * Moves this object toward a point behind the player, with the distance and smoothing taken from
 * HealthPlayer.remainingTime. It also turns the HelicopterTexture object toward the player. While
 * remainingTime is 0 nothing moves.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliCTRL : MonoBehaviour
{
    private Transform fallow;
    private float speed = 3;
    public float rotationSpeed = 10;
    public float remainingTime;
    public float on;
    public float distance;
    private Transform myTransform;
    private Transform texTransform;
    private HealthPlayer playerHealth;
    public virtual void Start()
    {
        myTransform = this.transform;
        fallow = GameObject.Find("Player").transform;
        playerHealth = GameObject.Find("Player").GetComponent(typeof(HealthPlayer)) as HealthPlayer;
        texTransform = GameObject.Find("HelicopterTexture").transform;
    }
    public virtual void Update()
    {
        if (playerHealth.remainingTime != 0)
        {
            // The target z is remainingTime units behind the player, and a larger remainingTime
            // also slows the approach. Example: remainingTime 1, speed 3 and deltaTime 0.02 give
            // 0.06/1.4, so about 4.3% of the gap closes this frame.
            float newPosZ = Mathf.Lerp(myTransform.position.z, fallow.position.z - playerHealth.remainingTime / 1f, speed * Time.deltaTime / (playerHealth.remainingTime + 0.4f));
            Vector3 positionZ = myTransform.position;
            positionZ.z = newPosZ;
            myTransform.position = positionZ;
            // The divisor doubles remainingTime here, so sideways following is slower than forward
            // following.
            float newPosX = Mathf.Lerp(myTransform.position.x, fallow.position.x, speed * Time.deltaTime / (playerHealth.remainingTime * 2 + 0.4f));
            Vector3 positionX = myTransform.position;
            positionX.x = newPosX;
            myTransform.position = positionX;
            texTransform.Rotate(Vector3.up, Time.deltaTime);
            // Turns the model to face the player.
            float newEulAngY = 90 - Mathf.Atan((myTransform.position.x - fallow.position.x) / (fallow.position.z - myTransform.position.z)) * Mathf.Rad2Deg;
            Vector3 eulerAngles = texTransform.eulerAngles;
            eulerAngles.y = newEulAngY;
            texTransform.eulerAngles = eulerAngles;
        }
    }
}
