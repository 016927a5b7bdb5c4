/*
 * Handles menu actions for a Unity scene: loading scenes, flipping any object's active state,
 * showing or hiding two groups of icon objects, moving or resetting an orbit camera, and choosing
 * how many floor groups are visible. Most visual changes go through arrays on a Stock component.
 * That component is fetched from the Stock GameObject on every access, so each method sees
 * whatever the arrays hold at call time. Start must run before resetCam, because resetCam restores
 * the camera angle that Start captured. Each public method takes at most one argument.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Public methods here take zero or one simple argument (string, int, GameObject, Transform), so
/// they can be wired to UI button events in the Inspector.
/// </summary>
public class Menu : MonoBehaviour
{
    /// <summary>
    /// Orbit camera controller. CameraAngle is read in Start and written by resetCam, and
    /// Target.position and distance are written by goToTargetFCN, so all camera changes from this
    /// menu go through this one reference.
    /// </summary>
    public CameraZoomOrbitPan Camera;
    /// <summary>
    /// Must carry a Stock component: activeUnactiveTooltip and ActiveEtage read its Tooltip,
    /// CanvasPh, SS1 and R0 to R7 arrays through GetComponent on every access. If this field is
    /// unassigned, or the component or an array is missing, those methods throw at their first
    /// loop.
    /// </summary>
    public GameObject Stock;                                               //objet Stock
    /// <summary>
    /// Records what activeUnactiveTooltip last did, not what the objects really show. It starts as
    /// true, so the first call hides the icons; if they already start hidden, that first click
    /// changes nothing visible and the second click shows them.
    /// </summary>
    private bool isTooltipActive = true;                                      
    /// <summary>
    /// Snapshot of the camera angle at startup; only resetCam reads it back.
    /// </summary>
    private Vector2 savedCameraAngle;                                       // Enregistrement de la position de la camera
    private bool isfluxvehActive;                                           // Les flêches pour la maquette voitures sont elles actives ou non
    private bool isfluxvehchaActive;                                        // Les flêches pour la maquette voiture char sont elles actives ou non
    private bool isfluxpieActive;                                           // Les flêches pour la maquette piéton sont elles actives ou non
    private bool isfluxpiechaActive;                                        // Les flêches pour la maquette piéton char sont elles actives ou non

   
    /// <summary>
    /// Runs once before the first frame, so resetCam always has a value to restore. Throws if
    /// Camera is not assigned.
    /// </summary>
    public void Start()
    {
        // Only the angle is captured; target position and distance are not saved.
        savedCameraAngle = Camera.CameraAngle;                               // Enregistre la position de la camera
    }

    /// <summary>
    /// Loads the scene with the given name, which must be in the build's scene list. Loading in the
    /// default single mode unloads the current scene, including this Menu, so no code should rely
    /// on running after this call.
    /// </summary>
    public void changeScene(string scenename)                               // Changement de scene
    {
        SceneManager.LoadScene(scenename);
    }

    /// <summary>
    /// Flips an object's own active flag, so each call reverses the previous one.
    /// </summary>
    public void ActiveDesactiveGameObject(GameObject ObjectToactive)         // Active / Désactive un objet  
    {
        // Tests activeSelf, not activeInHierarchy: an object whose own flag is on but whose parent
        // is inactive counts as active here and is switched off, although it was not visible
        // before.
        if (ObjectToactive.activeSelf)
            ObjectToactive.SetActive(false);
        else                                                     // Si l'objet n'est pas actif
            ObjectToactive.SetActive(true);
    }

    //Activation / Désactivation des icônes pour la maquette digitale
    public void activeUnactiveTooltip()
    {
        // Branches on the stored flag instead of checking the objects, so the two arrays always
        // move together to the same state, whatever state any single object was left in by other
        // code.
        if (isTooltipActive == true )
        {
            // Hides every Tooltip entry. A null entry throws here, leaves the earlier entries
            // hidden and the flag unchanged, so the next call takes this same branch again.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().Tooltip.Length; i++)
            {
                this.Stock.GetComponent<Stock>().Tooltip[i].SetActive(false);
            }

            // CanvasPh entries are hidden in the same call, so icons and their canvases never end
            // up in opposite states through this method.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().CanvasPh.Length; i++)
            {
                this.Stock.GetComponent<Stock>().CanvasPh[i].SetActive(false);
            }

            
            // Flipped only after both loops finish, so the flag changes only when every element
            // was processed.
            isTooltipActive = false;
        }
        else  // Si les icônes ne sont pas actives
        {
            // Mirror of the hide branch: every Tooltip and CanvasPh entry is switched on, in the
            // same order.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().Tooltip.Length; i++)
            {
                this.Stock.GetComponent<Stock>().Tooltip[i].SetActive(true);
            }

            for (int i = 0; i < this.Stock.GetComponent<Stock>().CanvasPh.Length; i++)
            {
                this.Stock.GetComponent<Stock>().CanvasPh[i].SetActive(true);
            }
            // Set last, so the next call hides again.
            isTooltipActive = true;
            
        }
    }

    /// <summary>
    /// Moves the camera's pivot to the clicked target and sets the orbit distance from that
    /// target's TargetDistance component. The position is copied once, so the camera does not
    /// follow the target if it moves later.
    /// </summary>
    public void goToTargetFCN(Transform targetT)
    {
        // The position is written before the component lookup. If targetT has no TargetDistance,
        // GetComponent returns null and the next line throws after the pivot has already moved,
        // leaving the old distance in place.
        Camera.Target.position = targetT.position;
        Camera.distance = targetT.gameObject.GetComponent<TargetDistance>().targetDistance;
    }

    /// <summary>
    /// Restores only the angle saved in Start. A pivot or distance set by goToTargetFCN stays as it
    /// is, so after a reset the camera keeps looking at the last chosen target from the starting
    /// angle.
    /// </summary>
    public void resetCam()          // Réinitialisation de la position de la caméra
    {
        Camera.CameraAngle = savedCameraAngle;
    }

    public void activateServices(string matstochange)
    { }

    /// <summary>
    /// Stacks floor groups: for Etagenb n from 0 to 7, SS1 and R0 through Rn are shown and R(n+1)
    /// through R7 are hidden; 99 shows SS1 alone. For example, Etagenb = 3 shows SS1, R0, R1, R2,
    /// R3 and hides R4, R5, R6, R7. Any other value matches no block and changes nothing. The
    /// blocks are separate ifs, not else-ifs, but only one value can match. Every handled case sets
    /// all nine groups, so the result does not depend on the previous call.
    /// </summary>
    public void ActiveEtage(int Etagenb) // On selectionne quel étage est actif
    {
        //Sol et mezanines actif
        if (Etagenb == 99)
        {
            // SS1 is switched on in every handled case, so no floor choice made here can hide it.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().SS1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().SS1[i].SetActive(true);
            }

            // With 99, every numbered group from R0 to R7 is hidden; this is the only case where
            // R0 is off.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R0.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R0[i].SetActive(false);

            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R1[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R2.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R2[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R3.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R3[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R4.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R4[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R5.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R5[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R6.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R6[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R7.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R7[i].SetActive(false);
            }
        }


        //Sol et mezanines avec etage 0 actifs
        if (Etagenb == 0)
        {

            // Etagenb 0 shows the first numbered group: SS1 and R0 on, R1 to R7 off (2 of 9 groups
            // visible).
            for (int i = 0; i < this.Stock.GetComponent<Stock>().SS1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().SS1[i].SetActive(true);
            }

            for (int i = 0; i < this.Stock.GetComponent<Stock>().R0.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R0[i].SetActive(true);

            }
            // From here to R7, each group is hidden so a higher floor shown earlier disappears.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R1[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R2.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R2[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R3.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R3[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R4.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R4[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R5.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R5[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R6.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R6[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R7.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R7[i].SetActive(false);
            }
        }


        //Sol et mezanines avec etage 1 actifs
        if (Etagenb == 1)
        {
            // Etagenb 1: SS1, R0 and R1 on; the six groups R2 to R7 off.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().SS1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().SS1[i].SetActive(true);
            }

            for (int i = 0; i < this.Stock.GetComponent<Stock>().R0.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R0[i].SetActive(true);

            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R1[i].SetActive(true);
            }
            // The first hidden group is one past the requested floor; this boundary moves up by
            // one in each later block.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R2.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R2[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R3.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R3[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R4.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R4[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R5.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R5[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R6.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R6[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R7.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R7[i].SetActive(false);
            }
        }


        //Sol et mezanines avec etage 2 actifs
        if (Etagenb == 2)
        {
            // Etagenb 2: SS1, R0, R1, R2 on; R3 to R7 off.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().SS1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().SS1[i].SetActive(true);
            }

            for (int i = 0; i < this.Stock.GetComponent<Stock>().R0.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R0[i].SetActive(true);

            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R1[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R2.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R2[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R3.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R3[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R4.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R4[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R5.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R5[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R6.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R6[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R7.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R7[i].SetActive(false);
            }
        }


        //Sol et mezanines avec etage 3 actifs
        if (Etagenb == 3)
        {
            // Etagenb 3: SS1 and R0 to R3 on; R4 to R7 off.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().SS1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().SS1[i].SetActive(true);
            }

            for (int i = 0; i < this.Stock.GetComponent<Stock>().R0.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R0[i].SetActive(true);

            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R1[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R2.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R2[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R3.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R3[i].SetActive(true);
            }
            // Floors above 3 are hidden so a previous choice of 4 or higher is cleared.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R4.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R4[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R5.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R5[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R6.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R6[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R7.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R7[i].SetActive(false);
            }
        }


        //Sol et mezanines avec etage 4 actifs
        if (Etagenb == 4)
        {
            // Etagenb 4: SS1 and R0 to R4 on; R5, R6, R7 off.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().SS1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().SS1[i].SetActive(true);
            }

            for (int i = 0; i < this.Stock.GetComponent<Stock>().R0.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R0[i].SetActive(true);

            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R1[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R2.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R2[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R3.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R3[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R4.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R4[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R5.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R5[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R6.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R6[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R7.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R7[i].SetActive(false);
            }
        }


        //Sol et mezanines avec etage 5 actifs
        if (Etagenb == 5)
        {
            // Etagenb 5: SS1 and R0 to R5 on; only R6 and R7 off.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().SS1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().SS1[i].SetActive(true);
            }

            for (int i = 0; i < this.Stock.GetComponent<Stock>().R0.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R0[i].SetActive(true);

            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R1[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R2.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R2[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R3.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R3[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R4.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R4[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R5.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R5[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R6.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R6[i].SetActive(false);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R7.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R7[i].SetActive(false);
            }
        }

        //Sol et mezanines avec etage 6 actifs
        if (Etagenb == 6)
        {
            // Etagenb 6: SS1 and R0 to R6 on; R7 is the only group hidden.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().SS1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().SS1[i].SetActive(true);
            }

            for (int i = 0; i < this.Stock.GetComponent<Stock>().R0.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R0[i].SetActive(true);

            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R1[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R2.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R2[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R3.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R3[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R4.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R4[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R5.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R5[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R6.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R6[i].SetActive(true);
            }
            // R7 is hidden here because it is above floor 6, even when it was shown by an earlier
            // call with 7.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R7.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R7[i].SetActive(false);
            }
        }


        //Sol et mezanines avec etage 7 actifs
        if (Etagenb == 7)
        {
            // Etagenb 7 is the top value: all nine groups, SS1 and R0 to R7, are shown and none
            // are hidden.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().SS1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().SS1[i].SetActive(true);
            }

            for (int i = 0; i < this.Stock.GetComponent<Stock>().R0.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R0[i].SetActive(true);

            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R1.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R1[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R2.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R2[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R3.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R3[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R4.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R4[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R5.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R5[i].SetActive(true);
            }
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R6.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R6[i].SetActive(true);
            }
            // This is the only block that switches R7 on; every other handled value turns it off.
            for (int i = 0; i < this.Stock.GetComponent<Stock>().R7.Length; i++)
            {
                this.Stock.GetComponent<Stock>().R7[i].SetActive(true);
            }
        }
    }
}
