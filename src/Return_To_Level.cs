/*
 * A pause-screen button that resumes play. It sizes its GUITexture to 30% of the screen, places
 * itself at x 0.72, y 0, and shows a pressed texture on press. On release it spawns Pause_Button
 * from Resources, resets timeScale to 1 and destroys Pause_Screen. Update passes the first touch
 * to the same handlers.
 */
using System;
using UnityEngine;

[Serializable]
public class Return_To_Level : MonoBehaviour
{
    public GameObject newobject;
    public virtual void OnMouseUp()
    {
        this.newobject = UnityEngine.Object.Instantiate(Resources.Load("Pause_Button") as GameObject);
        // Renaming removes the "(Clone)" suffix that Instantiate adds, so name lookups for
        // Pause_Button find it.
        this.newobject.name = "Pause_Button";
        Time.timeScale = 1;
        UnityEngine.Object.Destroy(GameObject.Find("Pause_Screen"));
    }
    public virtual void Start()
    {
        float newHeight = Screen.height * 0.3f;
        Rect preHeight = this.GetComponent<GUITexture>().pixelInset;
        preHeight.height = newHeight;
        this.GetComponent<GUITexture>().pixelInset = preHeight;
        float newWidth = Screen.width * 0.3f;
        Rect preWidth = this.GetComponent<GUITexture>().pixelInset;
        preWidth.width = newWidth;
        this.GetComponent<GUITexture>().pixelInset = preWidth;
        float newPosY = 0;
        Vector3 prePosY = this.transform.position;
        prePosY.y = newPosY;
        this.transform.position = prePosY;
        float newPosX = 0.72f;
        Vector3 prePosX = this.transform.position;
        prePosX.x = newPosX;
        this.transform.position = prePosX;
    }
    public virtual void OnMouseDown()
    {
        this.GetComponent<GUITexture>().texture = Resources.Load("PauseEndLevel/Play_Button_Pressed") as Texture;
    }
    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            // Only touch 0 is checked, and each phase is hit-tested on its own frame.
            if (Input.GetTouch(0).phase == TouchPhase.Began) if (this.GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position)) OnMouseDown();
            if (Input.GetTouch(0).phase == TouchPhase.Ended) if (this.GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position)) OnMouseUp();
        }
    }
}
