/*
 * Four monitor kinds, from LightMeter at 0 to Vectorscope at 3.
 */
namespace UnityEngine.Rendering.PostProcessing
{
    public enum MonitorType
    {
        LightMeter,
        Histogram,
        Waveform,
        Vectorscope
    }
}
