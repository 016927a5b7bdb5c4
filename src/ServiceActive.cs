/*
 * Hides every object in flux_Dem, then shows the passed one, so it ends active even if listed.
 */
using UnityEngine;

public class ServiceActive : MonoBehaviour
{
    public GameObject[] flux_Dem;

    public void activation(GameObject thisbutton)
    {
        for (int i = 0; i < flux_Dem.Length; i++)
        {
            flux_Dem[i].SetActive(false);
        }
        thisbutton.SetActive(true);

    }
}
