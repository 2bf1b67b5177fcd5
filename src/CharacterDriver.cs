/*
 * Moves the player forward along its local z at walkSpeed times externalSpeedModifier. Sideways
 * input goes into way from the arrow keys, screen-half touches or the tilt sensor, depending on
 * controlType read from the Controller object. Each frame y is pinned to 1.39, and every 2 units
 * of z travel adds a meter to GameController. Pickups and hazards scale externalSpeedModifier
 * through paired decrease and increase calls, and the chocolate boost is ended by a 5 second timer
 * in Update.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterDriver : MonoBehaviour
{
    public bool touchControll;
    public CharacterController charController;
    private float agility = 1.0f;
    private float way;
    public float walkSpeed = 4;
    private Vector3 moveDirection;
    private Transform myTransform;
    private bool blink;
    private int index;
    private float startPosition;
    private float touchPosition;
    private int touchCount;
    private int fingerId;
    private Transform cacheCamera;
    private float smoothTime = 0.2f;
    private float yVelocity;
    private int screenSize;
    public bool left;
    public bool right;
    public Vector3 acceleration = Vector3.zero;
    public int touchEnabled;
    private GameController gameCTRL;
    /// <summary>
    /// All speed effects share this multiplier, so overlapping effects compound: glue (/5) during
    /// chocolate (*1.7) gives 0.34.
    /// </summary>
    private float externalSpeedModifier = 1;
    private float timer;
    private bool chocolateRush;
    public virtual void Start()
    {
        gameCTRL = GameObject.Find("GameController").GetComponent(typeof(GameController)) as GameController;
        myTransform = this.transform;
        charController = this.GetComponent(typeof(CharacterController)) as CharacterController;
        startPosition = myTransform.position.z;
        cacheCamera = Camera.main.transform;
        screenSize = Screen.width;
        screenSize /= 2;
        touchEnabled = ((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).controlType;
        touchControll = true;
    }
    public virtual void Update()
    {
        if (chocolateRush)
        {
            timer -= Time.deltaTime;
            if (!(timer > 0))
            {
                timer = 0;
                chocolateSpeedDecrease();
            }
        }
        // startPosition moves up to the current z each time, so one meter is added per 2 units of
        // forward travel, at most once per frame.
        if (!(myTransform.position.z - startPosition < 2))
        {
            startPosition = myTransform.position.z;
            gameCTRL.addMeters();
        }
        float newPosY = 1.39f;
        Vector3 position = myTransform.position;
        position.y = newPosY;
        myTransform.position = position;
        // Key down and key up change way by opposite amounts, so holding both arrows cancels to 0
        // and releasing one leaves the other direction.
        if (Input.GetKeyDown("right"))
        {
            way += agility;
            right = true;
        }
        if (Input.GetKeyDown("left"))
        {
            way -= agility;
            left = true;
        }
        if (Input.GetKeyUp("right"))
        {
            way -= agility;
            right = false;
        }
        if (Input.GetKeyUp("left"))
        {
            way += agility;
            left = false;
        }
        if (touchEnabled == 1)
        {
            int touchCount = Input.touchCount;
            for (int i = 0; i < touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                // Only the first two touches count. A touch right of screen centre acts like the
                // right key and one left of centre like the left key; a touch exactly on the
                // centre line does neither.
                if (touch.phase == TouchPhase.Began && i < 2)
                {
                    if (!(touch.position.x <= screenSize) && !right)
                    {
                        way += agility;
                        right = true;
                    }
                    if (!(touch.position.x >= screenSize) && !left)
                    {
                        way -= agility;
                        left = true;
                    }
                }
                if (touch.phase == TouchPhase.Ended && i < 2)
                {
                    // When a touch ends, way goes to 0 if that was the only side held; if the
                    // other side is still held, way shifts back by agility.
                    if (!(touch.position.x <= screenSize) && right && !left)
                    {
                        way = 0;
                        right = false;
                    }
                    if (!(touch.position.x <= screenSize) && right && left)
                    {
                        way -= agility;
                        right = false;
                    }
                    if (!(touch.position.x >= screenSize) && left && !right)
                    {
                        way = 0;
                        left = false;
                    }
                    if (!(touch.position.x >= screenSize) && left && right)
                    {
                        way += agility;
                        left = false;
                    }
                }
                if (i >= 2)
                {
                    way += 0;
                    break;
                }
            }
        }
        // The else branches belong to the tilt test, so all three cases run only in tilt mode: y
        // above 0.08 steers right, below -0.08 steers left, and values in between centre way.
        if (touchEnabled == 2) if (!(Input.acceleration.y <= 0.08f))
        {
            way = 1;
            right = true;
            left = false;
        }
        else if (!(Input.acceleration.y >= -0.08f))
        {
            way = -1;
            right = false;
            left = true;
        }
        else
        {
            way = 0;
            right = false;
            left = false;
        }
        // TransformDirection turns the local sideways and forward step into world space from the
        // player's rotation before Move.
        moveDirection = new Vector3(way * walkSpeed * externalSpeedModifier * Time.deltaTime, 0, 1 * walkSpeed * externalSpeedModifier * Time.deltaTime);
        moveDirection = this.transform.TransformDirection(moveDirection);
        charController.Move(moveDirection);
    }
    public virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
    }
    public virtual void increseSpeed()
    {
        // Speed grows by 1% per call while it is at most 11, so it can end slightly above 11, at
        // about 11.11.
        if (!(walkSpeed > 11)) walkSpeed += walkSpeed * 0.01f;
    }
    public virtual void glueSpeedDecrease()
    {
        externalSpeedModifier /= 5.0f;
    }
    public virtual void glueSpeedIncrease()
    {
        externalSpeedModifier *= 5.0f;
    }
    public virtual void chocolateSpeedDecrease()
    {
        externalSpeedModifier /= 1.7f;
        chocolateRush = false;
    }
    public virtual void chocolateSpeedIncrease()
    {
        // A pickup during a rush only refills the timer to 5 seconds, so the 1.7 factor is applied
        // once.
        if (!chocolateRush)
        {
            chocolateRush = true;
            externalSpeedModifier *= 1.7f;
        }
        timer = 5.0f;
    }
    public virtual void loudspeakerSpeedDecrease()
    {
        externalSpeedModifier /= 2.0f;
    }
    public virtual void loudspeakerSpeedIncrease()
    {
        externalSpeedModifier *= 2.0f;
    }
}
