/*
 * Three points at which post-processing can run; BeforeTransparent is 0 and the default.
 */
namespace UnityEngine.Rendering.PostProcessing
{
    public enum PostProcessEvent
    {
        BeforeTransparent,
        BeforeStack,
        AfterStack
    }
}
