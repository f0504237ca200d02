/*
 * Final composite: draws the context source straight into the context destination through the uber
 * material. Other components, such as bloom, write their values into its property block before
 * this pass is recorded.
 */
using UnityEngine;
public class PostEffectFinalUber : PostEffectComponent
{
    public Material uberMaterial;
    public MaterialPropertyBlock property;
   
    public override void OnInit()
    {
        uberMaterial = new Material(Shader.Find("GOE/PostEffectUber"));
        property = new MaterialPropertyBlock();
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
        CommandBufferTool.BeginSample(context.cmd, "Uber");
       
        CommandBufferTool.BlitFullscreenTriangle(context.cmd, context.source, context.destion, uberMaterial,0,property);
      
        CommandBufferTool.EndSample(context.cmd, "Uber");
    }
    public override void OnPostRender(PostEffectRenderContext contex)
    {

    }

    public void EnableKeyWord(string keyword)
    {
        // This changes the material at once rather than recording a command, so the keyword stays
        // on for later frames until something turns it off.
        uberMaterial.EnableKeyword(keyword);
    }

    public void SetBloomIntensity(float intensity)
    {
        property.SetFloat(ShaderIDs.GlowIntensity, intensity);
    }

}
