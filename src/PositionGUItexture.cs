/*
 * Sizes and places a GUITexture relative to the screen once, at Start. sizeX and sizeY are
 * fractions of the screen width and height in pixels, and positionX and positionY are written into
 * the transform's x and y.
 */
using System;
using UnityEngine;

[Serializable]
public class PositionGUItexture : MonoBehaviour
{
    public float sizeX;
    public float sizeY;
    public float positionX;
    public float positionY;
    public PositionGUItexture()
    {
        sizeX = 0.15f;
        sizeY = 0.15f;
        positionX = 0.5f;
        positionY = 0.5f;
    }

    public virtual void Start()
    {
        GetComponent<GUITexture>().enabled = true;
        // Rect is a struct, so the inset is read, changed and written back. On a 1920x1080 screen
        // with the default 0.15 fractions, the inset becomes 288 by 162 pixels.
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.height = Screen.height * sizeY;
        GetComponent<GUITexture>().pixelInset = inset;
        inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width * sizeX;
        GetComponent<GUITexture>().pixelInset = inset;
        // Each coordinate change re-reads transform.position, because Vector3 is a copy. Writing
        // only x or only y keeps the other values.
        Vector3 position = transform.position;
        position.y = positionY;
        transform.position = position;
        position = transform.position;
        position.x = positionX;
        transform.position = position;
    }

    public virtual void Main()
    {
    }
}
