/*
 * Scales this object uniformly with the mouse wheel, clamped per axis between 1 and 1.8.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ZoomImage : MonoBehaviour
{
    Vector3 minScale = new Vector3(1, 1, 1);
    Vector3 maxScale = new Vector3(1.8f, 1.8f, 1.8f);

    void Update()
    {
        float scroll = Input.GetAxis("Mouse ScrollWheel");
        if (scroll != 0)
        {
            transform.localScale += Vector3.one * scroll;
            // For example, scale 1.7 with scroll 0.2 gives 1.9, which is clamped to 1.8.
            transform.localScale = Vector3.Max(transform.localScale, minScale);
            transform.localScale = Vector3.Min(transform.localScale, maxScale);
        }
    }
}
