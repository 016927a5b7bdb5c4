/*
 * Drives a freshly built scene with text commands that set input axes and mouse buttons, step
 * frames and call handlers by object name. The tests then check the camera's orbit, pan, zoom and
 * idle turn, the labels that face the camera, image zoom, the service and plan panels, and
 * material swaps. Axes and buttons are set back after use, because the stub input keeps its values
 * across frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CameraAndWidgetTests : SceneTest
{
    [Fact]
    public void OrbitCameraTurnsPansAndZooms()
    {
        Start();
        // Phase 0's viewpoint: distance 40 at pitch 40, so 25.71 above the target and 30.64 behind it.
        Assert.Equal(25.71, Position("Main Camera").y, 2);
        Assert.Equal(-30.64, Position("Main Camera").z, 2);
        // A yaw of 90 swings the camera from behind the target (z -30.64) to its side (x -30.64)
        // at the same horizontal distance.
        Do("axis Mouse X 90", "key Mouse1 down", "frames 1", "key Mouse1 up", "axis Mouse X 0");
        Assert.Equal(90, scene.Find("Main Camera").transform.eulerAngles.y, 2);
        Assert.Equal(-30.64, Position("Main Camera").x, 2);
        Do("axis Mouse Y 3", "key Mouse2 down", "frames 1", "key Mouse2 up", "axis Mouse Y 0");
        Assert.True(Position("CameraTarget").y < 0);
        // A wheel value of 10 in one frame takes the distance from 40 to 30.
        Do("axis Mouse ScrollWheel 10", "frames 1");
        Assert.Equal(30, Get<CameraZoomOrbitPan>("Main Camera").distance);
    }

    [Fact]
    public void IdleCameraTurnsAfterTheWait()
    {
        Start();
        CameraZoomOrbitPan orbit = Get<CameraZoomOrbitPan>("Main Camera");
        // Frames 1 to 491 keep phase 0's angle; by frame 511 the idle turn has raised the yaw and
        // lowered the pitch.
        Do("frames 490");
        Assert.Equal(new Vector2(0, 40), orbit.CameraAngle);
        Do("frames 20");
        Vector2 turned = orbit.CameraAngle;
        Assert.True(turned.x > 0 && turned.y < 40);
        // One middle-button frame counts as input and freezes the angle for at least the next 100
        // frames.
        Do("key Mouse2 down", "frames 1", "key Mouse2 up", "frames 100");
        Assert.Equal(turned, orbit.CameraAngle);
    }

    [Fact]
    public void IdlePitchStopsAt25()
    {
        Start();
        Do("frames 600");
        CameraZoomOrbitPan orbit = Get<CameraZoomOrbitPan>("Main Camera");
        Assert.Equal(25, orbit.CameraAngle.y);
        Assert.True(orbit.CameraAngle.x > 30);
    }

    [Fact]
    public void LabelsFaceTheCameraAndPopupTurnsWithIt()
    {
        Start();
        Do("frames 1");
        // The camera stands at (0, 25.71, -30.64), the label at (0, 10, 0): it looks down at 27.15.
        Vector3 facing = scene.Find("Label_Grue").transform.eulerAngles;
        // atan(15.71 / 30.64), a 15.71 drop over a 30.64 run, is 27.15 degrees.
        Assert.Equal(27.15, facing.x, 2);
        Assert.Equal(0, facing.y, 2);
        Assert.Equal(new Vector3(90, 30, 0), scene.Find("Label_Sol").transform.eulerAngles);
        Get<CameraZoomOrbitPan>("Main Camera").CameraAngleX = 20;
        Do("frames 2", "PopupButton OnMouseDown");
        Assert.True(Active("Popup"));
        // eulerAngles reads back through the rotation, so the expected angles also pass through
        // Quaternion.Euler to share that normalized form.
        Assert.Equal(Quaternion.Euler(new Vector3(-130, 20, -180)).eulerAngles, scene.Find("PopupButton").transform.eulerAngles);
        Do("PopupButton OnMouseDown");
        Assert.False(Active("Popup"));
    }

    [Fact]
    public void WheelZoomsTheImageBetween1And18()
    {
        Start();
        // One frame at 0.25 scales 1 to 1.25. Three more frames would reach 2.0, but the scale
        // stops at 1.8.
        Do("axis Mouse ScrollWheel 0.25", "frames 1");
        Assert.Equal(1.25f, scene.Find("PlanImage").transform.localScale.x);
        Do("frames 3");
        Assert.Equal(1.8f, scene.Find("PlanImage").transform.localScale.z);
        // 1.8 - 1 = 0.8, which is held up at 1 on all three axes.
        Do("axis Mouse ScrollWheel -1", "frames 1");
        Assert.Equal(Vector3.one, scene.Find("PlanImage").transform.localScale);
    }

    [Fact]
    public void ServicesVariantesAndPlans()
    {
        Start();
        Do("Services activation ServiceFlux_2", "VariantesButton varianteOpenChoice Variantes");
        Assert.False(Active("ServiceFlux_1") || Active("ServiceFlux_3"));
        Assert.True(Active("ServiceFlux_2") && Active("Variantes"));
        Do("PlanMenu OpenPlancanvas Plan_RDC", "PlanMenu OpenPlancanvas Plan_R1");
        Assert.True(Active("Plan_RDC") && Active("Plan_R1"));
        Do("PlanMenu ClosePlancanvas", "PlanMenu NextPlanCanvas 1");
        Assert.False(Active("Plan_RDC"));
        Assert.True(Active("Plan_R1") && Active("Plan_R1_Image"));
        Do("PlanMenu OpenCanvasPlanNewf PlanCanvas_2");
        Assert.False(Active("PlanCanvas_1"));
        Assert.True(Active("PlanCanvas_2"));
    }

    [Fact]
    public void PhaseChangeSwapsToTheWorksMaterialAndBack()
    {
        Start();
        // The first call puts on the works material and the second restores Beton.
        Do("PhaseChanger ChangerMateriel Cloison");
        Assert.Same(Mat("Cloison"), Get<MeshRenderer>("Cloison").material);
        Do("PhaseChanger ChangerMateriel Cloison");
        Assert.Same(Mat("Beton"), Get<MeshRenderer>("Cloison").material);
        // Two objects in turn each get their own material back.
        Do("PhaseChanger ChangerMateriel Cloison", "PhaseChanger ChangerMateriel Dem_ARS_1", "PhaseChanger ChangerMateriel Cloison",
            "PhaseChanger ChangerMateriel Dem_ARS_1");
        Assert.Same(Mat("Beton"), Get<MeshRenderer>("Cloison").material);
        Assert.Same(Mat("Dem_ARS_1"), Get<MeshRenderer>("Dem_ARS_1").material);
    }
}
