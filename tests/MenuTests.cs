/*
 * Checks the menu scripts by calling their handlers on a freshly built scene, each test after one
 * Start frame. It covers flux groups, toggle-driven panels, teams and projects, floors and
 * storeys, tooltips, camera targeting, scene change, and department moves, locks and colours.
 * Where a handler is given a toggle's name, the test sets that toggle's isOn first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void StartHidesTheFluxGroupsAndActiveFluxShowsOne()
    {
        Start();
        // The flux groups start hidden.
        Assert.False(Active("FluxPieton_1"));
        Do("HeaderMenu ActiveFlux 0");
        Assert.True(Active("FluxChantier_1") && Active("FluxChantier_2"));
        Assert.False(Active("FluxPieton_1"));
    }

    [Fact]
    public void ASecondActiveFluxHidesTheGroupAgain()
    {
        Start();
        // The same index twice turns the group on and then back off.
        Do("HeaderMenu ActiveFlux 2", "HeaderMenu ActiveFlux 2");
        Assert.False(Active("FluxVehiculePieton_1"));
    }

    [Fact]
    public void TooltipPlanAndEtatFollowTheirToggles()
    {
        Start();
        // The plan and state panels open from toggles set on; TooltipToggle, still off, leaves
        // both tooltip canvases closed.
        Do("PlanToggle isOn true", "HeaderMenu OpenPlan PlanToggle", "EtatToggle isOn true", "HeaderMenu OpenEtat EtatToggle",
            "HeaderMenu Activetooltip TooltipToggle");
        Assert.True(Active("PlanSitu"));
        Assert.True(Active("Etat"));
        Assert.False(Active("ToolTipCanvas_1") || Active("ToolTipCanvas_2"));
        Do("PlanToggle isOn false", "HeaderMenu OpenPlan PlanToggle", "TooltipToggle isOn true", "HeaderMenu Activetooltip TooltipToggle");
        Assert.False(Active("PlanSitu"));
        Assert.True(Active("ToolTipCanvas_2"));
    }

    [Fact]
    public void TeamsAndProjectsOpenSwitchAndClose()
    {
        Start();
        // ActiveTeams opens Team_1 and NextTeams swaps it for the named panel. Projects work the
        // same way, and a second ActiveProject closes the open one.
        Do("HeaderMenu ActiveTeams");
        Assert.True(Active("Team_1"));
        Do("HeaderMenu NextTeams Team_2");
        Assert.False(Active("Team_1"));
        Assert.True(Active("Team_2"));
        Do("HeaderMenu ActiveProject", "HeaderMenu NextProject Project_5");
        Assert.False(Active("Project_1"));
        Assert.True(Active("Project_5"));
        Do("HeaderMenu ActiveProject");
        Assert.False(Active("Project_5"));
    }

    [Fact]
    public void ActiveTeamsClosesWhenOnePanelIsOpen()
    {
        Start();
        // With a panel already open and shrunk, ActiveTeams closes it instead and restores its
        // scale to one.
        scene.Find("Team_2").SetActive(true);
        scene.Find("Team_2").transform.localScale = new Vector3(0.5f, 0.5f, 1);
        Do("HeaderMenu ActiveTeams");
        Assert.False(Active("Team_1") || Active("Team_2"));
        Assert.Equal(Vector3.one, scene.Find("Team_2").transform.localScale);
    }

    [Fact]
    public void MenuOverlayAndHelp()
    {
        Start();
        Do("HeaderMenu ActiveMenu Popup");
        Assert.True(Active("Popup"));
        // onclickHelpStart closes the popup it is given and opens PanelInt.
        Do("HeaderMenu ActiveOverLay Overlay_1", "HeaderMenu onclickHelpStart Popup");
        Assert.True(Active("Overlay_1") && Active("PanelInt"));
        Assert.False(Active("Popup"));
    }

    [Fact]
    public void FloorsShowDownFromTheChosenOneWithItsWorks()
    {
        Start();
        // ShowHideR2 keeps R2 and the levels below it down to SS3, hides M2 and Top above it, and
        // of the works checked enables only R2's.
        Do("HeaderMenu ShowHideR2");
        Assert.False(Active("Niveau_M2_1") || Active("Niveau_Top_1"));
        Assert.True(Active("Niveau_R2_1") && Active("Niveau_SS3_1"));
        Assert.True(Get<MeshRenderer>("Travaux_R2").enabled);
        Assert.False(Get<MeshRenderer>("Travaux_M3").enabled || Get<MeshRenderer>("Travaux_SS1").enabled);
        // After SS3 and then ShowTop the levels are back, while the works still show SS3's and not
        // R2's.
        Do("HeaderMenu ShowHideSS3", "HeaderMenu ShowTop");
        Assert.True(Active("Niveau_Top_1") && Active("Niveau_SS2_1"));
        Assert.True(Get<MeshRenderer>("Travaux_SS3").enabled);
        Assert.False(Get<MeshRenderer>("Travaux_R2").enabled);
    }

    [Fact]
    public void ActiveEtageShowsFloorsCumulatively()
    {
        Start();
        Do("Menu ActiveEtage 3");
        Assert.True(Active("Etage_SS1_1") && Active("Etage_R0_1") && Active("Etage_R3_1"));
        Assert.False(Active("Etage_R4_1") || Active("Etage_R7_1"));
    }

    [Fact]
    public void ActiveEtage99ShowsTheBaseAloneAndOtherValuesDoNothing()
    {
        Start();
        // 99 shows the base storey SS1 alone; a later 8 leaves that state as it was.
        Do("Menu ActiveEtage 99");
        Assert.True(Active("Etage_SS1_1"));
        Assert.False(Active("Etage_R0_1"));
        Do("Menu ActiveEtage 8");
        Assert.True(Active("Etage_SS1_1"));
        Assert.False(Active("Etage_R0_1"));
    }

    [Fact]
    public void TooltipsAndPhotoCanvasesGoOffThenOn()
    {
        Start();
        // Each call flips tooltips and photo canvases together: the first call hides them and the
        // second shows them.
        Do("Menu activeUnactiveTooltip");
        Assert.False(Active("Tooltip_1") || Active("CanvasPh_2"));
        Do("Menu activeUnactiveTooltip");
        Assert.True(Active("Tooltip_2") && Active("CanvasPh_1"));
    }

    [Fact]
    public void GoToTargetAndResetCam()
    {
        Start();
        CameraZoomOrbitPan orbit = Get<CameraZoomOrbitPan>("Main Camera");
        // goToTargetFCN moves the orbit target onto the named object and sets the distance to 55;
        // resetCam brings the angle back to (0, 40).
        Do("Menu goToTargetFCN Target_Phase_3");
        Assert.Equal(Position("Target_Phase_3"), orbit.Target.position);
        Assert.Equal(55, orbit.distance);
        orbit.CameraAngle = new Vector2(70, 10);
        Do("Menu resetCam");
        Assert.Equal(new Vector2(0, 40), orbit.CameraAngle);
    }

    [Fact]
    public void ToggleAnObjectAndChangeScene()
    {
        Start();
        // The scene change is only recorded by the stub SceneManager, which the test reads.
        Do("Menu ActiveDesactiveGameObject Variantes", "Menu changeScene Visite");
        Assert.True(Active("Variantes"));
        Assert.Equal("Visite", SceneManager.LoadedScene);
    }

    [Fact]
    public void WorksAndServicesPanels()
    {
        Start();
        Assert.False(Active("UITravaux") || Active("Hachure_1"));
        Assert.Equal("NoHash", Mat("Travaux_Services").mainTexture.name);
        // Opening the works panel also opens its photo and tooltip canvases and the hatching, and
        // gives TempoTravail the Hash texture. Opening services keeps Travaux_Services at NoHash.
        Do("TravauxToggle isOn true", "Menu2 OpentravauxUI Arrow");
        Assert.True(Active("UITravaux") && Active("CanvasPh_1") && Active("CanvasTooltipTr_1") && Active("Hachure_1"));
        Assert.Equal("Hash", Mat("TempoTravail").mainTexture.name);
        Do("ServiceToggle isOn true", "Menu2 openUIServices Arrow");
        Assert.True(Active("UIServices"));
        Assert.Equal("NoHash", Mat("Travaux_Services").mainTexture.name);
        // BothToggle on and then off closes both panels along with the DDT moves and the hatching.
        Do("Menu2 activateServicesToggle DDT", "BothToggle isOn true", "Menu2 openBothUI Arrow", "BothToggle isOn false", "Menu2 openBothUI Arrow");
        Assert.False(Active("UIServices") || Active("UITravaux") || Active("Dem_DDT_1") || Active("Hachure_1"));
    }

    [Fact]
    public void ADepartmentShowsItsMovesAndLocksTheOtherButtons()
    {
        Start();
        // Choosing DDT shows its moves and marker, hides other departments' moves and locks the
        // other buttons; reActivateServicesToggle undoes both.
        Do("Menu2 activateServicesToggle DDT");
        Assert.True(Active("Dem_DDT_1") && Active("Dem_DDT_2") && Active("DDT_Marker"));
        Assert.False(Active("Dem_ARS_1"));
        Assert.False(Get<Button>("ARS").interactable);
        Do("Menu2 reActivateServicesToggle");
        Assert.False(Active("Dem_DDT_1") || Active("DDT_Marker"));
        Assert.True(Get<Button>("ARS").interactable);
        Do("Menu2 ActivateDemenagementbyName SPIP");
        Assert.True(Active("Dem_SPIP_1"));
    }

    [Fact]
    public void AMaterialWithNoButtonLocksEveryButton()
    {
        Start();
        // Beton names no department button, so every move and button held by Stock ends up hidden
        // or locked.
        Do("Menu2 activateServicesToggle DDT", "Menu2 activateServicesToggle Beton");
        Assert.DoesNotContain(Get<Stock>("Stock").ToutlesDEM, move => move.activeSelf);
        Assert.DoesNotContain(Get<Stock>("Stock").toutLesBoutons, button => button.GetComponent<Button>().interactable);
    }

    [Fact]
    public void FluxColoursAndColourByName()
    {
        Start();
        Stock stock = Get<Stock>("Stock");
        // setFluxcolor gives the first DDT and LADOM moves their Stock colours but leaves
        // Dem_DDT_2 white. After the getcolorName calls, ARS and DDAS carry their colours, while
        // SPIP, never named, stays white.
        Do("Menu2 setFluxcolor", "Menu2 getcolorName D_ARS", "Menu2 getcolorName DDAS", "Menu2 getcolorName ARS");
        Assert.Equal(stock.DDT_C, Mat("Dem_DDT_1").color);
        Assert.Equal(Color.white, Mat("Dem_DDT_2").color);
        Assert.Equal(stock.LADOM_C, Mat("Dem_LADOM_1").color);
        Assert.Equal(stock.ARS_C, Mat("ARS").color);
        Assert.Equal(stock.DDAS_C, Mat("DDAS").color);
        Assert.Equal(Color.white, Mat("SPIP").color);
    }
}
