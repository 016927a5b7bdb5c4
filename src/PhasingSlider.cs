/*
 * Forwards drag and end-of-drag pointer events on the timeline slider to static handlers, passing
 * the slider itself as sender.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PhasingSlider : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public static PhasingSliderEventHandler OnDragged;
    public static PhasingSliderEventHandler OnDragEnd;

    public void OnDrag(PointerEventData eventData)
    {
        if(OnDragged != null)
        {
            OnDragged(this);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if(OnDragEnd != null)
        {
            OnDragEnd(this);
        }
    }
}
