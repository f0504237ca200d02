/*
 * Wraps the ambient occlusion mode and quality enums as serializable, overridable post-processing
 * parameters.
 */
using System;

namespace UnityEngine.Rendering.PostProcessing
{
    [Serializable]
    public sealed class AmbientOcclusionModeParameter : ParameterOverride<AmbientOcclusionMode> {}

    [Serializable]
    public sealed class AmbientOcclusionQualityParameter : ParameterOverride<AmbientOcclusionQuality> {}
}
