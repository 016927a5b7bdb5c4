/*
 * Holds a distance and a rotation value set in the Inspector.
 */
using UnityEngine;

public class TargetDistance : MonoBehaviour
{
    public float targetDistance;
    public float targetRotation;
}
