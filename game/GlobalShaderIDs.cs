/*
 * Caches integer IDs for shader property names once, so setters avoid string lookups, and sets
 * three global defaults.
 */
using UnityEngine;

public static class GlobalShaderIDs
{
  /// <summary>
  /// Each ID is keyed by the exact property name, so names such as "threshold" must match the
  /// shader's declaration.
  /// </summary>
  public static readonly int MainTex = Shader.PropertyToID("_MainTex");
  public static readonly int GlowTex = Shader.PropertyToID("_GlowTex");
  public static readonly int GlowIntensity = Shader.PropertyToID("_Intensity");
  public static readonly int GlowThreshold = Shader.PropertyToID("threshold");
  public static readonly int Lumen = Shader.PropertyToID("_Lumen");
  public static readonly int HDRParamsID = Shader.PropertyToID("_HDRParams");
  public static readonly int Fog4BattleFix = Shader.PropertyToID("_Fog4BattleFix");
  public static readonly int Fog4CameraFix = Shader.PropertyToID("_Fog4CameraFix");

  /// <summary>
  /// Sets the HDR and both fog globals to 1; PostEffectRender overrides the HDR value per camera in
  /// OnPreRender and resets it afterwards.
  /// </summary>
  public static void InitShaderVariable()
  {
    Shader.SetGlobalFloat(HDRParamsID, 1f);
    Shader.SetGlobalFloat(Fog4BattleFix, 1f);
    Shader.SetGlobalFloat(Fog4CameraFix, 1f);
  }
}
