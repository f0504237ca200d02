/*
 * Fallback texture choices for parameters; None, at 0, is the default.
 */
namespace UnityEngine.Rendering.PostProcessing
{
    public enum TextureParameterDefault
    {
        None,
        Black,
        White,
        Transparent,
        Lut2D
    }
}
