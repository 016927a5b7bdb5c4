/*
 * Clicking this object's collider toggles the target object on or off, and each frame the object
 * takes a fixed tilt that follows the camera's yaw.
 */
using UnityEngine;

public class BoutonPopup : MonoBehaviour
{
    public GameObject ObjectToactive;
    public Camera cam;

    private void OnMouseDown()
    {
        if (ObjectToactive.activeSelf)
        {
            ObjectToactive.SetActive(false);

        }
        else
        {
            ObjectToactive.SetActive(true);
        }
    }
    private void Update()
    {
        {
            // Only the yaw comes from the camera. For example, a yaw of 40 gives (130, -40, 180),
            // which is negated to Euler(-130, 40, -180).
            Vector3 objRotation = cam.transform.rotation.eulerAngles;
            objRotation.x = 130f;
            objRotation.z = 180f;
            objRotation.y = -objRotation.y;




            transform.rotation = Quaternion.Euler(-objRotation);
        }
    }
   
    
}
