/*
 * Switches groups of scene GameObjects on and off, enables one level's MeshRenderers at a time,
 * rewrites the color and texture of a set of phase materials, and points an orbit camera at chosen
 * transforms, all through public methods that take a Toggle, a GameObject or an int. Everything it
 * touches arrives through inspector-assigned arrays and references, and the class keeps no private
 * state. The objects' own active flags and the materials' current values are the state one call
 * leaves for the next. Start resets the phase materials to BaseBlanc and hides the four flux
 * groups, so later toggles begin from a known state. The level methods and changeMats rebuild most
 * of their result on each call, except where noted below.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeaderMenu : MonoBehaviour
{
    /// <summary>
    /// ActiveFlux toggles each of these four groups as a whole. It reads only element 0 of a group
    /// to choose the direction, so it relies on all elements of a group sharing one active state.
    /// </summary>
    [Header("--------------- Flux Settings ---------------")]
    public GameObject[] fluxChantier;
    public GameObject[] fluxPieton;
    public GameObject[] fluxVehivulePieton;
    public GameObject[] fluxPietonBIT;
    [Header("--------------- Informations Tooltips Settings ---------------")]
    public GameObject[] ToolTipCanvas;
    [Header("--------------- Interieur Settings ---------------")]
    public GameObject[] Interieur3D;
    /// <summary>
    /// Shown together with any object passed to ActiveOverLay; nothing in this class hides it
    /// again.
    /// </summary>
    public GameObject PanelInt;
    [Header("--------------- Plan Settings ---------------")]
    public GameObject[] AllPlan;
    public GameObject[] GettAllPlanImages;
    /// <summary>
    /// Shown or hidden by OpenPlan to match its Toggle.
    /// </summary>
    public GameObject PlanSitu;
    [Header("--------------- Variantes Settings ---------------")]
    public GameObject[] AllVariantes;
    public GameObject[] AllVariantesChoices;
    public Toggle[] ToggleVariantes;
    /// <summary>
    /// Follows the Toggle passed to OpenEtat.
    /// </summary>
    public GameObject Etat;
    [Header("--------------- Equipe Settings ---------------")]
    public GameObject[] Allteams;
    [Header("--------------- Project Settings ---------------")]
    public GameObject[] AllProject;
    /// <summary>
    /// Level groups, listed in the order the ShowHide methods cut through them: Topp, M3, R3, M2,
    /// R2, R1, SS1, SS2, SS3. Any array may be empty, because every loop runs over its Length.
    /// </summary>
    [Header("--------------- Etage Settings ---------------")]
    public GameObject[] SS3;
    public GameObject[] SS2;
    public GameObject[] SS1;
    public GameObject[] R1;
    public GameObject[] R2;
    public GameObject[] M2;
    public GameObject[] R3;
    public GameObject[] M3;
    public GameObject[] Topp;
    [Header("--------------- Travaux Settings ---------------")]
    public Material[] MatsPhase;
    /// <summary>
    /// The neutral look every phase material is reset to; only its color and mainTexture are
    /// copied, no other property.
    /// </summary>
    public Material BaseBlanc;
    public Material Travaux;
    public Material Demenagement;
    /// <summary>
    /// Texture laid on whichever phase material changeMats marks, and on the two pavillon materials
    /// for phases 5 to 9.
    /// </summary>
    public Texture2D Hachure;
    /// <summary>
    /// Changed by changeMats only for phases 5 to 12; other phases leave them as the previous call
    /// set them.
    /// </summary>
    public Material PavillonSecu;
    public Material PavillonSecuGrass;
    /// <summary>
    /// Put back on PavillonSecuGrass for phases 10 to 12 with a 0.02 tiling, against a tiling of 1
    /// while Hachure is on it.
    /// </summary>
    public Texture2D GrassT;
    public bool SS3OF = true;
    public bool SS2OF = true;
    public bool SS1OF = true;
    public bool R1OF = true;
    public bool R2OF = true;
    public bool M2OF = true;
    public bool R3OF = true;
    public bool M3OF = true;
    public bool topOF = true;
    /// <summary>
    /// One renderer array per level except Topp. Each ShowHide method enables exactly one of these
    /// arrays and disables the other seven. Disabling a MeshRenderer hides the mesh while its
    /// GameObject stays active.
    /// </summary>
    public MeshRenderer[] TravauxSS3;
    public MeshRenderer[] TravauxSS2;
    public MeshRenderer[] TravauxSS1;
    public MeshRenderer[] TravauxR1;
    public MeshRenderer[] TravauxR2;
    public MeshRenderer[] TravauxM2;
    public MeshRenderer[] TravauxR3;
    public MeshRenderer[] TravauxM3;
    [Header("--------------- Camera Settings ---------------")]
    public CameraZoomOrbitPan Camera;
    /// <summary>
    /// Indexed by the phase passed to goToTargetFCN; each entry needs a TargetDistance component on
    /// its GameObject.
    /// </summary>
    public Transform[] targetT;

    // Start is called before the first frame update
    public void Start()
    {
        // Clears any marking by giving every phase material BaseBlanc's color and texture, the
        // same reset changeMats performs first. Materials referenced this way are shared, so every
        // renderer using one of them changes with it.
        for (int i = 0; i < MatsPhase.Length; i++)
        {
            MatsPhase[i].SetColor("_BaseColor", BaseBlanc.color);
            MatsPhase[i].mainTexture = BaseBlanc.mainTexture;
        }

        // Hiding all four flux groups means the first ActiveFlux call for a group finds element 0
        // inactive and shows that group.
        for (int i = 0; i < fluxChantier.Length; i++)
        {
            fluxChantier[i].SetActive(false);
        }
        for (int i = 0; i < fluxPieton.Length; i++)
        {
            fluxPieton[i].SetActive(false);
        }
        for (int i = 0; i < fluxVehivulePieton.Length; i++)
        {
            fluxVehivulePieton[i].SetActive(false);
        }
        for (int i = 0; i < fluxPietonBIT.Length; i++)
        {
            fluxPietonBIT[i].SetActive(false);
        }
        fillEtages();
    }

    /// <summary>
    /// Copies the Toggle's isOn to every tooltip canvas, so the canvases end up matching the toggle
    /// rather than flipping; the Toggle is only read.
    /// </summary>
    public void Activetooltip(Toggle isOn)
    {
        if (isOn.isOn)
        {
            for (int i = 0; i < ToolTipCanvas.Length; i++)
            {
                ToolTipCanvas[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < ToolTipCanvas.Length; i++)
            {
                ToolTipCanvas[i].SetActive(false);
            }
        }

    }
    /// <summary>
    /// Opens or closes the two team panels as one. Both scales are reset to 1 first, so a panel
    /// reopens at scale 1 whatever scale it was left at. If either panel is active, both are
    /// hidden; otherwise only entry 0 is shown, so reopening starts on the first panel.
    /// </summary>
    public void ActiveTeams()
    {
        Allteams[0].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Allteams[1].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

        if (Allteams[0].activeSelf || Allteams[1].activeSelf)
        {
            Allteams[0].SetActive(false);
            Allteams[1].SetActive(false);
        }
        else
        {
            Allteams[0].SetActive(true);

        }
    }
    /// <summary>
    /// Switches to the given panel by hiding both entries and then showing ToActivate at scale 1.
    /// ToActivate need not be one of the two; if it is, the hide-then-show order leaves it active.
    /// </summary>
    public void NextTeams(GameObject ToActivate)
    {
        Allteams[0].SetActive(false);
        Allteams[1].SetActive(false);
        ToActivate.SetActive(true);
        ToActivate.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

    }

    /// <summary>
    /// Applies the same open and close rule as ActiveTeams to six panels: if any is active, all six
    /// close; if none is active, entry 0 opens. Unlike ActiveTeams, it does not reset scales.
    /// </summary>
    public void ActiveProject()
    {
        if (AllProject[0].activeSelf || AllProject[1].activeSelf || AllProject[2].activeSelf || AllProject[3].activeSelf || AllProject[4].activeSelf || AllProject[5].activeSelf)
        {
            AllProject[0].SetActive(false);
            AllProject[1].SetActive(false);
            AllProject[2].SetActive(false);
            AllProject[3].SetActive(false);
            AllProject[4].SetActive(false);
            AllProject[5].SetActive(false);
        }
        else
        {
            AllProject[0].SetActive(true);

        }
    }
    /// <summary>
    /// Hides all six panels, shows ToActivate, then resets the scale of all six to 1. Because the
    /// reset comes after activation, the chosen panel is at scale 1 along with the hidden ones.
    /// </summary>
    public void NextProject(GameObject ToActivate)
    {
        AllProject[0].SetActive(false);
        AllProject[1].SetActive(false);
        AllProject[2].SetActive(false);
        AllProject[3].SetActive(false);
        AllProject[4].SetActive(false);
        AllProject[5].SetActive(false);
        ToActivate.SetActive(true);
        AllProject[0].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        AllProject[1].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        AllProject[2].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        AllProject[3].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        AllProject[4].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        AllProject[5].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
    }
    /// <summary>
    /// Flips the object's own active flag. It reads activeSelf rather than activeInHierarchy, so
    /// the flip still happens when a parent is inactive; the object then stays invisible until the
    /// parent is shown.
    /// </summary>
    public void ActiveMenu(GameObject ObjectToactive)
    {
        if (ObjectToactive.activeSelf)
        {
            ObjectToactive.SetActive(false);
        }
        else
        {
            ObjectToactive.SetActive(true);

        }
    }
    /// <summary>
    /// Flux values 0 to 3 select fluxChantier, fluxPieton, fluxVehivulePieton or fluxPietonBIT; any
    /// other value does nothing. The group's element 0 decides the direction: if it is active, all
    /// are hidden, otherwise all are shown. An empty group throws on that element-0 read. Example:
    /// after Start, ActiveFlux(1) finds fluxPieton[0] inactive and shows every fluxPieton entry,
    /// and a second ActiveFlux(1) hides them again.
    /// </summary>
    public void ActiveFlux(int Flux)
    {
        if (Flux == 0)
        {
            if (fluxChantier[0].activeSelf)
            {
                for (int i = 0; i < fluxChantier.Length; i++)
                {
                    fluxChantier[i].SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < fluxChantier.Length; i++)
                {
                    fluxChantier[i].SetActive(true);
                }

            }
        }
        if (Flux == 1)
        {
            if (fluxPieton[0].activeSelf)
            {
                for (int i = 0; i < fluxPieton.Length; i++)
                {
                    fluxPieton[i].SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < fluxPieton.Length; i++)
                {
                    fluxPieton[i].SetActive(true);
                }

            }
        }
        if (Flux == 2)
        {
            if (fluxVehivulePieton[0].activeSelf)
            {
                for (int i = 0; i < fluxVehivulePieton.Length; i++)
                {
                    fluxVehivulePieton[i].SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < fluxVehivulePieton.Length; i++)
                {
                    fluxVehivulePieton[i].SetActive(true);
                }

            }
        }
        if (Flux == 3)
        {
            if (fluxPietonBIT[0].activeSelf)
            {
                for (int i = 0; i < fluxPietonBIT.Length; i++)
                {
                    fluxPietonBIT[i].SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < fluxPietonBIT.Length; i++)
                {
                    fluxPietonBIT[i].SetActive(true);
                }

            }
        }
    }
    /// <summary>
    /// Shows the target and PanelInt together but hides neither, so closing them is left to other
    /// calls, such as ActiveMenu or onclickHelpStart on each object.
    /// </summary>
    public void ActiveOverLay(GameObject Toactivate)
    {
        Toactivate.SetActive(true); PanelInt.SetActive(true);

    }

    /// <summary>
    /// Only hides the object passed in; calling it again on an already hidden object changes
    /// nothing.
    /// </summary>
    public void onclickHelpStart(GameObject Help)
    {
        Help.SetActive(false);
    }
    /// <summary>
    /// PlanSitu follows isOn, the same mirroring rule Activetooltip uses.
    /// </summary>
    public void OpenPlan(Toggle isOn)
    {
        if (isOn.isOn)
        {
            PlanSitu.SetActive(true);
        }
        else
        {
            PlanSitu.SetActive(false);
        }
    }
    /// <summary>
    /// Etat mirrors the Toggle's isOn in the same way as OpenPlan.
    /// </summary>
    public void OpenEtat(Toggle isOn)
    {
        if (isOn.isOn)
        {
            Etat.SetActive(true);
        }
        else
        {
            Etat.SetActive(false);
        }
    }
    public void fillEtages()
    {
    }
    /// <summary>
    /// Activates all nine level groups. It leaves the Travaux renderers as they were, so whichever
    /// array the last ShowHide call enabled stays enabled.
    /// </summary>
    public void ShowTop()
    {
        for (int i = 0; i < Topp.Length; i++)
        {
            Topp[i].SetActive(true);
        }
        for (int i = 0; i < M3.Length; i++)
        {
            M3[i].SetActive(true);
        }
        for (int i = 0; i < R3.Length; i++)
        {
            R3[i].SetActive(true);
        }
        for (int i = 0; i < M2.Length; i++)
        {
            M2[i].SetActive(true);
        }
        for (int i = 0; i < R2.Length; i++)
        {
            R2[i].SetActive(true);
        }

        for (int i = 0; i < R1.Length; i++)
        {
            R1[i].SetActive(true);
        }
        for (int i = 0; i < SS1.Length; i++)
        {
            SS1[i].SetActive(true);
        }

        for (int i = 0; i < SS2.Length; i++)
        {
            SS2[i].SetActive(true);
        }
        for (int i = 0; i < SS3.Length; i++)
        {
            SS3[i].SetActive(true);
        }
    }
    /// <summary>
    /// Each ShowHide method cuts the level sequence at its own level. Groups earlier in Topp, M3,
    /// R3, M2, R2, R1, SS1, SS2, SS3 are hidden, while its own level and those after it are shown,
    /// and only its own Travaux array is enabled. Here only Topp is hidden and only TravauxM3 is
    /// enabled. Every group and renderer array is set on each call, so the result does not depend
    /// on the level chosen before.
    /// </summary>
    public void ShowHideM3()
    {
        for (int i = 0; i < Topp.Length; i++)
        {
            Topp[i].SetActive(false);
        }
        for (int i = 0; i < M3.Length; i++)
        {
            M3[i].SetActive(true);
        }
        for (int i = 0; i < R3.Length; i++)
        {
            R3[i].SetActive(true);
        }
        for (int i = 0; i < M2.Length; i++)
        {
            M2[i].SetActive(true);
        }
        for (int i = 0; i < R2.Length; i++)
        {
            R2[i].SetActive(true);
        }

        for (int i = 0; i < R1.Length; i++)
        {
            R1[i].SetActive(true);
        }
        for (int i = 0; i < SS1.Length; i++)
        {
            SS1[i].SetActive(true);
        }

        for (int i = 0; i < SS2.Length; i++)
        {
            SS2[i].SetActive(true);
        }
        for (int i = 0; i < SS3.Length; i++)
        {
            SS3[i].SetActive(true);
        }

        // The renderer pass runs after the level pass and sets all eight Travaux arrays
        // explicitly, so switching from another level turns that level's renderers off.
        for (int i = 0; i < TravauxSS3.Length; i++)
        {
            TravauxSS3[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS2.Length; i++)
        {
            TravauxSS2[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS1.Length; i++)
        {
            TravauxSS1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR1.Length; i++)
        {
            TravauxR1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR2.Length; i++)
        {
            TravauxR2[i].enabled = false;
        }
        for (int i = 0; i < TravauxM2.Length; i++)
        {
            TravauxM2[i].enabled = false;
        }
        for (int i = 0; i < TravauxR3.Length; i++)
        {
            TravauxR3[i].enabled = false;
        }
        for (int i = 0; i < TravauxM3.Length; i++)
        {
            TravauxM3[i].enabled = true;
        }
    }
    /// <summary>
    /// Topp and M3 are hidden; R3, M2, R2, R1, SS1, SS2 and SS3 are shown; TravauxR3 is the one
    /// renderer array left enabled.
    /// </summary>
    public void ShowHideR3()
    {
        for (int i = 0; i < Topp.Length; i++)
        {
            Topp[i].SetActive(false);
        }
        for (int i = 0; i < M3.Length; i++)
        {
            M3[i].SetActive(false);
        }
        for (int i = 0; i < R3.Length; i++)
        {
            R3[i].SetActive(true);
        }
        for (int i = 0; i < M2.Length; i++)
        {
            M2[i].SetActive(true);
        }
        for (int i = 0; i < R2.Length; i++)
        {
            R2[i].SetActive(true);
        }

        for (int i = 0; i < R1.Length; i++)
        {
            R1[i].SetActive(true);
        }
        for (int i = 0; i < SS1.Length; i++)
        {
            SS1[i].SetActive(true);
        }

        for (int i = 0; i < SS2.Length; i++)
        {
            SS2[i].SetActive(true);
        }
        for (int i = 0; i < SS3.Length; i++)
        {
            SS3[i].SetActive(true);
        }
        for (int i = 0; i < TravauxSS3.Length; i++)
        {
            TravauxSS3[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS2.Length; i++)
        {
            TravauxSS2[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS1.Length; i++)
        {
            TravauxSS1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR1.Length; i++)
        {
            TravauxR1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR2.Length; i++)
        {
            TravauxR2[i].enabled = false;
        }
        for (int i = 0; i < TravauxM2.Length; i++)
        {
            TravauxM2[i].enabled = false;
        }
        for (int i = 0; i < TravauxR3.Length; i++)
        {
            TravauxR3[i].enabled = true;
        }
        for (int i = 0; i < TravauxM3.Length; i++)
        {
            TravauxM3[i].enabled = false;
        }
    }
    /// <summary>
    /// Hides Topp, M3 and R3, shows M2 down to SS3, and enables only TravauxM2.
    /// </summary>
    public void ShowHideM2()
    {
        for (int i = 0; i < Topp.Length; i++)
        {
            Topp[i].SetActive(false);
        }
        for (int i = 0; i < M3.Length; i++)
        {
            M3[i].SetActive(false);
        }
        for (int i = 0; i < R3.Length; i++)
        {
            R3[i].SetActive(false);
        }
        for (int i = 0; i < M2.Length; i++)
        {
            M2[i].SetActive(true);
        }
        for (int i = 0; i < R2.Length; i++)
        {
            R2[i].SetActive(true);
        }

        for (int i = 0; i < R1.Length; i++)
        {
            R1[i].SetActive(true);
        }
        for (int i = 0; i < SS1.Length; i++)
        {
            SS1[i].SetActive(true);
        }

        for (int i = 0; i < SS2.Length; i++)
        {
            SS2[i].SetActive(true);
        }
        for (int i = 0; i < SS3.Length; i++)
        {
            SS3[i].SetActive(true);
        }
        for (int i = 0; i < TravauxSS3.Length; i++)
        {
            TravauxSS3[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS2.Length; i++)
        {
            TravauxSS2[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS1.Length; i++)
        {
            TravauxSS1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR1.Length; i++)
        {
            TravauxR1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR2.Length; i++)
        {
            TravauxR2[i].enabled = false;
        }
        for (int i = 0; i < TravauxM2.Length; i++)
        {
            TravauxM2[i].enabled = true;
        }
        for (int i = 0; i < TravauxR3.Length; i++)
        {
            TravauxR3[i].enabled = false;
        }
        for (int i = 0; i < TravauxM3.Length; i++)
        {
            TravauxM3[i].enabled = false;
        }
    }
    /// <summary>
    /// Hides four groups (Topp through M2) and shows five (R2 through SS3), with only TravauxR2
    /// enabled.
    /// </summary>
    public void ShowHideR2()
    {
        for (int i = 0; i < Topp.Length; i++)
        {
            Topp[i].SetActive(false);
        }
        for (int i = 0; i < M3.Length; i++)
        {
            M3[i].SetActive(false);
        }
        for (int i = 0; i < R3.Length; i++)
        {
            R3[i].SetActive(false);
        }
        for (int i = 0; i < M2.Length; i++)
        {
            M2[i].SetActive(false);
        }
        for (int i = 0; i < R2.Length; i++)
        {
            R2[i].SetActive(true);
        }

        for (int i = 0; i < R1.Length; i++)
        {
            R1[i].SetActive(true);
        }
        for (int i = 0; i < SS1.Length; i++)
        {
            SS1[i].SetActive(true);
        }

        for (int i = 0; i < SS2.Length; i++)
        {
            SS2[i].SetActive(true);
        }
        for (int i = 0; i < SS3.Length; i++)
        {
            SS3[i].SetActive(true);
        }
        for (int i = 0; i < TravauxSS3.Length; i++)
        {
            TravauxSS3[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS2.Length; i++)
        {
            TravauxSS2[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS1.Length; i++)
        {
            TravauxSS1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR1.Length; i++)
        {
            TravauxR1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR2.Length; i++)
        {
            TravauxR2[i].enabled = true;
        }
        for (int i = 0; i < TravauxM2.Length; i++)
        {
            TravauxM2[i].enabled = false;
        }
        for (int i = 0; i < TravauxR3.Length; i++)
        {
            TravauxR3[i].enabled = false;
        }
        for (int i = 0; i < TravauxM3.Length; i++)
        {
            TravauxM3[i].enabled = false;
        }
    }
    /// <summary>
    /// Hides everything through R2, leaving R1, SS1, SS2 and SS3 visible with only TravauxR1
    /// enabled.
    /// </summary>
    public void ShowHideR1()
    {
        for (int i = 0; i < Topp.Length; i++)
        {
            Topp[i].SetActive(false);
        }
        for (int i = 0; i < M3.Length; i++)
        {
            M3[i].SetActive(false);
        }
        for (int i = 0; i < R3.Length; i++)
        {
            R3[i].SetActive(false);
        }
        for (int i = 0; i < M2.Length; i++)
        {
            M2[i].SetActive(false);
        }
        for (int i = 0; i < R2.Length; i++)
        {
            R2[i].SetActive(false);
        }

        for (int i = 0; i < R1.Length; i++)
        {
            R1[i].SetActive(true);
        }
        for (int i = 0; i < SS1.Length; i++)
        {
            SS1[i].SetActive(true);
        }

        for (int i = 0; i < SS2.Length; i++)
        {
            SS2[i].SetActive(true);
        }
        for (int i = 0; i < SS3.Length; i++)
        {
            SS3[i].SetActive(true);
        }
        for (int i = 0; i < TravauxSS3.Length; i++)
        {
            TravauxSS3[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS2.Length; i++)
        {
            TravauxSS2[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS1.Length; i++)
        {
            TravauxSS1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR1.Length; i++)
        {
            TravauxR1[i].enabled = true;
        }
        for (int i = 0; i < TravauxR2.Length; i++)
        {
            TravauxR2[i].enabled = false;
        }
        for (int i = 0; i < TravauxM2.Length; i++)
        {
            TravauxM2[i].enabled = false;
        }
        for (int i = 0; i < TravauxR3.Length; i++)
        {
            TravauxR3[i].enabled = false;
        }
        for (int i = 0; i < TravauxM3.Length; i++)
        {
            TravauxM3[i].enabled = false;
        }
    }
    /// <summary>
    /// Only SS1, SS2 and SS3 stay active; TravauxSS1 is enabled and the other seven renderer arrays
    /// are disabled.
    /// </summary>
    public void ShowHideSS1()
    {
        for (int i = 0; i < Topp.Length; i++)
        {
            Topp[i].SetActive(false);
        }
        for (int i = 0; i < M3.Length; i++)
        {
            M3[i].SetActive(false);
        }
        for (int i = 0; i < R3.Length; i++)
        {
            R3[i].SetActive(false);
        }
        for (int i = 0; i < M2.Length; i++)
        {
            M2[i].SetActive(false);
        }
        for (int i = 0; i < R2.Length; i++)
        {
            R2[i].SetActive(false);
        }

        for (int i = 0; i < R1.Length; i++)
        {
            R1[i].SetActive(false);
        }
        for (int i = 0; i < SS1.Length; i++)
        {
            SS1[i].SetActive(true);
        }

        for (int i = 0; i < SS2.Length; i++)
        {
            SS2[i].SetActive(true);
        }
        for (int i = 0; i < SS3.Length; i++)
        {
            SS3[i].SetActive(true);
        }
        for (int i = 0; i < TravauxSS3.Length; i++)
        {
            TravauxSS3[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS2.Length; i++)
        {
            TravauxSS2[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS1.Length; i++)
        {
            TravauxSS1[i].enabled = true;
        }
        for (int i = 0; i < TravauxR1.Length; i++)
        {
            TravauxR1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR2.Length; i++)
        {
            TravauxR2[i].enabled = false;
        }
        for (int i = 0; i < TravauxM2.Length; i++)
        {
            TravauxM2[i].enabled = false;
        }
        for (int i = 0; i < TravauxR3.Length; i++)
        {
            TravauxR3[i].enabled = false;
        }
        for (int i = 0; i < TravauxM3.Length; i++)
        {
            TravauxM3[i].enabled = false;
        }
    }
    /// <summary>
    /// Leaves SS2 and SS3 active, with TravauxSS2 as the enabled renderer array.
    /// </summary>
    public void ShowHideSS2()
    {
        for (int i = 0; i < Topp.Length; i++)
        {
            Topp[i].SetActive(false);
        }
        for (int i = 0; i < M3.Length; i++)
        {
            M3[i].SetActive(false);
        }
        for (int i = 0; i < R3.Length; i++)
        {
            R3[i].SetActive(false);
        }
        for (int i = 0; i < M2.Length; i++)
        {
            M2[i].SetActive(false);
        }
        for (int i = 0; i < R2.Length; i++)
        {
            R2[i].SetActive(false);
        }

        for (int i = 0; i < R1.Length; i++)
        {
            R1[i].SetActive(false);
        }
        for (int i = 0; i < SS1.Length; i++)
        {
            SS1[i].SetActive(false);
        }

        for (int i = 0; i < SS2.Length; i++)
        {
            SS2[i].SetActive(true);
        }
        for (int i = 0; i < SS3.Length; i++)
        {
            SS3[i].SetActive(true);
        }
        for (int i = 0; i < TravauxSS3.Length; i++)
        {
            TravauxSS3[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS2.Length; i++)
        {
            TravauxSS2[i].enabled = true;
        }
        for (int i = 0; i < TravauxSS1.Length; i++)
        {
            TravauxSS1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR1.Length; i++)
        {
            TravauxR1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR2.Length; i++)
        {
            TravauxR2[i].enabled = false;
        }
        for (int i = 0; i < TravauxM2.Length; i++)
        {
            TravauxM2[i].enabled = false;
        }
        for (int i = 0; i < TravauxR3.Length; i++)
        {
            TravauxR3[i].enabled = false;
        }
        for (int i = 0; i < TravauxM3.Length; i++)
        {
            TravauxM3[i].enabled = false;
        }
    }
    /// <summary>
    /// The deepest cut hides eight groups and shows only SS3, with TravauxSS3 enabled.
    /// </summary>
    public void ShowHideSS3()
    {
        for (int i = 0; i < Topp.Length; i++)
        {
            Topp[i].SetActive(false);
        }
        for (int i = 0; i < M3.Length; i++)
        {
            M3[i].SetActive(false);
        }
        for (int i = 0; i < R3.Length; i++)
        {
            R3[i].SetActive(false);
        }
        for (int i = 0; i < M2.Length; i++)
        {
            M2[i].SetActive(false);
        }
        for (int i = 0; i < R2.Length; i++)
        {
            R2[i].SetActive(false);
        }

        for (int i = 0; i < R1.Length; i++)
        {
            R1[i].SetActive(false);
        }
        for (int i = 0; i < SS1.Length; i++)
        {
            SS1[i].SetActive(false);
        }

        for (int i = 0; i < SS2.Length; i++)
        {
            SS2[i].SetActive(false);
        }
        for (int i = 0; i < SS3.Length; i++)
        {
            SS3[i].SetActive(true);
        }
        for (int i = 0; i < TravauxSS3.Length; i++)
        {
            TravauxSS3[i].enabled = true;
        }
        for (int i = 0; i < TravauxSS2.Length; i++)
        {
            TravauxSS2[i].enabled = false;
        }
        for (int i = 0; i < TravauxSS1.Length; i++)
        {
            TravauxSS1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR1.Length; i++)
        {
            TravauxR1[i].enabled = false;
        }
        for (int i = 0; i < TravauxR2.Length; i++)
        {
            TravauxR2[i].enabled = false;
        }
        for (int i = 0; i < TravauxM2.Length; i++)
        {
            TravauxM2[i].enabled = false;
        }
        for (int i = 0; i < TravauxR3.Length; i++)
        {
            TravauxR3[i].enabled = false;
        }
        for (int i = 0; i < TravauxM3.Length; i++)
        {
            TravauxM3[i].enabled = false;
        }
    }

    /// <summary>
    /// Copies one target's placement into the orbit camera. Target.position takes the transform's
    /// world position, and distance and CameraAngleX take targetDistance and targetRotation from
    /// the TargetDistance component on the same GameObject. phase must be a valid index into
    /// targetT. The camera's fields are only written, not read, so the previous view does not
    /// affect the result.
    /// </summary>
    public void goToTargetFCN(int phase)
    {
        Camera.Target.position = targetT[phase].position;
        Camera.distance = targetT[phase].gameObject.GetComponent<TargetDistance>().targetDistance;
        Camera.CameraAngleX = targetT[phase].gameObject.GetComponent<TargetDistance>().targetRotation;

    }

    public void hideotherPlan()
    {

    }
    /// <summary>
    /// Marks one phase material after first resetting all of them to BaseBlanc, so at most one
    /// phase material differs after the call. Phase 0 and odd phases up to 11 get Travaux's color,
    /// and even phases 2 to 12 get Demenagement's, both with Hachure. Example: changeMats(6) resets
    /// everything, gives MatsPhase[6] Demenagement's color with Hachure, and, since 6 lies in 5 to
    /// 9, paints both pavillon materials with Travaux's color and Hachure. A phase outside 0 to 12
    /// only resets.
    /// </summary>
    public void changeMats(int phase)
    {
        Debug.Log("changemats" + phase);
        for (int i = 0; i < MatsPhase.Length; i++)
        {
            MatsPhase[i].SetColor("_BaseColor", BaseBlanc.color);
            MatsPhase[i].mainTexture = BaseBlanc.mainTexture;
        }
        // Phase 0 falls in this list rather than the even one, so it takes the Travaux color.
        if (phase == 0 || phase == 1 || phase == 3 || phase == 5 || phase == 7 || phase == 9 || phase == 11)
        {
            MatsPhase[phase].SetColor("_BaseColor", Travaux.color);
            MatsPhase[phase].mainTexture = Hachure;
        }
        if (phase == 2 || phase == 4 || phase == 6 || phase == 8 || phase == 10 || phase == 12)
        {
            MatsPhase[phase].SetColor("_BaseColor", Demenagement.color);
            MatsPhase[phase].mainTexture = Hachure;
        }
        // The two pavillon materials change only for phases 5 to 12. For phases 0 to 4 they keep
        // whatever the previous call left, so changeMats(7) followed by changeMats(2) still shows
        // them hatched.
        if (phase == 5 || phase == 6 || phase == 7 || phase == 8 || phase == 9)
        {
            PavillonSecu.SetColor("_BaseColor", Travaux.color);
            PavillonSecu.mainTexture = Hachure;
            PavillonSecuGrass.SetColor("_BaseColor", Travaux.color);
            PavillonSecuGrass.mainTexture = Hachure;
            // Tiling goes back to 1 because the branch for phases 10 to 12 sets it to 0.02 for the
            // grass texture. Without this reset, Hachure would be drawn at that 0.02 tiling.
            PavillonSecuGrass.mainTextureScale = new Vector2(1, 1);

        }
        if (phase == 10 || phase == 11 || phase == 12)
        {
            PavillonSecu.SetColor("_BaseColor", BaseBlanc.color);
            PavillonSecu.mainTexture = BaseBlanc.mainTexture;
            // The grass material uses Color.white under GrassT, not BaseBlanc's color.
            PavillonSecuGrass.SetColor("_BaseColor", Color.white);
            PavillonSecuGrass.mainTexture = GrassT;
            PavillonSecuGrass.mainTextureScale = new Vector2(0.02f, 0.02f);

        }



    }
}
