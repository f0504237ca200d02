namespace CALTATRA.AnimationOrTween
{
    /// <summary>
/// Animation direction -- forward, reverse, or toggle.
/// </summary>

public enum Direction { Reverse = -1, Toggle, Forward, }
}
