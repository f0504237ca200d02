/*
 * Two vignette modes; Classic, at 0, is the default value.
 */
using UnityEngine;

namespace UnityEngine.Rendering.PostProcessing
{
    public enum VignetteMode
    {
        Classic,
        Masked
    }
}
