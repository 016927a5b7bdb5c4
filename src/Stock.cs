/*
 * Holds scene references and service settings in Inspector-assigned fields, with no behaviour of
 * its own; Menu2 reads them. Each service appears three times: a flow array named fluxDem followed
 * by the service name, a Material with the service name, and a Color with that name ending in _C.
 * These names must stay in step with Menu2's case strings and with the names of buttons and
 * materials.
 */
using UnityEngine;

public class Stock : MonoBehaviour
{
    public GameObject[] Tooltip;

    public Material[] toutLesMatsServices;

    /// <summary>
    /// These are the service buttons; Menu2 compares each GameObject's name with a material name
    /// and expects each to have a Button component and a first child.
    /// </summary>
    public GameObject[] toutLesBoutons;
    /// <summary>
    /// Every flow object goes here; all of them are hidden before a service is shown.
    /// </summary>
    public GameObject[] ToutlesDEM;
    /// <summary>
    /// Hidden together whenever the service selection is cleared.
    /// </summary>
    public GameObject[] ToutlesOVERLAY;

    /// <summary>
    /// One array per service; setFluxcolor reads element 0 of each, so none may be empty.
    /// </summary>
    public GameObject[] fluxDemDDT;
    public GameObject[] fluxDemDDPP;
    public GameObject[] fluxDemDRDJSCS;
    public GameObject[] fluxDemDIRECCTE;
    public GameObject[] fluxDemDRAAF;
    public GameObject[] fluxDemDRFIP_DSF;
    public GameObject[] fluxDemDRFIP_Cadastre;
    public GameObject[] fluxDemDRFIP_Impots;
    public GameObject[] fluxDemINSEE;
    public GameObject[] fluxDemARS;
    public GameObject[] fluxDemDIDPAF;
    public GameObject[] fluxDemB2I;
    public GameObject[] fluxDemConseilDEPT;
    public GameObject[] fluxDemDRAC;
    public GameObject[] fluxDemSGC;
    public GameObject[] fluxDemOFII;
    public GameObject[] fluxDemDTPJJ_UEMO;
    public GameObject[] fluxDemSPIP;
    public GameObject[] fluxDemDGSI;
    public GameObject[] fluxDemLADOM;
    public GameObject[] fluxDemDDAS;

    /// <summary>
    /// Shown and hidden together by the works and both toggles in Menu2.
    /// </summary>
    public GameObject[] CanvasPh;
    public GameObject[] CanvasTooltipTr;
    public GameObject[] HachureTravaux;

    public Material DDT;
    public Color DDT_C;
    public Material DDPP;
    public Color DDPP_C;
    public Material DRDJSCS;
    public Color DRDJSCS_C;
    public Material DIRECCTE;
    public Color DIRECCTE_C;
    public Material DRAAF;
    public Color DRAAF_C;
    public Material DRFIP_DSF;
    public Color DRFIP_DSF_C;
    public Material DRFIP_Cadastre;
    public Color DRFIP_Cadastre_C;
    public Material DRFIP_Impots;
    public Color DRFIP_Impots_C;
    public Material INSEE;
    public Color INSEE_C;
    public Material ARS;
    public Color ARS_C;
    public Material DIDPAF;
    public Color DIDPAF_C;
    public Material B2I;
    public Color B2I_C;
    public Material ConseilDEPT;
    public Color ConseilDEPT_C;
    public Material DRAC;
    public Color DRAC_C;
    public Material SGC;
    public Color SGC_C;
    public Material OFII;
    public Color OFII_C;
    public Material DTPJJ_UEMO;
    public Color DTPJJ_UEMO_C;
    public Material SPIP;
    public Color SPIP_C;
    public Material DGSI;
    public Color DGSI_C;
    public Material LADOM;
    public Color LADOM_C;
    public Material DDAS;
    public Color DDAS_C;
    public Color Whitecolor;
    public GameObject[] SS1;
    public GameObject[] R0;
    public GameObject[] R1;
    public GameObject[] R2;
    public GameObject[] R3;
    public GameObject[] R4;
    public GameObject[] R5;
    public GameObject[] R6;
    public GameObject[] R7;
}
