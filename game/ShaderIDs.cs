/*
 * Property IDs looked up once. The glow constants map to the shader names "_Intensity" and
 * "threshold", which the shaders must use.
 */
using UnityEngine;

static class ShaderIDs
{
    public static readonly int MainTex = Shader.PropertyToID("_MainTex");
    public static readonly int GlowTex = Shader.PropertyToID("_GlowTex");
    public static readonly int GlowIntensity = Shader.PropertyToID("_Intensity");
    public static readonly int GlowThreshold = Shader.PropertyToID("threshold");
    public static readonly int Lumen = Shader.PropertyToID("_Lumen");

}
