/*
 * Drives the services and works display from UI toggles and buttons, reading every object list,
 * material and color from the shared Stock component. Each panel toggle (services, works, both)
 * shows or hides its panel and arrow and swaps two works materials between a hashed and a plain
 * texture. The works and both toggles also show or hide the works canvases and hatching. Choosing
 * a service first clears all flows and button states through reActivateServicesToggle, then shows
 * the flow group whose name matches the service.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu2 : MonoBehaviour
{
    /// <summary>
    /// Must be assigned, because every method reads its arrays, materials or colors.
    /// </summary>
    public Stock Stock;
    public GameObject UIServices;
    public GameObject UITravaux;
    public Toggle OpenService;
    public Toggle OpenTravaux;
    public Toggle OpenBoth;
    /// <summary>
    /// These are edited in place through SetTexture, so every renderer sharing either material
    /// changes its main texture at once.
    /// </summary>
    public Material travaux;
    public Material TempoTravail;
    /// <summary>
    /// The hashed texture goes on while works are shown, and noHash otherwise; both use the
    /// _MainTex slot.
    /// </summary>
    public Texture hash;
    public Texture noHash;
    public GameObject arrowtmp;

    void Start()
    {
        // Applies the works toggle's starting state at load, so the panel, canvases and textures
        // match whatever the toggle is set to in the scene.
        OpentravauxUI(arrowtmp);
    }

    /// <summary>
    /// Copies each service's color from Stock onto the first flow object of its group; each array
    /// needs at least one element, or indexing [0] throws IndexOutOfRangeException.
    /// </summary>
    public void setFluxcolor()
    {
        // Reading MeshRenderer.material gives that renderer its own copy, so the color reaches
        // only this one object, not others sharing the asset.
        Stock.fluxDemDDT[0].GetComponent<MeshRenderer>().material.color = Stock.DDT_C;
        Stock.fluxDemDDPP[0].GetComponent<MeshRenderer>().material.color = Stock.DDPP_C;
        Stock.fluxDemDRDJSCS[0].GetComponent<MeshRenderer>().material.color = Stock.DRDJSCS_C;
        Stock.fluxDemDIRECCTE[0].GetComponent<MeshRenderer>().material.color = Stock.DIRECCTE_C;
        Stock.fluxDemDRAAF[0].GetComponent<MeshRenderer>().material.color = Stock.DRAAF_C;
        Stock.fluxDemDRFIP_DSF[0].GetComponent<MeshRenderer>().material.color = Stock.DRFIP_DSF_C;
        Stock.fluxDemDRFIP_Cadastre[0].GetComponent<MeshRenderer>().material.color = Stock.DRFIP_Cadastre_C;
        Stock.fluxDemDRFIP_Impots[0].GetComponent<MeshRenderer>().material.color = Stock.DRFIP_Impots_C;
        Stock.fluxDemINSEE[0].GetComponent<MeshRenderer>().material.color = Stock.INSEE_C;
        Stock.fluxDemARS[0].GetComponent<MeshRenderer>().material.color = Stock.ARS_C;
        Stock.fluxDemDIDPAF[0].GetComponent<MeshRenderer>().material.color = Stock.DIDPAF_C;
        Stock.fluxDemB2I[0].GetComponent<MeshRenderer>().material.color = Stock.B2I_C;
        Stock.fluxDemConseilDEPT[0].GetComponent<MeshRenderer>().material.color = Stock.ConseilDEPT_C;
        Stock.fluxDemDRAC[0].GetComponent<MeshRenderer>().material.color = Stock.DRAC_C;
        Stock.fluxDemSGC[0].GetComponent<MeshRenderer>().material.color = Stock.SGC_C;
        Stock.fluxDemOFII[0].GetComponent<MeshRenderer>().material.color = Stock.OFII_C;
        Stock.fluxDemDTPJJ_UEMO[0].GetComponent<MeshRenderer>().material.color = Stock.DTPJJ_UEMO_C;
        Stock.fluxDemSPIP[0].GetComponent<MeshRenderer>().material.color = Stock.SPIP_C;
        Stock.fluxDemDGSI[0].GetComponent<MeshRenderer>().material.color = Stock.DGSI_C;
        Stock.fluxDemLADOM[0].GetComponent<MeshRenderer>().material.color = Stock.LADOM_C;
        Stock.fluxDemDDAS[0].GetComponent<MeshRenderer>().material.color = Stock.DDAS_C;

    }
    /// <summary>
    /// On, shows the arrow and services panel and sets both works materials to the plain texture;
    /// off, hides them and clears any selected service, leaving the textures as they are.
    /// </summary>
    public void openUIServices(GameObject arrow)
    {
        if (OpenService.isOn)
        {
            arrow.SetActive(true);
            UIServices.SetActive(true);
            travaux.SetTexture("_MainTex", noHash);
            TempoTravail.SetTexture("_MainTex", noHash);
        }
        else
        {
            arrow.SetActive(false);
            UIServices.SetActive(false);
            // Hiding the panel also hides all flows and overlays and re-enables every service
            // button, so no service stays selected without its panel.
            reActivateServicesToggle();

        }
    }
    /// <summary>
    /// On, shows the arrow, the works panel, every works canvas, tooltip canvas and hatching
    /// object, and sets the hashed texture; off, reverses each of these and also clears the
    /// selected service.
    /// </summary>
    public void OpentravauxUI(GameObject arrow)
    {
        if (OpenTravaux.isOn)
        {
            arrow.SetActive(true);
            UITravaux.SetActive(true);
            travaux.SetTexture("_MainTex", hash);
            TempoTravail.SetTexture("_MainTex", hash);

            // An empty array is simply skipped; a null entry throws NullReferenceException.
            for (int i = 0; i < Stock.CanvasPh.Length; i++)
            {
                Stock.CanvasPh[i].SetActive(true);
            }
            for (int i = 0; i < Stock.CanvasTooltipTr.Length; i++)
            {
                Stock.CanvasTooltipTr[i].SetActive(true);
            }

            for (int i = 0; i < Stock.HachureTravaux.Length; i++)
            {
                Stock.HachureTravaux[i].SetActive(true);
            }

        }
        else
        {
            arrow.SetActive(false);
            UITravaux.SetActive(false);
            reActivateServicesToggle();

            travaux.SetTexture("_MainTex", noHash);
            TempoTravail.SetTexture("_MainTex", noHash);

            for (int i = 0; i < Stock.CanvasPh.Length; i++)
            {
                Stock.CanvasPh[i].SetActive(false);
            }
            for (int i = 0; i < Stock.CanvasTooltipTr.Length; i++)
            {
                Stock.CanvasTooltipTr[i].SetActive(false);
            }

            for (int i = 0; i < Stock.HachureTravaux.Length; i++)
            {
                Stock.HachureTravaux[i].SetActive(false);
            }


        }
    }
    /// <summary>
    /// Same as the two toggles above combined: turned off, it hides both UIServices and UITravaux.
    /// </summary>
    public void openBothUI(GameObject arrow)
    {
        // Only OpenBoth's own state is read; the services and works toggles keep their previous
        // isOn values.
        if (OpenBoth.isOn)
        {
            arrow.SetActive(true);
            UIServices.SetActive(true);
            UITravaux.SetActive(true);
            // When on, the textures end up hashed, as with the works toggle and unlike the
            // services toggle, which sets them plain.
            travaux.SetTexture("_MainTex", hash);
            TempoTravail.SetTexture("_MainTex", hash);

            for (int i = 0; i < Stock.CanvasPh.Length; i++)
            {
                Stock.CanvasPh[i].SetActive(true);
            }
            for (int i = 0; i < Stock.CanvasTooltipTr.Length; i++)
            {
                Stock.CanvasTooltipTr[i].SetActive(true);
            }

            for (int i = 0; i < Stock.HachureTravaux.Length; i++)
            {
                Stock.HachureTravaux[i].SetActive(true);
            }

        }
        else
        {
            arrow.SetActive(false);
            UIServices.SetActive(false);
            UITravaux.SetActive(false);
            reActivateServicesToggle();
            travaux.SetTexture("_MainTex", noHash);
            TempoTravail.SetTexture("_MainTex", noHash);

            for (int i = 0; i < Stock.CanvasPh.Length; i++)
            {
                Stock.CanvasPh[i].SetActive(false);
            }
            for (int i = 0; i < Stock.CanvasTooltipTr.Length; i++)
            {
                Stock.CanvasTooltipTr[i].SetActive(false);
            }

            for (int i = 0; i < Stock.HachureTravaux.Length; i++)
            {
                Stock.HachureTravaux[i].SetActive(false);
            }

        }
    }
    /// <summary>
    /// The passed material's name picks both the flow group to show and the button to keep. For
    /// example, a material named "DRAC" shows every object in fluxDemDRAC, disables every button
    /// not named "DRAC" and shows the first child of the "DRAC" button.
    /// </summary>
    public void activateServicesToggle(Material fluxMats)
    {
        // Resetting first re-enables all buttons and hides the earlier flows and overlays, so
        // picking a second service does not keep the first one's state.
        reActivateServicesToggle();
        ActivateDemenagementbyName(fluxMats.name);

        for (int i = 0; i < Stock.toutLesBoutons.Length; i++)
        {
            // Names are compared exactly, so a button matches only if its GameObject name equals
            // the material name; with no match, every button is disabled.
            if (Stock.toutLesBoutons[i].name != fluxMats.name)
            {
                Stock.toutLesBoutons[i].GetComponent<Button>().interactable = false;
                // Each button must carry a Button component and at least one child; GetChild(0)
                // throws when there is none.
                Stock.toutLesBoutons[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                // The matching button stays interactable because the reset above set every button
                // to interactable.
                Stock.toutLesBoutons[i].transform.GetChild(0).gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Returns the scene to no selected service: all flows and overlays are hidden, and every
    /// button is interactable with its first child hidden. Each panel toggle calls this when it is
    /// turned off.
    /// </summary>
    public void reActivateServicesToggle()
    {
        for (int i = 0; i < Stock.ToutlesDEM.Length; i++)
        {
            Stock.ToutlesDEM[i].SetActive(false);

        }
        for (int i = 0; i < Stock.toutLesBoutons.Length; i++)
        {
            Stock.toutLesBoutons[i].transform.GetChild(0).gameObject.SetActive(false);
            Stock.toutLesBoutons[i].GetComponent<Button>().interactable = true;
        }
        for (int i = 0; i < Stock.ToutlesOVERLAY.Length; i++)
        {
            Stock.ToutlesOVERLAY[i].SetActive(false);
        }
    }
    /// <summary>
    /// Hides every flow, then shows the group whose case equals nameDem exactly. A name with no
    /// case, including one differing only in letter case, leaves all flows hidden.
    /// </summary>
    public void ActivateDemenagementbyName(string nameDem)
    {
        // Hiding first means a direct call still leaves only the chosen group visible among the
        // objects listed in ToutlesDEM.
        for (int i = 0; i < Stock.ToutlesDEM.Length; i++)
        {
            Stock.ToutlesDEM[i].SetActive(false);

        }
        // Each case maps a service name to its own Stock array. Adding a service needs a new array
        // in Stock and a new case here, with the same name on its button and material.
        switch (nameDem)
        {
            case "DDT":
                for (int i = 0; i < Stock.fluxDemDDT.Length; i++)
                {
                    Stock.fluxDemDDT[i].SetActive(true);
                }
                break;
            case "DDPP":

                for (int i = 0; i < Stock.fluxDemDDPP.Length; i++)
                {
                    Stock.fluxDemDDPP[i].SetActive(true);
                }
                break;
            case "DRDJSCS":

                for (int i = 0; i < Stock.fluxDemDRDJSCS.Length; i++)
                {
                    Stock.fluxDemDRDJSCS[i].SetActive(true);
                }
                break;
            case "DIRECCTE":

                for (int i = 0; i < Stock.fluxDemDIRECCTE.Length; i++)
                {
                    Stock.fluxDemDIRECCTE[i].SetActive(true);
                }
                break;
            case "DRAAF":

                for (int i = 0; i < Stock.fluxDemDRAAF.Length; i++)
                {
                    Stock.fluxDemDRAAF[i].SetActive(true);
                }
                break;
            case "DRFIP_DSF":

                for (int i = 0; i < Stock.fluxDemDRFIP_DSF.Length; i++)
                {
                    Stock.fluxDemDRFIP_DSF[i].SetActive(true);
                }
                break;
            case "DRFIP_Cadastre":

                for (int i = 0; i < Stock.fluxDemDRFIP_Cadastre.Length; i++)
                {
                    Stock.fluxDemDRFIP_Cadastre[i].SetActive(true);
                }
                break;
            case "DRFIP_Impots":

                for (int i = 0; i < Stock.fluxDemDRFIP_Impots.Length; i++)
                {
                    Stock.fluxDemDRFIP_Impots[i].SetActive(true);
                }
                break;
            case "INSEE":

                for (int i = 0; i < Stock.fluxDemINSEE.Length; i++)
                {
                    Stock.fluxDemINSEE[i].SetActive(true);
                }
                break;
            case "ARS":

                for (int i = 0; i < Stock.fluxDemARS.Length; i++)
                {
                    Stock.fluxDemARS[i].SetActive(true);
                }
                break;
            case "DIDPAF":

                for (int i = 0; i < Stock.fluxDemDIDPAF.Length; i++)
                {
                    Stock.fluxDemDIDPAF[i].SetActive(true);
                }
                break;
            case "B2I":

                for (int i = 0; i < Stock.fluxDemB2I.Length; i++)
                {
                    Stock.fluxDemB2I[i].SetActive(true);
                }
                break;
            case "ConseilDEPT":

                for (int i = 0; i < Stock.fluxDemConseilDEPT.Length; i++)
                {
                    Stock.fluxDemConseilDEPT[i].SetActive(true);
                }
                break;
            case "DRAC":

                for (int i = 0; i < Stock.fluxDemDRAC.Length; i++)
                {
                    Stock.fluxDemDRAC[i].SetActive(true);
                }
                break;
            case "SGC":

                for (int i = 0; i < Stock.fluxDemSGC.Length; i++)
                {
                    Stock.fluxDemSGC[i].SetActive(true);
                }
                break;
            case "OFII":

                for (int i = 0; i < Stock.fluxDemOFII.Length; i++)
                {
                    Stock.fluxDemOFII[i].SetActive(true);
                }
                break;
            case "DTPJJ_UEMO":

                for (int i = 0; i < Stock.fluxDemDTPJJ_UEMO.Length; i++)
                {
                    Stock.fluxDemDTPJJ_UEMO[i].SetActive(true);
                }
                break;
            case "SPIP":

                for (int i = 0; i < Stock.fluxDemSPIP.Length; i++)
                {
                    Stock.fluxDemSPIP[i].SetActive(true);
                }
                break;
            case "DGSI":

                for (int i = 0; i < Stock.fluxDemDGSI.Length; i++)
                {
                    Stock.fluxDemDGSI[i].SetActive(true);
                }
                break;
            case "LADOM":

                for (int i = 0; i < Stock.fluxDemLADOM.Length; i++)
                {
                    Stock.fluxDemLADOM[i].SetActive(true);
                }
                break;
            case "DDAS":

                for (int i = 0; i < Stock.fluxDemDDAS.Length; i++)
                {
                    Stock.fluxDemDDAS[i].SetActive(true);
                }
                break;
        }
    }
    /// <summary>
    /// Only "D_ARS" and "DDAS" have cases; any other name changes nothing. The ARS case expects
    /// "D_ARS", not the "ARS" used by ActivateDemenagementbyName.
    /// </summary>
    public void getcolorName(string name)
    {
        switch (name)
        {
            case "D_ARS":
                // This sets the color on the Material asset itself, so every renderer using
                // Stock.ARS changes, unlike the per-renderer copy in setFluxcolor.
                Stock.ARS.color = Stock.ARS_C;
                break;
            case "DDAS":
                Stock.DDAS.color = Stock.DDAS_C;
                break;

        }
    }
}
