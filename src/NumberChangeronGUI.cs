/*
 * Shows one decimal digit as a GUITexture image. Awake loads ten digit textures from the Numbers
 * resources folder and caches the GUITexture on the same object, and NumberValue later swaps the
 * shown texture or hides it. NumbersCTRLonGUI calls NumberValue once per decimal place, so Awake
 * must have run before the first update reaches this object.
 */
using System;
using UnityEngine;

[Serializable]
public class NumberChangeronGUI : MonoBehaviour
{
    private Texture number0;
    private Texture number1;
    private Texture number2;
    private Texture number3;
    private Texture number4;
    private Texture number5;
    private Texture number6;
    private Texture number7;
    private Texture number8;
    private Texture number9;
    private GUITexture myRenderer;
    public NumberChangeronGUI()
    {
    }

    public virtual void Awake()
    {
        string path = "Numbers/";
        number0 = Resources.Load(path + "0") as Texture;
        number1 = Resources.Load(path + "1") as Texture;
        number2 = Resources.Load(path + "2") as Texture;
        number3 = Resources.Load(path + "3") as Texture;
        number4 = Resources.Load(path + "4") as Texture;
        number5 = Resources.Load(path + "5") as Texture;
        number6 = Resources.Load(path + "6") as Texture;
        number7 = Resources.Load(path + "7") as Texture;
        number8 = Resources.Load(path + "8") as Texture;
        number9 = Resources.Load(path + "9") as Texture;
        // NumberValue uses myRenderer without a null check, so the object needs a GUITexture
        // component.
        myRenderer = GetComponent<GUITexture>();
    }

    /// <summary>
    /// -1 hides the digit. Values 0 to 9 enable it and pick the matching texture. Any other value
    /// enables it but keeps the previous texture, so 12 after a 4 still shows 4.
    /// </summary>
    public virtual void NumberValue(int countNumber)
    {
        if (countNumber == -1)
        {
            if (myRenderer.enabled)
                myRenderer.enabled = false;
        }
        else if (!myRenderer.enabled)
            myRenderer.enabled = true;
        if (countNumber == 0)
            myRenderer.texture = number0;
        if (countNumber == 1)
            myRenderer.texture = number1;
        if (countNumber == 2)
            myRenderer.texture = number2;
        if (countNumber == 3)
            myRenderer.texture = number3;
        if (countNumber == 4)
            myRenderer.texture = number4;
        if (countNumber == 5)
            myRenderer.texture = number5;
        if (countNumber == 6)
            myRenderer.texture = number6;
        if (countNumber == 7)
            myRenderer.texture = number7;
        if (countNumber == 8)
            myRenderer.texture = number8;
        if (countNumber == 9)
            myRenderer.texture = number9;
    }

    public virtual void Main()
    {
    }
}
