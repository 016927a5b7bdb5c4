/*
 * Shows and hides plan canvases. Opening a single plan leaves the others as they are, while the
 * next-plan and new-canvas calls first hide their whole list and then show one entry.
 */
using UnityEngine;
public class OpenPlan : MonoBehaviour
{
    public GameObject ToogleGroup;
    public GameObject[] AllPlan;
    public GameObject[] AllGOPlan;
    public void OpenPlancanvas(GameObject PlanToOpen)
    {
        PlanToOpen.SetActive(true);
    }
    public void ClosePlancanvas()
    {
        for (int i = 0; i < AllGOPlan.Length; i++)
        {
            AllGOPlan[i].SetActive(false);
        }
    }
    public void NextPlanCanvas(int NextPlace)
    {
        for (int i = 0; i < AllGOPlan.Length; i++)
        {
            AllGOPlan[i].SetActive(false);
        }
        // NextPlace must be between 0 and AllGOPlan.Length - 1, and that plan needs a child,
        // because its first child is switched on with it.
        AllGOPlan[NextPlace].SetActive(true);
        AllGOPlan[NextPlace].gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }

    public void OpenCanvasPlanNewf(GameObject ToOpen)
    {
        for (int i = 0; i < AllPlan.Length; i++)
        {
            AllPlan[i].SetActive(false);
        }
        ToOpen.SetActive(true);
    }




}
