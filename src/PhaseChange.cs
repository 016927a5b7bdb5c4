using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Swaps an object between its own material and the works material.
/// </summary>
public class PhaseChange : MonoBehaviour
{
    [Header("--------------- Changement Objet Settings ---------------")]
    public Material materielTravaux;
    public Material materielOrigine;
    Dictionary<GameObject, Material> materielsOrigine = new Dictionary<GameObject, Material>();
    public void ChangerMateriel(GameObject ObjToChange)
    {
        // An object whose own material is kept is currently showing the works material.
        if (materielsOrigine.Remove(ObjToChange, out materielOrigine))
        {
            ObjToChange.gameObject.GetComponent<MeshRenderer>().material = materielOrigine;

        }
        else
        {
            // Keeps the current material so it can be restored later, one slot for each object.
            materielsOrigine[ObjToChange] = materielOrigine = ObjToChange.gameObject.GetComponent<MeshRenderer>().material;
            ObjToChange.gameObject.GetComponent<MeshRenderer>().material = materielTravaux;

        }
    }
}
