/*
 * Drives the phase timeline UI: it places one magnet point per phase along the track and turns
 * slider drags and button or point clicks into phase changes on the PhasingManager. Drag updates
 * call ChangePhase with the dragging flag so the slider is not tweened away from the pointer;
 * releasing snaps to the nearest point through JumpToPhase, and the resulting OnPhaseChanged
 * animates the slider there.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PhasingUIController : MonoBehaviour
{
    [SerializeField] GameObject timelineBackground;
    [SerializeField] GameObject timelineSlider;
    [SerializeField] GameObject timeMagnetPoint;
   
    /// <summary>
    /// Track extent in canvas units; the magnet points and the slider's clamp both use it.
    /// </summary>
    Range sliderMinMaxPosition = new Range(-650, 650); 
    int[] timeMagnetPointPositions;

    GameObject magnetPoint;

    PhasingManager phasingManagerInstance;
    


    // Start is called before the first frame update
    void Start()
    {
        //subscribe to event handlers
        PhasingManager.OnPhaseChanged += OnPhaseChanged;
        PhasingSlider.OnDragged += OnSliderDrag;
        PhasingSlider.OnDragEnd += OnSliderEndDrag;
        PhasingTimeMagnetPoint.OnTimeMagnetPointClicked += OnTimeMagnetPointClick;
        PhasingTimeControl.OnTimeControlClicked += OnTimeControlClick;

        //prepare time magnets positions and instantiate them
        phasingManagerInstance = FindObjectOfType<PhasingManager>();
        timeMagnetPointPositions = new int[phasingManagerInstance.NumberOfPhases];

        for (int i = 0; i < phasingManagerInstance.NumberOfPhases; i++)
        {
            // Even spacing with integer division: for 10 phases the step is 1300 / 9 = 144, giving
            // -650, -506, and so on up to 646. NumberOfPhases must be at least 2, since the
            // divisor is NumberOfPhases - 1.
            timeMagnetPointPositions[i] = sliderMinMaxPosition.GetMin + (sliderMinMaxPosition.GetMax - sliderMinMaxPosition.GetMin) / (phasingManagerInstance.NumberOfPhases - 1) * i;
            magnetPoint = Instantiate(timeMagnetPoint);
            magnetPoint.name = "timeMagnetPoint_" + i;
            magnetPoint.GetComponent<RectTransform>().anchoredPosition = new Vector2(timeMagnetPointPositions[i], 0);
            // worldPositionStays false keeps the anchoredPosition just set as local to the
            // background.
            magnetPoint.GetComponent<RectTransform>().SetParent(timelineBackground.GetComponent<RectTransform>(), false);
            // First sibling draws each point behind the slider and other later siblings.
            magnetPoint.GetComponent<RectTransform>().SetAsFirstSibling();


            magnetPoint.GetComponent<PhasingTimeMagnetPoint>().RelatedPhase = i;
        }

        // Only the template is hidden; the clones made above stay active.
        timeMagnetPoint.SetActive(false);
        timelineBackground.GetComponent<RectTransform>().SetAsFirstSibling();

    }

    //event handler from PhasingManager
    private void OnPhaseChanged(object sender, PhasingManagerEventArgs e)
    {
        // While dragging, the slider already follows the pointer, so only clicks, buttons and the
        // drag-end snap animate it.
        if (!e.isSliderDragging)
        {
            //animated time slider move via Lean Tween
            LeanTween.moveLocal(timelineSlider, new Vector2(timeMagnetPointPositions[phasingManagerInstance.CurrentPhase], timelineSlider.GetComponent<RectTransform>().rect.height), 0.3f).setEase(LeanTweenType.easeInOutExpo);

            //animated stretch effect on slider
            LeanTween.scaleX(timelineSlider, 1.2f, 0.1f).setEase(LeanTweenType.easeOutCirc);
            // The 0.15 s delay starts the return after the 0.1 s stretch to 1.2 has finished.
            LeanTween.scaleX(timelineSlider, 1f, 0.1f).setDelay(0.15f).setEase(LeanTweenType.easeOutBounce);
        }  
    }

    //event handler for Next and Previous time control buttons
    private void OnTimeControlClick(object sender, TimeControlEventArgs e)
    {
       
        switch (e.desiredPhaseLocation)
        {
            case DesiredPhaseLocation.Previous:
                phasingManagerInstance.JumpToPreviousPhase();
                break;

            case DesiredPhaseLocation.Next:
                phasingManagerInstance.JumpToNextPhase();
                break;
        }
    }

    //event handlers from PhasingSlider
    private void OnSliderDrag(object sender)
    {

        MoveSlider();
    }
    private void MoveSlider()
    {

        //calculate x position for mouse position and convert that to UI position
        float mouseXMove = (Input.mousePosition.x - Screen.width / 2) / GetComponentInParent<Canvas>().scaleFactor;

        //handle slider collider width
        int newWidth = (int)timelineSlider.GetComponent<RectTransform>().rect.width;

        if(mouseXMove >= sliderMinMaxPosition.GetMin && mouseXMove <= sliderMinMaxPosition.GetMax + newWidth)
        {
            //check screen size to calculate width correctly
            if (Screen.fullScreen)
            {
                newWidth = 63;
            } else
            {
                newWidth = 189;
            }

            // The fixed offset chosen by full-screen mode is subtracted, then the result is
            // clamped to the track, -650 to 650.
            timelineSlider.GetComponent<RectTransform>().anchoredPosition = new Vector2(Mathf.Clamp(mouseXMove - newWidth, sliderMinMaxPosition.GetMin, sliderMinMaxPosition.GetMax), 0);
        }
        
        // Runs even when the pointer is outside the range, using the slider's unchanged position.
        UpdatePhaseFromSliderPosition();
    }

    private void UpdatePhaseFromSliderPosition()
    {
        for (int i = 0; i < phasingManagerInstance.NumberOfPhases; i++)
        {
            try
            {
                // The window for i runs from half a gap before point i up to point i+1; in its
                // lower half the phase is i, otherwise i+1. With step 144, x = -600 gives phase 0
                // (midpoint -578) and x = -550 gives phase 1. The last i reads past the array, and
                // its exception is caught.
                if (timelineSlider.GetComponent<RectTransform>().anchoredPosition.x >= timeMagnetPointPositions[i] - (timeMagnetPointPositions[i + 1] - timeMagnetPointPositions[i])/ 2
                    && timelineSlider.GetComponent<RectTransform>().anchoredPosition.x <= timeMagnetPointPositions[i + 1])
                {
                    if (timelineSlider.GetComponent<RectTransform>().anchoredPosition.x <= timeMagnetPointPositions[i] + (timeMagnetPointPositions[i + 1] - timeMagnetPointPositions[i]) / 2)
                    {
                        // The dragging flag keeps the tween from firing; the event is still raised
                        // on every drag call, even with the phase unchanged.
                        phasingManagerInstance.ChangePhase(i, true);
                        
                    } else
                    {
                        phasingManagerInstance.ChangePhase(i + 1, true);
                        
                    }

                    break;

                }
            } catch (IndexOutOfRangeException)
            {
                
            }
        }
    }

    private void OnSliderEndDrag(object sender)
    {
        SnapSliderToTimeMagnetPoint();
    }

    private void SnapSliderToTimeMagnetPoint()
    {

        for (int i = 0; i < phasingManagerInstance.NumberOfPhases; i++)
        {
            //check if it is last value in magnet list
            if (timeMagnetPointPositions[i] != timeMagnetPointPositions[timeMagnetPointPositions.Length - 1])
            {
                // Same windows and midpoint rule as UpdatePhaseFromSliderPosition.
                if ((timelineSlider.GetComponent<RectTransform>().anchoredPosition.x >= timeMagnetPointPositions[i] - (timeMagnetPointPositions[i + 1] - timeMagnetPointPositions[i]) / 2)
                    && (timelineSlider.GetComponent<RectTransform>().anchoredPosition.x <= timeMagnetPointPositions[i + 1]))
                {
                    if (timelineSlider.GetComponent<RectTransform>().anchoredPosition.x <= timeMagnetPointPositions[i] + (timeMagnetPointPositions[i + 1] - timeMagnetPointPositions[i]) / 2)
                    {
                        // JumpToPhase passes dragging false, so OnPhaseChanged tweens the slider
                        // onto the chosen point.
                        phasingManagerInstance.JumpToPhase(i);
                        
                    } else
                    {
                        phasingManagerInstance.JumpToPhase(i + 1);
                    }

                    break;
                }
            }

        }

    }

    //event handler from PhasingTimeMagnetPoint
    private void OnTimeMagnetPointClick(object sender, TimeMagnetPointEventArgs e)
    {
        // Unbounded jump; RelatedPhase was set in Start to a value from 0 to NumberOfPhases - 1.
        phasingManagerInstance.JumpToPhase(e.relatedPhase);
    }

}
