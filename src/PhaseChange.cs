using UnityEngine;

/// <summary>
/// Swaps an object between its own material and the works material.
/// </summary>
public class PhaseChange : MonoBehaviour
{
    [Header("--------------- Changement Objet Settings ---------------")]
    public Material materielTravaux;
    public Material materielOrigine;
    public void ChangerMateriel(GameObject ObjToChange)
    {
        // A material name equal to the object's name marks the object as currently showing its own
        // material.
        if (ObjToChange.gameObject.GetComponent<MeshRenderer>().material.name == ObjToChange.name)
        {
            ObjToChange.gameObject.GetComponent<MeshRenderer>().material = materielOrigine;

        }
        else
        {
            // Keeps the current material so it can be restored later. There is only one slot,
            // shared by every object passed in.
            materielOrigine = ObjToChange.gameObject.GetComponent<MeshRenderer>().material;
            ObjToChange.gameObject.GetComponent<MeshRenderer>().material = materielTravaux;

        }
    }
}
