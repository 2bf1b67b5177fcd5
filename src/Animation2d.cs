/*
 * Plays a sprite-sheet animation by moving and scaling the main texture's UV window over a grid of
 * uvAnimationTileX by uvAnimationTileY frames. Update picks the frame from the time elapsed since
 * the object's first active frame. loadPlayerTexture reapplies the window for the current uIndex
 * and vIndex without advancing time, and resetAnim restarts the clock.
 */
using System;
using UnityEngine;

[Serializable]
public class Animation2d : MonoBehaviour
{
    public int uvAnimationTileX = 25;
    public bool doOnce;
    public bool stop;
    public int uvAnimationTileY = 1;
    public bool animationDone;
    public float framesPerSecond = 12;
    public int uIndex;
    public int vIndex;
    public int index;
    private float firstTime;
    public bool firstRun = true;
    private Vector2 size;
    private Renderer myRenderer;
    public virtual void Start()
    {
        myRenderer = this.GetComponent<Renderer>();
    }
    public virtual void Update()
    {
        if (this.gameObject.activeSelf)
        {
            if (firstRun)
            {
                firstRun = false;
                firstTime = Time.time;
            }
            // Example with 25x1 tiles at 12 fps: after 3 s the index is 36, which wraps to 11.
            // That gives uIndex 11 and vIndex 0, so the offset is (0.44, 0); the y offset counts
            // rows down from the top of the sheet.
            index = (int)((Time.time - firstTime) * framesPerSecond);
            index %= uvAnimationTileX * uvAnimationTileY;
            size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
            uIndex = index % uvAnimationTileX;
            vIndex = index / uvAnimationTileX;
            Vector2 offset = new Vector2(uIndex * size.x, 1 - size.y - vIndex * size.y);
            myRenderer.material.SetTextureOffset("_MainTex", offset);
            myRenderer.material.SetTextureScale("_MainTex", size);
        }
    }
    public virtual void loadPlayerTexture()
    {
        Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
        Vector2 offset = new Vector2(uIndex * size.x, 1 - size.y - vIndex * size.y);
        this.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
        this.GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);
    }
    public virtual void resetAnim()
    {
        firstTime = Time.time;
        animationDone = false;
    }
}
