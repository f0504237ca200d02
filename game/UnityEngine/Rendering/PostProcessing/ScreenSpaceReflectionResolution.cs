/*
 * Screen-space reflection resolutions, from Downsampled at 0 up to Supersampled at 2.
 */
using UnityEngine;

namespace UnityEngine.Rendering.PostProcessing
{
    public enum ScreenSpaceReflectionResolution
    {
        Downsampled,
        FullSize,
        Supersampled
    }
}
