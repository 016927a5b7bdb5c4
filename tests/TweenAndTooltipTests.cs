/*
 * Plays named UI animations and a tooltip fade in a test scene, then checks positions, sizes,
 * scale, rotation and alpha. Each test calls Start first and drives the scene through Do with
 * command strings, where "frames N" steps N frames before the assertions read state back through
 * scene.Find and Get.
 */
using UnityEngine;
using Xunit;

public class TweenAndTooltipTests : SceneTest
{
    RectTransform Panel
    {
        get { return (RectTransform)scene.Find("Panel").transform; }
    }

    float Alpha(string name)
    {
        return Get<CanvasGroup>(name).alpha;
    }

    [Fact]
    public void AnimationsPlayByNameLoopAndAutomatically()
    {
        Start();
        Assert.Equal(0, Alpha("Panel"));
        // One frame into Slide, the panel sits 384 left of where it rests, and 30 more frames
        // bring it to 0.
        Do("TweenManager AnimateByName Panel::Slide", "frames 1");
        Assert.Equal(-384, Panel.anchoredPosition.x, 2);
        Do("frames 30");
        Assert.Equal(0, Panel.anchoredPosition.x);
        // Looping Nudge reaches +30 after 25 frames and is back at 0 after 50, so each loop goes
        // out and returns.
        Do("TweenManager AnimateByNameWithLoop Panel::Nudge", "frames 25");
        Assert.Equal(30, Panel.anchoredPosition.x, 2);
        Do("frames 25");
        Assert.Equal(0, Panel.anchoredPosition.x, 2);
        // No command here touches Banner, so its scale above 1 shows an animation that started on
        // its own.
        Assert.True(scene.Find("Banner").transform.localScale.x > 1);
        Do("TweenManager Flush", "TweenManager AnimateByName Panel::Fade", "frames 30");
        Assert.Equal(0, Alpha("Panel"));
    }

    [Fact]
    public void EachAnimationTargetMovesWhatItNames()
    {
        Start();
        Do("TweenManager AnimateByName Panel::MoveAbs", "frames 30");
        Assert.Equal(new Vector2(100, 80), Panel.anchoredPosition);
        Do("TweenManager AnimateByName Panel::Nudge", "frames 30");
        // Nudge adds (30, 20) to the position MoveAbs left: (100, 80) + (30, 20) = (130, 100).
        Assert.Equal(new Vector2(130, 100), Panel.anchoredPosition);
        Do("TweenManager AnimateByName Panel::Move", "frames 30");
        Assert.Equal(new Vector2(200, 50), Panel.anchoredPosition);
        Do("TweenManager AnimateByName Panel::Slide", "frames 1");
        Assert.Equal(new Vector2(200 - 384, 50 - 96), Panel.anchoredPosition);
        Do("TweenManager AnimateByName Panel::Fade", "TweenManager AnimateByName Panel::Grow", "TweenManager AnimateByName Panel::Spin", "frames 30");
        Assert.Equal(new Vector2(200, 50), Panel.anchoredPosition);
        Assert.Equal(1, Alpha("Panel"));
        Assert.Equal(new Vector2(500, 350), Panel.sizeDelta);
        Assert.Equal(new Vector3(1.2f, 1.2f, 1), Panel.localScale);
        // Both sides go through eulerAngles because Unity normalises stored rotations, so a raw
        // vector could differ.
        Assert.Equal(Quaternion.Euler(new Vector3(120, 45, 90)).eulerAngles, Panel.eulerAngles);
    }

    [Fact]
    public void UnknownNamesPlayNothing()
    {
        Start();
        // A name with no "::" part is also tried.
        Do("TweenManager AnimateByName Panel::Nothing", "TweenManager AnimateByNameWithLoop Nothing", "frames 30");
        Assert.Equal(new Vector2(0, 0), Panel.anchoredPosition);
        Assert.False(LeanTween.isTweening(scene.Find("Panel")));
    }

    [Fact]
    public void TooltipStartsHiddenFadesInAndOut()
    {
        Start();
        Assert.Equal("Zone de chantier interdite au public", Get<UnityEngine.UI.Text>("TooltipText").text);
        Assert.Equal(0, Alpha("TooltipBox"));
        Do("InfoButton OnPointerEnter", "frames 5");
        // Five frames give 0.5, so the fade-in adds 0.1 per frame.
        Assert.Equal(0.5f, Alpha("TooltipBox"), 3);
        // Leaving part-way fades out from where the fade-in stands.
        Do("InfoButton OnPointerExit", "frames 1");
        Assert.Equal(0.4f, Alpha("TooltipBox"), 3);
        // Six frames are more than the four needed from 0.4, and alpha must rest at exactly 0.
        Do("frames 6");
        Assert.Equal(0, Alpha("TooltipBox"));
    }

    [Fact]
    public void NoTooltipFadeInWhileAButtonIsHeld()
    {
        Start();
        // Holding either Mouse1 or Mouse0 while the pointer enters keeps the tooltip hidden.
        Do("key Mouse1 down", "InfoButton OnPointerEnter", "frames 10");
        Assert.Equal(0, Alpha("TooltipBox"));
        Do("key Mouse1 up", "key Mouse0 down", "InfoButton OnPointerEnter", "frames 10");
        Assert.Equal(0, Alpha("TooltipBox"));
    }
}
