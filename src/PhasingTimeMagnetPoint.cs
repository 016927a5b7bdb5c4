/*
 * A clickable timeline point that raises a static event carrying the phase it stands for.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class PhasingTimeMagnetPoint : MonoBehaviour, IPointerClickHandler
{

    public static TimeMagnetPointEventHandler OnTimeMagnetPointClicked;

    /// <summary>
    /// Set by PhasingUIController when the point is instantiated; defaults to 0.
    /// </summary>
    int relatedPhase;

    public int RelatedPhase
    {
        get
        {
            return relatedPhase;
        }

        set
        {
            relatedPhase = value;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (OnTimeMagnetPointClicked != null)
        {
            OnTimeMagnetPointClicked(this, new TimeMagnetPointEventArgs { relatedPhase = relatedPhase});
        }
    }
}
