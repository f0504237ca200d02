/*
 * Debug overlay and colour-blindness options; the _ member holds value 6, so AmbientOcclusion
 * through DepthOfField stay at 7 to 10.
 */
namespace UnityEngine.Rendering.PostProcessing
{
    public enum DebugOverlay
    {
        None,
        Depth,
        Normals,
        MotionVectors,
        NANTracker,
        ColorBlindnessSimulation,
        _,
        AmbientOcclusion,
        BloomBuffer,
        BloomThreshold,
        DepthOfField
    }

    public enum ColorBlindnessType
    {
        Deuteranopia,
        Protanopia,
        Tritanopia
    }
}
