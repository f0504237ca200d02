/*
 * Static helpers that record full-screen draws into a command buffer. A single triangle mesh,
 * built on first use and cached, stands in for a quad. BlitFullscreenTriangle binds the source as
 * the global _MainTex, switches the render target and draws that triangle. The sample helpers add
 * profiler markers only in debug builds.
 */
using UnityEngine;
using UnityEngine.Rendering;
using System.Collections.Generic;
public class CommandBufferTool
{
    public static Mesh fullscreenTriangle
    {
        get
        {
            if (s_FullscreenTriangle != null)
                return s_FullscreenTriangle;

            s_FullscreenTriangle = new Mesh { name = "Fullscreen Triangle" };
            // The corners (-1,-1), (-1,3) and (3,-1) put the right angle at the bottom-left in
            // clip space, so the triangle covers the whole -1..1 screen square and the overflow is
            // clipped.
            s_FullscreenTriangle.SetVertices(new List<Vector3>
            {
                new Vector3( -1f, -1f, 0f ),
                new Vector3( -1f,  3f, 0f ),
                new Vector3(  3f, -1f, 0f )
            });
            s_FullscreenTriangle.SetIndices(new[] { 0, 1, 2 }, MeshTopology.Triangles, 0, false);
            s_FullscreenTriangle.UploadMeshData(false);
            return s_FullscreenTriangle;
        }
    }
    public static void BeginSample(CommandBuffer cmd, string name)
    {
        if (Debug.isDebugBuild)
        {
            cmd.BeginSample(name);
        }
    }
    public static void EndSample(CommandBuffer cmd, string name)
    {
        if (Debug.isDebugBuild)
        {
            cmd.EndSample(name);
        }
    }
    public static void BlitFullscreenTriangle(CommandBuffer cmd, RenderTargetIdentifier source, RenderTargetIdentifier destination, Material material, int pass, MaterialPropertyBlock property)
    {
        cmd.SetGlobalTexture(ShaderIDs.MainTex, source);
        cmd.SetRenderTarget(destination);
        cmd.DrawMesh(fullscreenTriangle, Matrix4x4.identity, material, 0, pass, property);
    }
    static Mesh s_FullscreenTriangle;
}
