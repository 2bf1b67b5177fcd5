// UnityScript -> C# Conversion

using System;
using UnityEngine;

[Serializable]
public class PositionGUItexture : MonoBehaviour
{
    /// <summary>
    /// The sizes are fractions of screen height and width. The positions are GUITexture screen
    /// coordinates, where 0 to 1 spans the screen.
    /// </summary>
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

    /// <summary>
    /// Runs once, so a later change in screen resolution does not resize or move the texture.
    /// </summary>
    public virtual void Start()
    {
        GetComponent<GUITexture>().enabled = true;
        // Height follows screen height and width follows screen width. At 1920x1080 with 0.15
        // each, the texture is 288 by 162 pixels, so it is square only on a square screen.
        float i = (float)Screen.height * sizeY;
        Rect k = GetComponent<GUITexture>().pixelInset;
        float p;
        Rect q;
        float r;
        Vector3 s;
        float t;
        Vector3 u;
        float v;
        Rect w;
        k.height = v = i;
        GetComponent<GUITexture>().pixelInset = w = k;
        p = (float)Screen.width * sizeX;
        q = GetComponent<GUITexture>().pixelInset;
        float x;
        q.width = x = p;
        Rect y;
        GetComponent<GUITexture>().pixelInset = y = q;
        // Only x and y are replaced; z keeps the value set in the scene.
        r = positionY;
        s = transform.position;
        float z;
        s.y = z = r;
        Vector3 aa;
        transform.position = aa = s;
        t = positionX;
        u = transform.position;
        float ab;
        u.x = ab = t;
        Vector3 ac;
        transform.position = ac = u;
    }

    public virtual void Main()
    {
    }
}
