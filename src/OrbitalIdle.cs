/*
 * After timetoWait seconds with no single touch and no right or middle mouse button held, the
 * camera angle turns a little each frame until input resets the timer.
 */
using UnityEngine;

public class OrbitalIdle : MonoBehaviour
{
    public CameraZoomOrbitPan Camera;
    public float rotation;
    public float timetoWait;
    Vector2 angle = new Vector2(0, 0);
    float timeSinceLastClick;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {


        timeSinceLastClick += Time.deltaTime;
        if (Input.touchCount == 1 || Input.GetKey(KeyCode.Mouse1)|| Input.GetKey(KeyCode.Mouse2))
        {
            timeSinceLastClick = 0;
        }
        if (timeSinceLastClick > timetoWait)
        {   
            float xangle = Camera.CameraAngle.x;
            float yangle = Camera.CameraAngle.y;

            // The step is applied per frame, not per second, and pitch stops once it is 25 or
            // below. For example, with rotation 0.1, a pitch of 25.05 becomes 24.95 and then
            // stays.
            if (yangle > 25f)
            {
                yangle -= rotation;
            }
            xangle += rotation;
            Camera.CameraAngle = new Vector2(xangle, yangle);
        }


    }
}
