/*
 * A pause-screen button that returns to the menu scene. Start adds an AudioSource, sizes the
 * GUITexture to 20% of the screen and places it at x 0.05, y 0.28. Pressing shows a pressed
 * texture. Releasing resets timeScale, plays a random clip from Resources/Sounds and loads the
 * menu level. Update passes the first touch to the same handlers.
 */
using System;
using UnityEngine;

[Serializable]
public class Return_To_Menu : MonoBehaviour
{
    public object[] buttonsounds;
    public virtual void Start()
    {
        base.gameObject.AddComponent<AudioSource>();
        float newHeight = Screen.height * 0.2f;
        Rect preHeight = this.GetComponent<GUITexture>().pixelInset;
        preHeight.height = newHeight;
        this.GetComponent<GUITexture>().pixelInset = preHeight;
        float newWidth = Screen.width * 0.2f;
        Rect preWidth = this.GetComponent<GUITexture>().pixelInset;
        preWidth.width = newWidth;
        this.GetComponent<GUITexture>().pixelInset = preWidth;
        float newPosY = 0.28f;
        Vector3 prePosY = this.transform.position;
        prePosY.y = newPosY;
        this.transform.position = prePosY;
        float newPosX = 0.05f;
        Vector3 prePosX = this.transform.position;
        prePosX.x = newPosX;
        this.transform.position = prePosX;
    }
    public virtual void OnMouseUp()
    {
        // timeScale is reset before the load so the menu scene does not start paused.
        Time.timeScale = 1;
        buttonsounds = Resources.LoadAll("Sounds", typeof(AudioClip));
        AudioSource audio = this.GetComponent<AudioSource>();
        audio.clip = (AudioClip)buttonsounds[UnityEngine.Random.Range(0, buttonsounds.Length)];
        this.GetComponent<AudioSource>().Play();
        Application.LoadLevel("menu");
    }
    public virtual void OnMouseDown()
    {
        this.GetComponent<GUITexture>().texture = Resources.Load("PauseEndLevel/Level_List_Pressed") as Texture;
    }
    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began) if (this.GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position)) OnMouseDown();
            // The end of the touch is hit-tested too, so lifting the finger outside the texture
            // does not trigger the release action.
            if (Input.GetTouch(0).phase == TouchPhase.Ended) if (this.GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position)) OnMouseUp();
        }
    }
}
