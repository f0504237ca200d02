/*
 * Drives the post-processing chain on the main camera, re-recording one command buffer attached at
 * BeforeImageEffects every frame in OnPreRender. Each frame the camera target is copied to a
 * pooled temporary. Components then render from that copy in list order, with the uber composite
 * last. After that, their OnPostRender cleanup runs and the copy is released.
 */
using UnityEngine;
using UnityEngine.Rendering;
using System.Collections.Generic;
public class PostEffectManager : MonoBehaviour
{
    CommandBuffer mCmd;
    Camera mCamera;
    public PostEffectFinalUber uberPass;
    PostEffectRenderContext mRenderContext = null;
    Material buildInBlitMaterial;

    public List<PostEffectComponent> componentList = new List<PostEffectComponent>();
    void Awake()
    {
        // The uber pass is created before Start so the context can be given it and bloom can push
        // settings into it.
        uberPass = new PostEffectFinalUber();
        componentList.Add(uberPass);
        buildInBlitMaterial = new Material(Shader.Find("Hidden/PostEffect/BuildInBlit"));
        mTargetPool = new TargetPool();
    }
    TargetPool mTargetPool;
    // Start is called before the first frame update
    void Start()
    {
        mCamera = Camera.main;
        if (mCamera != null)
        {
            mCmd = new CommandBuffer();
            mCmd.name = "PostEffectManager";
            mCamera.AddCommandBuffer(CameraEvent.BeforeImageEffects, mCmd);
        }
      
        mRenderContext = new PostEffectRenderContext();
        var source = new RenderTargetIdentifier(BuiltinRenderTextureType.CameraTarget);
        mRenderContext.SetupContext(mCmd, source, uberPass);
        for (int i = 0;i < componentList.Count;i ++)
        {
            componentList[i].OnInit();
        }
    }

    private void OnEnable()
    {
        // On the first enable this runs before Start, so the camera is still null and setup is
        // left to Start; on later re-enables it re-attaches the buffer and re-inits the
        // components.
        if (mCamera != null && mCmd != null)
        {
            mCamera.AddCommandBuffer(CameraEvent.BeforeImageEffects, mCmd);
            for (int i = 0; i < componentList.Count; i++)
            {
                componentList[i].OnInit();
            }
        }
    }

    private void OnDisable()
    {
        if (mCamera != null)
        {
            mCamera.RemoveCommandBuffer(CameraEvent.BeforeImageEffects, mCmd);
        }
        for (int i = 0; i < componentList.Count; i++)
        {
            componentList[i].OnDestroy();
        }
    }


    void OnPreRender()
    {
        mCmd.Clear();
        // Rewinding the pool makes each frame reuse the same temporary names instead of creating
        // new ones.
        mTargetPool.Reset();
        BlitDefaultToTemp();
       
        // Components record their draws in list order, and the buffer runs them in that same
        // order. The final composite is kept last so it sees every other component's output.
        if (componentList.Remove(uberPass)) componentList.Add(uberPass);
        for (int i = 0;i < componentList.Count;i ++)
        {
            componentList[i].Render(mRenderContext);
        }
        for (int i = 0; i < componentList.Count; i++)
        {
            componentList[i].OnPostRender(mRenderContext);
        }

        mCmd.ReleaseTemporaryRT(tempRTI);
      
    }

    int tempRTI = -1;
    void BlitDefaultToTemp()
    {
        tempRTI = mTargetPool.Get();
        mCmd.GetTemporaryRT(tempRTI, Screen.width, Screen.height);
        mCmd.Blit(mRenderContext.destion, tempRTI, buildInBlitMaterial, 0);
        // The effects read this copy and draw into the camera target.
        mRenderContext.source = tempRTI;
    }
}
