/*
 * Each frame, switches the player's texture between straight, right and left poses using the left
 * and right flags of the CharacterDriver on the same object. At Start it lifts the object to local
 * y 1.
 */
using System;
using UnityEngine;

[Serializable]
public class animationMove : MonoBehaviour
{
    private int state;
    private Transform myTransform;
    private Renderer mainTexture;
    private bool right;
    private bool left;
    private CharacterDriver playerCTRL;
    private Texture up;
    private Texture rightUp;
    private Texture leftUp;
    public bool touchControll;
    private int touchCount;
    private int screenSize;
    public virtual void Start()
    {
        touchControll = true;
        myTransform = this.transform;
        mainTexture = this.GetComponent(typeof(Renderer)) as Renderer;
        // The three textures are loaded once here and reused every frame by Update.
        up = Resources.Load("PlayerTexture/Hero_up") as Texture;
        rightUp = Resources.Load("PlayerTexture/Hero_right_up") as Texture;
        leftUp = Resources.Load("PlayerTexture/Hero_left_up") as Texture;
        float newPosY = 1;
        Vector3 position = myTransform.localPosition;
        position.y = newPosY;
        myTransform.localPosition = position;
        playerCTRL = myTransform.GetComponent(typeof(CharacterDriver)) as CharacterDriver;
        screenSize = Screen.currentResolution.width;
        screenSize /= 2;
    }
    public virtual void Update()
    {
        right = playerCTRL.right;
        left = playerCTRL.left;
        if (right && !left) mainTexture.material.mainTexture = rightUp;
        if (!right && left) mainTexture.material.mainTexture = leftUp;
        // With both flags set or both clear the straight pose shows, so every combination of flags
        // sets exactly one texture.
        if (right && left || !right && !left) mainTexture.material.mainTexture = up;
    }
}
