/*
 * Each late frame turns the object to face away from the main camera, or, when isFacingCamera is
 * false, lays it at 90 degrees on x with the yaw of the object named ~CameraRoot, found once at
 * start.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LookAtCamera : MonoBehaviour
{
    public bool isFacingCamera = true;
    GameObject target;

    void Start()
    {
        target = GameObject.Find("~CameraRoot");
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (isFacingCamera)
        {
            if (Camera.main)
            {
                transform.rotation = Quaternion.LookRotation(transform.position - Camera.main.transform.position);

            }


        }
        else
        {
            gameObject.GetComponent<Transform>().localEulerAngles = new Vector3(90, target.transform.localEulerAngles.y, 0) ;
          
        }

    }
}
