/// <summary>
/// Selects the first or second light-face draw list and render target.
/// </summary>
public enum LightFaceRenderTextureType
{
  First,
  Second,
}
