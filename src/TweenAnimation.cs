/*
 * Drives tweened changes to the RectTransform and CanvasGroup of its own GameObject from a
 * serialized list of TweenAnimInstance settings. Start caches the object, its anchored position
 * and its Euler angles, then may run Animate at once. Animate turns each instance into a start and
 * end value and hands them to a LeanTween value tween. Where the target calls for it, those values
 * are taken relative to the cached position or the current size. On every step of a tween,
 * updateValueOnCallback gets the instance back as a parameter and writes the value to the property
 * chosen by its AnimationTarget. TweenManager registers these components under "objectName::Name"
 * and calls Animate on them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tween animation. This component should be attached to a Tween Animation Object
/// </summary>
public class TweenAnimation : MonoBehaviour
{
    /// <summary>
    /// TweenManager joins this with the GameObject name as "objectName::name" for its lookup, and
    /// it skips components whose name is null or empty.
    /// </summary>
    [SerializeField]
    string name;
    [SerializeField]
    bool playAutomatically;
    /// <summary>
    /// Passed to Animate only when playing automatically; true gives every tween the pingPong loop
    /// type.
    /// </summary>
    [SerializeField]
    bool loop;
    public string Name { get { return name; } }


    /// <summary>
    /// List of animations to play
    /// </summary>
    [SerializeField]
    List<TweenAnimInstance> animationList = new List<TweenAnimInstance>();

    /// <summary>
    /// Assigned in Start and used by both Animate and the update callback, so Animate needs Start
    /// to have run first.
    /// </summary>
    GameObject thisUIObj;
    /// <summary>
    /// The anchored position at the last Animate call, or at Start; relative X and Y targets
    /// measure from it.
    /// </summary>
    float posX;
    float posY;
    /// <summary>
    /// Read once in Start and then changed one axis at a time by the rotation tweens; Animate does
    /// not refresh it.
    /// </summary>
    Vector3 angles;

    private void Start()
    {
        //get self reference
        thisUIObj = gameObject;
        //store initial values
        posX = thisUIObj.GetComponent<RectTransform>().anchoredPosition.x;
        posY = thisUIObj.GetComponent<RectTransform>().anchoredPosition.y;
        angles = thisUIObj.GetComponent<RectTransform>().eulerAngles;

        // play automatically
        if (playAutomatically)
        {
            Animate(loop);
        }

        // When the object has a CanvasGroup and any instance fades alpha, the group is set fully
        // transparent; one match is enough, so the loop breaks after the first.
        if (GetComponent<CanvasGroup>())
        {
            foreach (TweenAnimInstance animInstance in animationList)
            {
                if (animInstance.AnimationTarget == AnimationTarget.SpriteAlphaFromTo)
                {
                    GetComponent<CanvasGroup>().alpha = 0;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Animate the animation list of this object.
    /// </summary>
    /// <param name="isLoop">Whether the animations loop.</param>
    public void Animate(bool isLoop)
    {

        //store initial values
        posX = thisUIObj.GetComponent<RectTransform>().anchoredPosition.x;
        // Re-read on every call, so relative targets start from where the object sits now, not
        // where it was at Start.
        posY = thisUIObj.GetComponent<RectTransform>().anchoredPosition.y;

        //apply animation changes
        LeanTweenType lType = LeanTweenType.linear;
        // The loop type chosen here applies to every tween created in this call: pingPong makes
        // them go back and forth, while once plays each a single time.
        if (isLoop)
        {
            lType = LeanTweenType.pingPong;
        }
        else
        {
            lType = LeanTweenType.once;
        }
        // These are shared across iterations and reassigned by the switch, which has a case for
        // every AnimationTarget value.
        float from = 0;
        float to = 0;
        foreach (TweenAnimInstance animInstance in animationList)
        {
            // WaitTime is counted in seconds since the app started. Instances whose WaitTime has
            // not yet passed are skipped in this call, and this call does not start them later.
            if (Time.realtimeSinceStartup > animInstance.WaitTime)
            {
                switch (animInstance.AnimationTarget)
                {
                    // The X and Y cases mirror each other. With posX 100: FromPositionX with
                    // StartingValue -50 tweens 50 to 100, PositionXTo with EndValue 30 tweens 100
                    // to 30, ToPositionXRel with EndValue 30 tweens 100 to 130, and PositionXToAbs
                    // uses both values as given.
                    case AnimationTarget.FromPositionX:
                        from = posX + animInstance.StartingValue;
                        to = posX;
                        break;
                    case AnimationTarget.PositionXTo:
                        from = posX;
                        to = animInstance.EndValue;
                        break;
                    case AnimationTarget.PositionXToAbs:
                        from = animInstance.StartingValue;
                        to = animInstance.EndValue;
                        break;
                    case AnimationTarget.ToPositionXRel:
                        from = posX;
                        to = posX + animInstance.EndValue;
                        break;
                    case AnimationTarget.FromPositionY:
                        from = posY + animInstance.StartingValue;
                        to = posY;
                        break;
                    case AnimationTarget.PositionYTo:
                        from = posY;
                        to = animInstance.EndValue;
                        break;
                    case AnimationTarget.PositionYToAbs:
                        from = animInstance.StartingValue;
                        to = animInstance.EndValue;
                        break;
                    case AnimationTarget.ToPositionYRel:
                        from = posY;
                        to = posY + animInstance.EndValue;
                        break;
                    case AnimationTarget.SpriteAlphaFromTo:
                        from = animInstance.StartingValue;
                        to = animInstance.EndValue;
                        break;
                    // Size targets add EndValue to the current rect size; for example, height 40
                    // with EndValue 20 tweens from 40 to 60.
                    case AnimationTarget.ToHeight:
                        from = thisUIObj.GetComponent<RectTransform>().rect.height;
                        to = thisUIObj.GetComponent<RectTransform>().rect.height + animInstance.EndValue;
                        break;
                    case AnimationTarget.ToWidth:
                        from = thisUIObj.GetComponent<RectTransform>().rect.width;
                        to = thisUIObj.GetComponent<RectTransform>().rect.width + animInstance.EndValue;
                        break;
                    // Scale and rotation use StartingValue and EndValue as absolute values.
                    case AnimationTarget.ToScale:
                        from = animInstance.StartingValue;
                        to = animInstance.EndValue;
                        break;
                    case AnimationTarget.RotateX:
                    case AnimationTarget.RotateY:
                    case AnimationTarget.RotateZ:
                        //apply start and end angles
                        from = animInstance.StartingValue;
                        to = animInstance.EndValue;
                        break;
                }
                // Speed is passed as the tween's time. The instance rides along as the update
                // parameter so that the shared callback knows which property to write.
                LeanTween.value(gameObject, updateValueOnCallback, from, to, animInstance.Speed)
                        .setEase(animInstance.TweenType)
                        .setDelay(animInstance.Delay)
                        .setOnUpdateParam(animInstance)
                        .setLoopType(lType);


            }
        }
        // Resumes any paused tweens on this object, including the ones just created.
        LeanTween.resume(gameObject);
    }



    /// <summary>
    /// LeanTween calls this on each step of every tween started by Animate. Each case writes only
    /// its own property or axis, so several tweens on one object can run together.
    /// </summary>
    private void updateValueOnCallback(float val, object updateParam)
    {
        TweenAnimInstance animInstance = updateParam as TweenAnimInstance;
        switch (animInstance.AnimationTarget)
        {
            case AnimationTarget.FromPositionX:
            case AnimationTarget.PositionXTo:
            case AnimationTarget.PositionXToAbs:
            case AnimationTarget.ToPositionXRel:
                // Keeps the current Y, so an X tween and a Y tween can run side by side.
                thisUIObj.GetComponent<RectTransform>().anchoredPosition = new Vector2(val, thisUIObj.GetComponent<RectTransform>().anchoredPosition.y);
                break;
            case AnimationTarget.FromPositionY:
            case AnimationTarget.PositionYTo:
            case AnimationTarget.PositionYToAbs:
            case AnimationTarget.ToPositionYRel:
                thisUIObj.GetComponent<RectTransform>().anchoredPosition = new Vector2(thisUIObj.GetComponent<RectTransform>().anchoredPosition.x, val);
                break;
            case AnimationTarget.SpriteAlphaFromTo:
                // Alpha tweens need a CanvasGroup on the object.
                thisUIObj.GetComponent<CanvasGroup>().alpha = val;
                break;
            case AnimationTarget.ToHeight:
                thisUIObj.GetComponent<RectTransform>().sizeDelta = new Vector2(thisUIObj.GetComponent<RectTransform>().sizeDelta.x,
                        val);
                break;
            case AnimationTarget.ToWidth:
                thisUIObj.GetComponent<RectTransform>().sizeDelta = new Vector2(val, thisUIObj.GetComponent<RectTransform>().sizeDelta.y);
                break;
            case AnimationTarget.ToScale:
                // Scales x and y by the same value and keeps z at 1.
                thisUIObj.GetComponent<RectTransform>().localScale = new Vector3(val, val, 1f);
                break;
            case AnimationTarget.RotateX:
                // The other two angles are the ones last written, not read back from the rotation,
                // which past 90 degrees of x reads back as other, equivalent angles.
                angles.x = val;
                thisUIObj.GetComponent<RectTransform>().rotation = Quaternion.Euler(angles);
                break;
            case AnimationTarget.RotateY:
                angles.y = val;
                thisUIObj.GetComponent<RectTransform>().rotation = Quaternion.Euler(angles);
                break;
            case AnimationTarget.RotateZ:
                angles.z = val;
                thisUIObj.GetComponent<RectTransform>().rotation = Quaternion.Euler(angles);
                break;
        }
    }

}

/// <summary>
/// Editable settings for one tween; TweenAnimation reads them through the read-only properties.
/// </summary>
[Serializable]
public class TweenAnimInstance
{
    [SerializeField]
    float speed;
    [SerializeField]
    float delay;
    [SerializeField]
    float startingValue;
    [SerializeField]
    float endValue;
    [SerializeField]
    AnimationTarget animationTarget;
    [SerializeField]
    LeanTweenType tweenType;
    /// <summary>
    /// Animate compares this with Time.realtimeSinceStartup; an instance is not started by a call
    /// made before that many seconds have passed since startup.
    /// </summary>
    [SerializeField]
    float waitTime;
    public float Speed { get { return speed; } }
    public float Delay { get { return delay; } }
    public float StartingValue { get { return startingValue; } }
    public float EndValue { get { return endValue; } }
    public AnimationTarget AnimationTarget { get { return animationTarget; } }
    public LeanTweenType TweenType { get { return tweenType; } }
    public float WaitTime { get { return waitTime; } }
}
