/*
 * Checks the phase timeline: the start phase and the saved one, Next and Previous held within
 * phases 0 to 12, and snap points that jump to their phase. It also covers slider drags that map
 * the mouse to a phase, the label, and the camera, materials and object states that each phase
 * sets.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TimelineTests : SceneTest
{
    [Fact]
    public void StartShowsTheObjectsOfPhaseZero()
    {
        Start();
        Assert.Equal(0, Phase);
        Assert.False(Active("Grue"));
        Assert.True(Active("Palissade"));
        Assert.True(Active("Batiment_Existant"));
        Assert.False(Active("Batiment_Neuf"));
    }

    [Fact]
    public void StartJumpsToTheSavedPhase()
    {
        // This is set before the first frame, so the start-up scripts find the saved phase 6.
        PlayerPrefs.SetInt("currentPhase", 6);
        Start();
        Assert.Equal(6, Phase);
        Assert.True(Active("Batiment_Neuf"));
        Assert.False(Active("Batiment_Existant"));
    }

    [Fact]
    public void NextAndPreviousChangeThePhase()
    {
        Start();
        Do("Next OnPointerClick", "Next OnPointerClick", "Previous OnPointerClick");
        Assert.Equal(1, Phase);
        Assert.True(Active("Grue"));
    }

    [Fact]
    public void NextAndPreviousStopAtTheFirstAndLastPhase()
    {
        Start();
        Do("Previous OnPointerClick");
        Assert.Equal(0, Phase);
        Do("timeMagnetPoint_12 OnPointerClick", "Next OnPointerClick");
        Assert.Equal(12, Phase);
    }

    [Fact]
    public void SnapPointsSpreadAcrossTheTimelineAndJumpToTheirPhase()
    {
        Start();
        Assert.Equal(-650, Position("timeMagnetPoint_0").x);
        // Point i sits at -650 + 108 i, which puts point 12 at 646.
        Assert.Equal(-650 + 108 * 12, Position("timeMagnetPoint_12").x);
        Assert.False(Active("TimeMagnetPoint"));
        // Point 5's x is -650 + 540 = -110, which the slider reaches within 20 frames; the
        // comparison uses two places.
        Do("timeMagnetPoint_5 OnPointerClick", "frames 20");
        Assert.Equal(5, Phase);
        Assert.Equal(-650 + 108 * 5, Position("TimelineSlider").x, 2);
    }

    [Fact]
    public void DraggingTheSliderChangesThePhaseAndReleaseSnaps()
    {
        Start();
        // Fullscreen: the slider sits 63 left of the mouse, which is taken from the screen centre.
        Do("mouse 1149 0", "TimelineSlider OnDrag");
        // The mouse is 189 right of centre, so the slider is at 126. Point 7 at 106 is nearer than
        // point 8 at 214, giving phase 7, and release snaps the slider to 106.
        Assert.Equal(126, Position("TimelineSlider").x);
        Assert.Equal(7, Phase);
        Do("TimelineSlider OnEndDrag", "frames 20");
        Assert.Equal(106, Position("TimelineSlider").x, 2);
        // At canvas scale 2 the mouse stands 94.5 right of the centre in canvas units.
        Get<Canvas>("Canvas").scaleFactor = 2;
        Do("TimelineSlider OnDrag");
        // 94.5 - 63 = 31.5, which is nearer point 6 at -2 than point 7 at 106.
        Assert.Equal(31.5, Position("TimelineSlider").x);
        Assert.Equal(6, Phase);
    }

    [Fact]
    public void SliderHalfWayRuleAndScreenOffset()
    {
        Start();
        // Points 7 and 8 stand at 106 and 214: up to 160 is phase 7, past it phase 8.
        Do("mouse 1183 0", "TimelineSlider OnDrag");
        // Mouse 1183 gives 223 - 63 = 160, still phase 7; mouse 1184 gives 161.
        Assert.Equal(7, Phase);
        Do("mouse 1184 0", "TimelineSlider OnDrag");
        Assert.Equal(8, Phase);
        // In windowed mode the same mouse puts the slider at 35, which is 126 left of the
        // fullscreen 161 and nearer point 6 at -2. Release keeps phase 6.
        Do("fullscreen false", "mouse 1184 0", "TimelineSlider OnDrag");
        Assert.Equal(35, Position("TimelineSlider").x);
        Assert.Equal(6, Phase);
        Do("TimelineSlider OnEndDrag");
        Assert.Equal(6, Phase);
    }

    [Fact]
    public void LabelShowsThePhase()
    {
        Start();
        Do("timeMagnetPoint_3 OnPointerClick");
        Assert.Equal("Phase 3", Get<Text>("PhaseLabel").text);
    }

    [Fact]
    public void LabelsFewerThanPhasesAreNotShown()
    {
        // Twelve labels for thirteen phases are set before the first frame, and the label then
        // keeps its empty text.
        Get<PhasingManager>("PhasingManager").PhasesLabels = new string[12];
        Start();
        Do("Next OnPointerClick");
        Assert.Equal("", Get<Text>("PhaseLabel").text);
    }

    [Fact]
    public void PhaseChangeMovesTheCameraAndColoursThePhase()
    {
        Start();
        // Phase 1 aims the camera at its target at distance 45 and yaw 15, gives the phase's
        // material the works colour and hatching, and returns Phase_0 to white.
        Do("Next OnPointerClick");
        CameraZoomOrbitPan orbit = Get<CameraZoomOrbitPan>("Main Camera");
        Assert.Equal(Position("Target_Phase_1"), orbit.Target.position);
        Assert.Equal(45, orbit.distance);
        Assert.Equal(15, orbit.CameraAngleX);
        Assert.Equal(Mat("Travaux").color, Mat("Phase_1").color);
        Assert.Equal("Hachure", Mat("Phase_1").mainTexture.name);
        Assert.Equal(Color.white, Mat("Phase_0").color);
    }

    [Fact]
    public void ChangeMatsByPhase()
    {
        Start();
        // Phase 4 takes the moving colour, and phase 11 sets the grass texture at scale 0.02.
        // Going back to 6 restores the works colour and hatching at scale 1 and whitens Phase_11.
        Assert.Equal(Mat("Travaux").color, Mat("Phase_0").color);
        Do("timeMagnetPoint_4 OnPointerClick");
        Assert.Equal(Mat("Demenagement").color, Mat("Phase_4").color);
        Assert.Equal(Color.white, Mat("PavillonSecu").color);
        Do("timeMagnetPoint_11 OnPointerClick");
        Assert.Equal(Mat("Travaux").color, Mat("Phase_11").color);
        Assert.Equal("Grass", Mat("PavillonSecuGrass").mainTexture.name);
        Assert.Equal(0.02f, Mat("PavillonSecuGrass").mainTextureScale.x);
        Do("timeMagnetPoint_6 OnPointerClick");
        Assert.Equal(Mat("Travaux").color, Mat("PavillonSecu").color);
        Assert.Equal("Hachure", Mat("PavillonSecuGrass").mainTexture.name);
        Assert.Equal(1, Mat("PavillonSecuGrass").mainTextureScale.x);
        Assert.Equal(Color.white, Mat("Phase_11").color);
    }

    [Fact]
    public void ObjectStateFromPhase()
    {
        Start();
        Do("Next OnPointerClick");
        // Run replies with the handler's name and result; an unknown name answers False rather
        // than an error.
        Assert.Equal("GetObjectStateFromPhase -> True", scene.Run("PhasingManager GetObjectStateFromPhase Grue"));
        Assert.Equal("GetObjectStateFromPhase -> False", scene.Run("PhasingManager GetObjectStateFromPhase Batiment_Neuf"));
        Assert.Equal("GetObjectStateFromPhase -> False", scene.Run("PhasingManager GetObjectStateFromPhase Inconnu"));
    }
}
