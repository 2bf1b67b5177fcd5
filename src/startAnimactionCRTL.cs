/*
 * Provides calls that play the assigned camera Animation and start the game through
 * GameController; runCamera does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class startAnimactionCRTL : MonoBehaviour
{
    public Animation animationForCamera;
    public virtual void startAnimationCamera()
    {
        animationForCamera.Play();
    }
    public virtual void startGameGUI()
    {
        ((GameController)GameObject.Find("GameController").GetComponent(typeof(GameController))).StartGame();
    }
    public virtual void runCamera()
    {
    }
}
