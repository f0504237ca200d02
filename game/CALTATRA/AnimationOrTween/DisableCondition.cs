namespace CALTATRA.AnimationOrTween
{
    /// <summary>
/// Options offered are self-explanatory.
/// </summary>

public enum DisableCondition
{
    /// <summary>
    /// Signs follow Direction: -1 pairs with Reverse, 1 with Forward.
    /// </summary>
    DisableAfterReverse = -1,
    DoNotDisable,
    DisableAfterForward,
}
}
