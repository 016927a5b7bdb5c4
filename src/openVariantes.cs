/*
 * Each call flips the passed object's own active flag; an inactive parent still keeps it hidden.
 */
using UnityEngine;

public class openVariantes : MonoBehaviour
{
    public void varianteOpenChoice(GameObject Variantes)
    {
        if (Variantes.activeSelf)
        {
            Variantes.SetActive(false);

        }
        else
        {
            Variantes.SetActive(true);
        }
    }
}
