/*
 * On click, raises a static event carrying the serialized direction, so a Previous and a Next
 * button differ only by their Inspector setting.
 */
using System;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PhasingTimeControl : MonoBehaviour, IPointerClickHandler
{

    public static TimeControlEventHandler OnTimeControlClicked;
    [SerializeField] DesiredPhaseLocation desiredPhaseLocation = DesiredPhaseLocation.Next;
    public void OnPointerClick(PointerEventData eventData)
    {
        if(OnTimeControlClicked != null)
        {
            OnTimeControlClicked(this, new TimeControlEventArgs { desiredPhaseLocation = desiredPhaseLocation});
        }
    }
}
