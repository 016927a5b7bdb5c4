using UnityEngine;

/// <summary>
/// Orbits the camera around Target at distance, turned by CameraAngle (x yaw, y pitch) and looking
/// at Target. The right button held turns it, the middle button held moves Target across the view
/// and the wheel changes the distance.
/// </summary>
public class CameraZoomOrbitPan : MonoBehaviour
{
    public Transform Target;
    public float distance;
    public Vector2 CameraAngle;

    public float CameraAngleX
    {
        get { return CameraAngle.x; }
        set { CameraAngle.x = value; }
    }

    void LateUpdate()
    {
        if (Input.GetKey(KeyCode.Mouse1))
        {
            CameraAngle = new Vector2(CameraAngle.x + Input.GetAxis("Mouse X"), CameraAngle.y - Input.GetAxis("Mouse Y"));
        }
        if (Input.GetKey(KeyCode.Mouse2))
        {
            Target.position = Target.position - transform.rotation * new Vector3(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"), 0);
        }
        distance -= Input.GetAxis("Mouse ScrollWheel");

        transform.rotation = Quaternion.Euler(new Vector3(CameraAngle.y, CameraAngle.x, 0));
        transform.position = Target.position + transform.rotation * new Vector3(0, 0, -distance);
    }
}
