/// <summary>
/// How GRLightCamera builds its quarter-size buffer: Fast uses the depth texture (pass 1), Close
/// works without one (pass 2).
/// </summary>
public enum GodRayQuality
{
    Fast,
    Close,
}
