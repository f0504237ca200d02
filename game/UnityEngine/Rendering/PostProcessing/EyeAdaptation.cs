/*
 * Two eye adaptation modes; Progressive is 0 and therefore the default.
 */
namespace UnityEngine.Rendering.PostProcessing
{
    public enum EyeAdaptation
    {
        Progressive,
        Fixed
    }
}
