namespace CALTATRA.AnimationOrTween
{
    /// <summary>
/// Options offered are self-explanatory.
/// </summary>

public enum EnableCondition
{
    /// <summary>
    /// DoNothing is zero and therefore the default for unset fields.
    /// </summary>
    DoNothing,
    EnableThenPlay,
}
}
