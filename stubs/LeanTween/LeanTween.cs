// Stand-in for the LeanTween asset (not LeanTween itself), written from the scripts' calls. Each
// frame step of the engine stand-in moves every tween on: after its delay, from + (to - from) *
// ease(elapsed / time); "once" ends on its end value, "pingPong" goes back and forth until cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Only these six values exist here. LeanTween's own LeanTweenType defines many more easings and
/// loop types.
/// </summary>
public enum LeanTweenType
{
    linear,
    once,
    pingPong,
    easeInOutExpo,
    easeOutCirc,
    easeOutBounce
}

public class LTDescr
{
    internal GameObject target;
    internal float time;
    internal float delay;
    internal float elapsed;
    internal LeanTweenType ease = LeanTweenType.linear;
    internal LeanTweenType loopType = LeanTweenType.once;
    internal object updateParam;
    internal Func<Vector3> readFrom;
    internal Vector3 from;
    internal Vector3 to;
    internal Action<Vector3, object> apply;

    public LTDescr setEase(LeanTweenType easeType)
    {
        ease = easeType;
        return this;
    }

    public LTDescr setDelay(float seconds)
    {
        delay = seconds;
        return this;
    }

    public LTDescr setOnUpdateParam(object param)
    {
        updateParam = param;
        return this;
    }

    public LTDescr setLoopType(LeanTweenType type)
    {
        loopType = type;
        return this;
    }
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, time, () => gameObject.transform.localPosition, to, (v, p) => gameObject.transform.localPosition = v);
    }

    public static LTDescr scaleX(GameObject gameObject, float to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () => t.localScale, new Vector3(to, 0, 0), (v, p) => t.localScale = new Vector3(v.x, t.localScale.y, t.localScale.z));
    }

    public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
    {
        return Add(gameObject, time, () => new Vector3(from, 0, 0), new Vector3(to, 0, 0), (v, p) => callOnUpdate(v.x));
    }

    public static LTDescr value(GameObject gameObject, Action<float, object> callOnUpdate, float from, float to, float time)
    {
        return Add(gameObject, time, () => new Vector3(from, 0, 0), new Vector3(to, 0, 0), (v, p) => callOnUpdate(v.x, p));
    }

    public static void cancel(GameObject gameObject)
    {
        tweens.RemoveAll(d => d.target == gameObject);
    }

    public static bool isTweening(GameObject gameObject)
    {
        return tweens.Any(d => d.target == gameObject);
    }

    /// <summary>Nothing here pauses a tween, so there is nothing to resume.</summary>
    public static void resume(GameObject gameObject)
    {
    }

    static LTDescr Add(GameObject target, float time, Func<Vector3> readFrom, Vector3 to, Action<Vector3, object> apply)
    {
        LTDescr d = new LTDescr { target = target, time = time, readFrom = readFrom, to = to, apply = apply };
        tweens.Add(d);
        return d;
    }

    internal static void Reset()
    {
        tweens.Clear();
    }

    internal static void Step(float deltaTime)
    {
        foreach (LTDescr d in tweens.ToList())
        {
            if (!tweens.Contains(d))
            {
                continue;
            }
            d.elapsed += deltaTime;
            if (d.elapsed < d.delay)
            {
                continue;
            }
            if (d.readFrom != null)
            {
                d.from = d.readFrom();
                d.readFrom = null;
            }
            float ratio = d.time > 0 ? (d.elapsed - d.delay) / d.time : 1;
            if (d.loopType == LeanTweenType.pingPong)
            {
                ratio %= 2;
                ratio = ratio > 1 ? 2 - ratio : ratio;
            }
            else if (ratio >= 1)
            {
                ratio = 1;
                tweens.Remove(d);
            }
            d.apply(d.from + (d.to - d.from) * Ease(d.ease, ratio), d.updateParam);
        }
    }

    static float Ease(LeanTweenType type, float t)
    {
        switch (type)
        {
            case LeanTweenType.easeInOutExpo:
                if (t <= 0 || t >= 1)
                {
                    return t <= 0 ? 0 : 1;
                }
                return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, -20 * t + 10)) / 2;
            case LeanTweenType.easeOutCirc:
                return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
            case LeanTweenType.easeOutBounce:
                if (t < 1 / 2.75f)
                {
                    return 7.5625f * t * t;
                }
                if (t < 2 / 2.75f)
                {
                    t -= 1.5f / 2.75f;
                    return 7.5625f * t * t + 0.75f;
                }
                if (t < 2.5f / 2.75f)
                {
                    t -= 2.25f / 2.75f;
                    return 7.5625f * t * t + 0.9375f;
                }
                t -= 2.625f / 2.75f;
                return 7.5625f * t * t + 0.984375f;
            default:
                return t;
        }
    }
}
