/*
 * Bloom: each frame it extracts bright areas from the context source into a reduced-size _GlowTex
 * and blurs them with two ping-pong passes. It then switches on the glow keyword and intensity on
 * the shared uber pass, which composites later in the same buffer. _GlowTex stays allocated until
 * OnPostRender so the uber draw can still sample it.
 */
using UnityEngine;
public class PostEffectBloom : PostEffectComponent
{
    Material bloomMaterial;
    int rtScale = 2;
    int width;
    int height;
    MaterialPropertyBlock property;

    public float glowIntensity = 0.0f;
    public override void OnInit()
    {
        bloomMaterial = new Material(Shader.Find("GOE/PostEffectBlurShader"));
        // Integer division by rtScale, so 1920x1080 gives 960x540; the size is only taken when
        // OnInit runs.
        width = Screen.width / rtScale;
        height = Screen.height / rtScale;
        property = new MaterialPropertyBlock();
        property.SetFloat(ShaderIDs.GlowThreshold, 1.0f);
        property.SetFloat(ShaderIDs.GlowIntensity, 1.0f);
    }
    public override void OnDestroy()
    {
    }
    public override void OnPreRender()
    {
    }
    public override void Render(PostEffectRenderContext context)
    {
        CommandBufferTool.BeginSample(context.cmd, "Bloom");

        int glowRt2 = ShaderIDs.GlowTex + 1;
        context.cmd.GetTemporaryRT(ShaderIDs.GlowTex, width, height);
        context.cmd.GetTemporaryRT(glowRt2, width, height);
        //阀值
        CommandBufferTool.BlitFullscreenTriangle(context.cmd, context.source, ShaderIDs.GlowTex, bloomMaterial, 0, property);
        //模模糊
        CommandBufferTool.BlitFullscreenTriangle(context.cmd, ShaderIDs.GlowTex, glowRt2, bloomMaterial, 1, null);
        // The second blur pass reads the first result and writes back into _GlowTex, so the
        // finished glow ends up where the uber shader samples it.
        CommandBufferTool.BlitFullscreenTriangle(context.cmd, glowRt2, ShaderIDs.GlowTex, bloomMaterial, 1, null);

        context.cmd.ReleaseTemporaryRT(glowRt2);
        context.uberPass.EnableKeyWord("_GLOWENABLED");
        context.uberPass.property.SetFloat(ShaderIDs.GlowIntensity, glowIntensity);
        CommandBufferTool.EndSample(context.cmd, "Bloom");

    }
    public override void OnPostRender(PostEffectRenderContext context)
    {
        context.cmd.ReleaseTemporaryRT(ShaderIDs.GlowTex);
    }  
}
