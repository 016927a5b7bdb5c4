using System;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

//event handlers
public delegate void TimeControlEventHandler(object sender, TimeControlEventArgs e);

public enum DesiredPhaseLocation { Next, Previous}

//event args
public class TimeControlEventArgs : EventArgs
{
    public DesiredPhaseLocation desiredPhaseLocation;
}



public class PhasingTimeControl : MonoBehaviour, IPointerClickHandler
{

    public static TimeControlEventHandler OnTimeControlClicked;
    [SerializeField] DesiredPhaseLocation desiredPhaseLocation = DesiredPhaseLocation.Next;
    /// <summary>
    /// Sends the Next or Previous choice set in the inspector; the manager does the range check.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if(OnTimeControlClicked != null)
        {
            OnTimeControlClicked(this, new TimeControlEventArgs { desiredPhaseLocation = desiredPhaseLocation});
        }
    }
}
