namespace UnityEngine.Rendering.PostProcessing
{
}
