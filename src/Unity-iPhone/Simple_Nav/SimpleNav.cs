/*
 * Turns touch input into first-person movement for a rigidbody player. Update checks the ground,
 * works through the touches, highlights the icon when an Interactive object is centred, calls
 * Touched on touched objects and sets the moving and rotating state. FixedUpdate then turns that
 * state into forces, body yaw and camera pitch. Control.cType chooses between two touch layouts.
 * The static interActive and freezePlayer flags are shared with other scripts and block the
 * forward push.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SimpleNav : MonoBehaviour
{
    /// <summary>
    /// These speeds are signed force multipliers, and Update copies one of them into moveSpeed each
    /// frame. A negative BackMoveSpeed therefore pushes the body backward.
    /// </summary>
    public float AirMoveSpeed = 0.2f;
    public float GroundMoveSpeed = 0.5f;
    public float BackMoveSpeed = 0.5f;
    public GameObject icon;
    public GUITexture buttonForward;
    public GUITexture buttonBack;
    /// <summary>
    /// This texture offset goes on the icon's material while an Interactive object sits at screen
    /// centre; TexReset puts the offset back.
    /// </summary>
    private Vector2 TexOffset = new Vector2(0, 0.5f);
    private Vector2 TexReset = new Vector2(0, 0);
    private Vector2 screenCenter = new Vector2(400.0f, 240.0f);

    private int screenWidth;
    private int screenHeight;
    /// <summary>
    /// Update picks the value each frame: the ground or air speed first, then the back speed in
    /// some touch cases.
    /// </summary>
    private float moveSpeed = 0.5f;
    private GameObject cam;
    private bool onGround = true;
    private bool isMoving;
    private bool isRotating;
    private Vector2 touchOrigin;
    private Vector2 touchOffset;
    private float touchTimeOffset;
    private Rigidbody rb;
    private Transform t;
    private float lookRotFirst;
    private float lookRot;
    /// <summary>
    /// Holds a running average of the touch drag. FixedUpdate uses it to smooth yaw and pitch.
    /// </summary>
    private Vector2 lookDamp;
    private Vector2 lookDampMem;
    private Ray ray;
    private Ray ray2;
    private RaycastHit hit;
    private bool fingerDown;
    private string cleanObjectName;
    private float GUIscale;
    private GUILayer guiLayer;
    [NonSerialized]
    public static bool interActive;
    [NonSerialized]
    public static bool freezePlayer;

    //start scene
    public virtual void  Start()
    {
        // Stops collisions from tipping the body over, so yaw comes only from MoveRotation in
        // FixedUpdate.
        rigidbody.freezeRotation = true;
        // The object named mainCamera gets the pitch, while the rigidbody gets the yaw.
        cam = GameObject.Find("mainCamera");
        rb = rigidbody;
        // Integer division gives the centre pixel; for example, 1136x640 gives (568, 320).
        screenCenter = new Vector2((Screen.currentResolution.width / 2), (Screen.currentResolution.height / 2));
        screenWidth = Screen.currentResolution.width;
        screenHeight = Screen.currentResolution.height;
        // Screen.dpi is 0 when the device reports no value, so 1.5 is used then; 326 dpi gives
        // about 1.5 as well.
        if (Screen.dpi > 0)
            GUIscale = Screen.dpi / 218;
        else
            GUIscale = 1.5f;
        guiLayer = (GUILayer)Camera.main.GetComponent(typeof(GUILayer));


    }
    //update, called once per frame
    public virtual void  Update()
    {
        // A hit within 1.4 units below the object's position counts as standing on the ground.
        if (Physics.Raycast(transform.position, Vector3.down, 1.4f))
        {
            onGround = true;
            moveSpeed = GroundMoveSpeed;
        }
        else
        {
            onGround = false;
            moveSpeed = AirMoveSpeed;
        }

        int touchCount = Input.touchCount;
        Touch touch = default(Touch);
        if (touchCount > 0)
        {
            // After the loop ends, touch holds the last touch, and the back-speed checks after the
            // loop read it.
            for (int i = 0; i < touchCount; i++)
            {
                touch = Input.GetTouch(i);
                // A 3-unit ray from screen centre decides whether the icon shows the interactive
                // offset.
                ray2 = Camera.main.ScreenPointToRay(screenCenter);
                if (Physics.Raycast(ray2, out hit, 3.0f))
                    if (hit.transform.tag == "Interactive")
                        icon.transform.renderer.materials[0].SetTextureOffset("_MainTex", TexOffset);
                    else
                        icon.transform.renderer.materials[0].SetTextureOffset("_MainTex", TexReset);
                else
                    icon.transform.renderer.materials[0].SetTextureOffset("_MainTex", TexReset);

                // Only the first finger's position picks an object, while the phase comes from
                // touch i. No object can be touched while moving.
                ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
                if (Physics.Raycast(ray, out hit, 3.0f) && !isMoving)
                {
                    // fingerDown lets a hit trigger Touched only once per press. It is reset when
                    // a touch ends or is cancelled.
                    if (!fingerDown)
                    {
                        if (hit.transform.tag == "Interactive" && touch.phase == TouchPhase.Began)
                        {
                            interActive = true;
                            // Removes the last three characters of the name, so a name like Orb001
                            // gives Orb. Names shorter than three characters make Substring throw.
                            cleanObjectName = hit.transform.name.Substring(0, hit.transform.name.Length - 3);
                            if (cleanObjectName == "SphereCollector")
                            {
                                // The component is looked up by the hit object's full name. Names
                                // that match none of these prefixes do nothing apart from setting
                                // interActive.
                                var linkToScript_SphereCollector = (SphereCollector)GameObject.Find(hit.transform.name).GetComponent(typeof(SphereCollector));
                                linkToScript_SphereCollector.Touched();
                            }
                            if (cleanObjectName == "Orb")
                            {
                                var linkToScript_Orb = (Orb)GameObject.Find(hit.transform.name).GetComponent(typeof(Orb));
                                linkToScript_Orb.Touched();
                            }
                            if (cleanObjectName == "Stand")
                            {
                                var linkToScript_Stand = (Stand)GameObject.Find(hit.transform.name).GetComponent(typeof(Stand));
                                linkToScript_Stand.Touched();
                            }
                            if (cleanObjectName == "Button")
                            {
                                var linkToScript_Button = (Button)GameObject.Find(hit.transform.name).GetComponent(typeof(Button));
                                linkToScript_Button.Touched();
                            }
                            if (cleanObjectName == "ButtonRoom")
                            {
                                var linkToScript_ButtonRoom = (ButtonRoom)GameObject.Find(hit.transform.name).GetComponent(typeof(ButtonRoom));
                                linkToScript_ButtonRoom.Touched();
                            }
                            if (cleanObjectName == "ButtonBridge")
                            {
                                var linkToScript_ButtonBridge = (ButtonBridge)GameObject.Find(hit.transform.name).GetComponent(typeof(ButtonBridge));
                                linkToScript_ButtonBridge.Touched();
                            }
                            if (cleanObjectName == "ElevatorButton")
                            {
                                var linkToScript_ElevatorButton = (ElevatorButton)GameObject.Find(hit.transform.name).GetComponent(typeof(ElevatorButton));
                                linkToScript_ElevatorButton.Touched();
                            }
                        }
                    }
                    fingerDown = true;
                }

                // With cType false, the left quarter of the screen walks and the rest looks; 1136
                // px gives a 284 px split. A touch exactly on the split does neither. With cType
                // true, any touch walks and looks.
                if (touch.phase == TouchPhase.Began)
                {
                    if (!Control.cType)
                        if (touch.position.x < screenWidth / 4)
                            isMoving = true;

                    if (!Control.cType)
                        if (touch.position.x > screenWidth / 4)
                        {
                            touchOrigin.x = touch.position.x;
                            touchOrigin.y = touch.position.y;
                            touchTimeOffset = Time.time;
                        }

                    if (Control.cType)
                    {
                        touchOrigin.x = touch.position.x;
                        touchOrigin.y = touch.position.y;
                        touchTimeOffset = Time.time;
                        isMoving = true;
                    }

                }
                else if (touch.phase == TouchPhase.Stationary)
                {
                    // A finger held still clears the drag offset, so rotation stops without ending
                    // the look.
                    if (!Control.cType)
                        if (touch.position.x > screenWidth / 4)
                        {
                            touchOffset.x = 0;
                            touchOffset.y = 0;
                        }

                    if (Control.cType)
                    {
                        touchOffset.x = 0;
                        touchOffset.y = 0;
                    }

                }
                else if (touch.phase == TouchPhase.Moved)
                {
                    if (!Control.cType)
                        if (touch.position.x > screenWidth / 4)
                        {
                            isRotating = true;
                            // The offset is the change since the previous Moved event, because the
                            // origin moves along with the finger.
                            touchOffset.x = touch.position.x - touchOrigin.x;
                            touchOffset.y = touch.position.y - touchOrigin.y;
                            touchOrigin.x = touch.position.x;
                            touchOrigin.y = touch.position.y;
                        }

                    if (Control.cType)
                    {
                        isRotating = true;
                        touchOffset.x = touch.position.x - touchOrigin.x;
                        touchOffset.y = touch.position.y - touchOrigin.y;
                        touchOrigin.x = touch.position.x;
                        touchOrigin.y = touch.position.y;
                        // A drag that starts within 0.2 s of the touch turns walking off, so a
                        // quick swipe only looks.
                        if (Time.time < touchTimeOffset + .2f)
                        {
                            isMoving = false;

                        }



                    }





                }
                else if ((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled))
                {
                    // Any touch that ends stops rotation and clears fingerDown and interActive.
                    // Walking stops only for a left-quarter touch in split mode, or for any touch
                    // with cType.
                    if (!Control.cType)
                        if (touch.position.x < screenWidth / 4)
                            isMoving = false;

                    if (Control.cType)
                        isMoving = false;

                    isRotating = false;
                    fingerDown = false;
                    interActive = false;
                }


            }




            // With cType, two or more fingers switch to the back speed.
            if ((touchCount > 1) && Control.cType)
                moveSpeed = BackMoveSpeed;


            // In split mode, the last processed touch sitting in the upper half of the screen
            // switches to the back speed.
            if (!Control.cType)
                if (touch.position.y > screenHeight / 2)
                    moveSpeed = BackMoveSpeed;
        }
        else
            isMoving = false;


    }

    //fixed update, called at a set time interval
    public virtual void  FixedUpdate()
    {
        // Pushes along the body's own forward axis once per physics step.
        if (isMoving && !interActive && !freezePlayer)
            rb.AddRelativeForce(moveSpeed * Vector3.forward);
        // Example: with moveSpeed 0.5 the threshold is about 0.017. Above it, this equal force
        // cancels the push above, and when idle it brakes along the forward axis.
        if (rb.velocity.magnitude > Mathf.Abs(moveSpeed) / 30)
            rb.AddRelativeForce(moveSpeed * -Vector3.forward);


        // On the ground and when not walking, a speed above 1 gets a force of 25 times the
        // horizontal velocity against it.
        if (rb.velocity.magnitude > 1 && !isMoving && onGround)
            rb.AddForce(-rb.velocity.x * 25, 0, -rb.velocity.z * 25);


        if (isRotating)
        {

            // Averaging with the last value eases toward the drag: a steady drag of 10 gives 5,
            // 7.5, 8.75 and so on. The result becomes yaw degrees as lookDamp.x times 10 times
            // deltaTime.
            lookDamp.x = (lookDamp.x + touchOffset.x) / 2;
            rb.MoveRotation(rb.rotation * Quaternion.Euler(Vector3.up * (lookDamp.x * 10) * Time.deltaTime));

            // The drag is subtracted, so an upward drag gives a negative local x rotation, which
            // pitches the camera up.
            lookDamp.y = (lookDamp.y - touchOffset.y) / 2;
            cam.transform.Rotate(lookDamp.y / 5, 0, 0, Space.Self);

            // eulerAngles.x lies in [0, 360). Values below 180 mean looking down and are capped at
            // 60, and values above 180 mean looking up and are held at 300 or more. Together these
            // keep pitch within ±60 degrees.
            if (cam.transform.eulerAngles.x < 180)
                if (cam.transform.eulerAngles.x > 60)
                {
                    var temp = cam.transform.eulerAngles;
                    temp.x = 60;
                    cam.transform.eulerAngles = temp;
                }


            if (cam.transform.eulerAngles.x > 180)
                if (cam.transform.eulerAngles.x < 300)
                {
                    var temp = cam.transform.eulerAngles;
                    temp.x = 300;
                    cam.transform.eulerAngles = temp;
                }


            // Clearing z removes any roll left over from the pitch rotations.
            var temp2 = cam.transform.eulerAngles;
            temp2.z = 0;
            cam.transform.eulerAngles = temp2;
        }



    }
}
