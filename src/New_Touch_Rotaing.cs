using UnityEngine;


/// <summary>
/// Orbit camera that keeps turning. Drags set the direction of the spin, and the pitch and zoom
/// rules match the touch camera.
/// </summary>
[System.Serializable]
public class New_Touch_Rotaing : MonoBehaviour
{
    private float distanceMin = 10.0f;
    private float distanceMax = 15.0f;
    private float distanceInitial = 12.5f;
    private float scrollSpeed = 1.0f; //Speed of the camera when being zoomed
    private float xSpeed = 250.0f;
    private float ySpeed = 120.0f;
    private int yMinLimit = -40; //most down the camera can go
    private int yMaxLimit = 80; //most up the camera can go

    private float x = 112.7344f;
    private float y = 486.6357f;
    public Vector2 startPos;
    public bool right;			
    public bool left;
    public bool upperRight; 
    public bool upperLeft;
    public float tempX;
    public Transform target;
    private Rect TouchArea;
    private float distanceCurrent;
    private Matrix4x4 calibrationMatrix;
    Transform target_Temp;
    // Use this for initialization
    public virtual void Start()
    {
        TouchArea = new Rect(0, 0, Screen.width, Screen.height);
        calibrateAccelerometer();
        // Yaw always starts at 180, and pitch comes from the transform.
        x = 180;
        y = transform.eulerAngles.x;

        distanceCurrent = distanceInitial;
        if(GetComponent<Rigidbody>())
            GetComponent<Rigidbody>().freezeRotation = true;
    }

    public virtual void Update()
    {		
        if (Input.touchCount > 0) //Check if any are being registered
        {			
            // Only a first touch in the central band is read, 25% to 70% of the width and 25% to
            // 75% of the height.
            if (Input.GetTouch(0).position.x > (Screen.width * 0.25f) && Input.GetTouch(0).position.x < (Screen.width * 0.7f) && Input.GetTouch(0).position.y > (Screen.height * 0.25f) && Input.GetTouch(0).position.y < (Screen.height * 0.75f))      //if the first touch is in the middle of the screen
            {
                Touch touch = Input.touches[0];
                switch (touch.phase)
                {
                case TouchPhase.Began:
                    // Offsets are measured from this point, so a held offset keeps adding on every
                    // Moved frame.
                    startPos = touch.position;
                    break;
                case TouchPhase.Moved:	//when the first touch moves
                    if (Mathf.Sign(touch.position.x - startPos.x) > 0)			//if moving right
                    {
                        x = x + (touch.position.x - startPos.x) / 90;
                        right = true;
                        left = false;
                    }
                    else if (Mathf.Sign(touch.position.x - startPos.x) < 0)	//if moving left
                    {
                        x = x + (touch.position.x - startPos.x) / 90;
                        left = true;
                        right = false;
                    }


                    if (Mathf.Sign(touch.position.y - startPos.y) > 0)			//if moving up
                    {
                        // Subtracted, so dragging up lowers the pitch.
                        y = y - (touch.position.y - startPos.y) / 90;
                        upperRight = true;
                        upperLeft = false;
                    }
                    else if (Mathf.Sign(touch.position.y - startPos.y) < 0)	//if moving down
                    {
                        y = y - (touch.position.y - startPos.y) / 90;
                        upperLeft = true;
                        upperRight = false;
                    }

                    tempX = x;

                    break;
                case TouchPhase.Ended:
                    break;
                }
            }							
        }
    }

    /// <summary>
    /// LateUpdate is called every frame, if the Behaviour is enabled.
    /// It is called after all Update functions have been called.
    /// </summary>
    public virtual void LateUpdate()
    {
        // The spin is 0.25 degrees per frame, about 15 degrees per second at 60 fps. Right spins
        // positive, and both left and no drag spin negative.
        if(right)
            x = x + 0.25f;
        else if(left)   
            x = x - 0.25f;
        else
            x = x - 0.25f;

        target_Temp = target;
        if (target_Temp)
        {
            distanceCurrent -= Input.GetAxis("Mouse ScrollWheel") * scrollSpeed;

            if (Input.touchCount > 1) //Check if any are being registered
            {			
                Touch touchZero = Input.GetTouch(0);
                Touch touchOne = Input.GetTouch(1);

                // This is the current vector between the two touches, and the next line is the
                // previous frame's.
                Vector2 touchGap = touchZero.position - touchOne.position;
                Vector2 prevTouchGap = (touchZero.position - touchZero.deltaPosition) - (touchOne.position - touchOne.deltaPosition);

                // Spreading the fingers 100 px further apart moves the camera 1 unit closer,
                // before the clamp to 10..15.
                distanceCurrent -= (touchGap.magnitude - prevTouchGap.magnitude) / 100;
            }

            //clamp the distance between the max away and min distance
            distanceCurrent = Mathf.Clamp(distanceCurrent, distanceMin, distanceMax);

            //clamp the y distance between the lowest and highest position					
            y = ClampAngle(y, yMinLimit, yMaxLimit);


            // Adding the target's yaw keeps the orbit relative to the way the target faces.
            tempX = x + target_Temp.eulerAngles.y;
            // The fixed offset shifts the clamped y range -40..80 to a pitch of about
            // -20.25..99.75.
            Quaternion rotation = Quaternion.Euler(y + 19.74528f, tempX, 0);

            Vector3 position = rotation * new Vector3(0, 0, -distanceCurrent) + target.position;

            transform.rotation = rotation;
            transform.position = position;
        }	
    }

    public static float ClampAngle(float angle, float min, float max)
    {
        // Shifts by 180 once, then clamps: 200 becomes 20, and -200 becomes -20.
        if (angle < -180) angle += 180;
        if (angle > 180) angle -= 180;
        return Mathf.Clamp(angle, min, max);
    }

    public virtual void calibrateAccelerometer()
    {
        Vector3 accelerationSnapshot = Input.acceleration;
        // Taken once at Start. The inverse maps later readings so this snapshot lies along the
        // fixed reference axis.
        Quaternion rotateQuaternion = Quaternion.FromToRotation(new Vector3(352.1544f, 0.0f, 0.0f), accelerationSnapshot);
        Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, rotateQuaternion, new Vector3(1.0f, 1.0f, 1.0f));
        calibrationMatrix = matrix.inverse;
    }

    public virtual Vector3 getAccelerometer(Vector3 accelerator)
    {
        return calibrationMatrix.MultiplyVector(accelerator);
    }
}
