/*
 * Ambient occlusion settings: two algorithms and five quality levels, from Lowest at 0 through
 * Ultra at 4.
 */
using UnityEngine;

namespace UnityEngine.Rendering.PostProcessing
{
    public enum AmbientOcclusionMode
    {
        ScalableAmbientObscurance,
        MultiScaleVolumetricObscurance
    }

    public enum AmbientOcclusionQuality
    {
        Lowest,
        Low,
        Medium,
        High,
        Ultra
    }
}
