/*
 * Four kernel sizes, ordered smallest to largest, with Small at 0.
 */
namespace UnityEngine.Rendering.PostProcessing
{
    public enum KernelSize
    {
        Small,
        Medium,
        Large,
        VeryLarge
    }
}
