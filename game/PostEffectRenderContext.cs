/*
 * Per-frame state shared by every component. Both targets start as the same identifier, and the
 * manager replaces source each frame.
 */
using UnityEngine;
using UnityEngine.Rendering;
public class PostEffectRenderContext
{
   public RenderTargetIdentifier source;
   public RenderTargetIdentifier destion;
   public CommandBuffer cmd;
   public PostEffectFinalUber uberPass;
    public void SetupContext(CommandBuffer _cmd,RenderTargetIdentifier _source, PostEffectFinalUber _uberPass)
    {
        source = destion =  _source;
        cmd = _cmd;
        uberPass = _uberPass;
    }
}
