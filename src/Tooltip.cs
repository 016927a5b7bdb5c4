/*
 * Fades a tooltip panel in when the pointer enters this object and out when it leaves, using
 * LeanTween on the panel's CanvasGroup alpha. The collider mouse callbacks and the EventSystem
 * pointer callbacks both lead to the same show and hide methods. In play mode, Start hides the
 * panel and fills its text; the panel needs a CanvasGroup and a Text child. With isAlwaysVisible
 * set, neither Start nor any enter or exit event changes the alpha.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[System.Serializable]
[ExecuteInEditMode]
[DisallowMultipleComponent]
public class Tooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    [SerializeField]
    private bool isAlwaysVisible;

    

    [SerializeField]
    public GameObject tooltip;
    [SerializeField]
    private bool tooltipVisibilty = true;
    [SerializeField]
    [TextArea]
    public string tooltipTextContent;

    private GameObject tooltipBackground;
    private Text tooltipText;

    public bool IsAlwaysVisible
    {
        get { return isAlwaysVisible; }
        set { isAlwaysVisible = value; }
    }

    void Awake()
    {
      
    }


   

    void Start()
    {
        tooltipBackground = tooltip;
        tooltipText = tooltip.GetComponentInChildren<Text>();

        // The component also runs in edit mode, so this check stops the editor from zeroing the
        // alpha or rewriting the text.
        if (Application.isPlaying)
        {
            if (!isAlwaysVisible)
            {
                ChangeTooltipAlphaTransparency(0);
            }

            // An empty string still passes and blanks the text; only null keeps the panel's own
            // text.
            if (tooltipTextContent != null)
            {
              tooltipText.text = tooltipTextContent;
            }
        }


    }

    public void OnMouseEnter()
    {
        // No fade-in happens while the left or right mouse button is held, so passing over the
        // object during a drag shows nothing.
        if (!Input.GetKey(KeyCode.Mouse1) && !Input.GetKey(KeyCode.Mouse0))
        {
            if (!isAlwaysVisible)
            {
                ShowTooltip();
            }
        }
        
    }

    public void OnMouseExit()
    {
        if (!isAlwaysVisible)
        {
            HideTooltip();
        }
    } 
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (!Input.GetKey(KeyCode.Mouse1) && !Input.GetKey(KeyCode.Mouse0))
        {
            if (!isAlwaysVisible)
            {
                ShowTooltip();
            }
        }

    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (!isAlwaysVisible)
        {
            HideTooltip();
        }
    }

    private void ShowTooltip()
    {
        LeanTween.cancel(tooltipBackground.gameObject);
        // Each show restarts at alpha 0 and reaches 1 in 0.2 seconds, even if the panel was
        // already partly visible.
        LeanTween.value(tooltipBackground.gameObject, ChangeTooltipAlphaTransparency, 0f, 1f, 0.2f);

    }

    private void HideTooltip()
    {
        // A panel that is already hidden and not fading is left alone.
        if (LeanTween.isTweening(tooltipBackground.gameObject) || tooltip.GetComponent<CanvasGroup>().alpha > 0)
        {
            LeanTween.cancel(tooltipBackground.gameObject);
            // The fade-out starts from the current alpha, so exiting partway through a fade-in
            // fades from where it stands.
            LeanTween.value(tooltipBackground.gameObject, ChangeTooltipAlphaTransparency, tooltip.GetComponent<CanvasGroup>().alpha, 0f, 0.1f);
        }
    }

    private void ChangeTooltipAlphaTransparency(float alphaValue)
    {
        tooltip.GetComponent<CanvasGroup>().alpha = alphaValue;
    }

    public void OnPointerClick(PointerEventData eventData)
    {


    }











}
