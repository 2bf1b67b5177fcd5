using System;
using UnityEngine;

/// <summary>
/// One digit of a NumbersCTRL counter, on a Renderer; NumberChangeronGUI does the same on a GUITexture.
/// </summary>
[Serializable]
public class NumberChanger : MonoBehaviour
{
    private Texture[] numbers = new Texture[10];
    private Renderer myRenderer;

    public virtual void Awake()
    {
        // The digit images "Numbers/0" to "Numbers/9" under a Resources folder.
        for (int n = 0; n < 10; n++)
            numbers[n] = Resources.Load("Numbers/" + n) as Texture;
        myRenderer = GetComponent<Renderer>();
    }

    public virtual void NumberValue(int countNumber)
    {
        // -1 hides this digit; any other value shows it, and 0 to 9 put that digit's image on.
        myRenderer.enabled = countNumber != -1;
        if (countNumber >= 0 && countNumber <= 9)
            myRenderer.material.mainTexture = numbers[countNumber];
    }
}
