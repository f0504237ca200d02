using UnityEngine;
using CALTATRA;

/// <summary>
/// Curves of the easing functions for scripts: 0 to 1 over 0 to 1, sampled at 21 points with
/// tangents that follow the function. EasingFunctionType and CALTATRA.EaseType list the same
/// functions in the same order (EaseType starts at linear = 0).
/// </summary>
public static class AnimationCurveUtil
{
    private const int Samples = 20;

    public static AnimationCurve GetAnimationCurve(EasingFunctionType type)
    {
        EaseType ease = (EaseType)((int)type - 1);
        if ((int)type < 1 || ease > EaseType.easeOutInBack)
            ease = EaseType.linear;
        Keyframe[] keys = new Keyframe[Samples + 1];
        const float h = 0.5f / Samples;
        for (int i = 0; i <= Samples; i++)
        {
            float t = (float)i / Samples;
            float a = Mathf.Max(0f, t - h), b = Mathf.Min(1f, t + h);
            float tangent = (UITweener.Ease(ease, b) - UITweener.Ease(ease, a)) / (b - a);
            keys[i] = new Keyframe(t, UITweener.Ease(ease, t), tangent, tangent);
        }
        return new AnimationCurve(keys);
    }
}
