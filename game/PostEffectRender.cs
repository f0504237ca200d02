/*
 * On mobile, redirects the main camera into shared static colour and depth render textures.
 * OnRenderImage then passes the colour texture to mConst.OnRenderImage, or blits it when mConst is
 * missing, and discards both textures' contents. SetResolution must run first: it detects Mali
 * GPUs and creates the textures, after which OnEnable or Start points the camera at them. On Mali,
 * a command buffer after forward opaque copies depth into a half-size texture bound as the global
 * _CameraDepthTexture; elsewhere the full depth texture is bound. On other platforms, source goes
 * straight to mConst or the destination.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Rendering;

[ExecuteInEditMode]
[Obfuscation(Exclude = true)]
public class PostEffectRender : MonoBehaviour {
    public Const mConst;

    /// <summary>
    /// Static, so every instance shares one set of textures and the size recorded in mWidth and
    /// mHeight.
    /// </summary>
    public static RenderTexture colorTexture;

    public static RenderTexture depthTexture;

    public static RenderTexture depthCopyTexture;
    private static int mWidth;
    private static int mHeight;
    /// <summary>
    /// Set when the textures exist and targeting is done; OnRenderImage reads colorTexture only
    /// while this is true.
    /// </summary>
    private static bool _enable;

    private bool isMaliGPU;
    private CommandBuffer cbForMali;
    private Material copyDepthMaterial;

    /// <summary>
    /// Value of the global _HDRParams while this camera renders; it is reset to 1 when the image
    /// effect finishes.
    /// </summary>
    public int HDRParams = 2;

    private void Awake()
    {
        copyDepthMaterial = new Material(Shader.Find("BRITEREN/PostEffectCopyDepth"));
    }

    void Start()
    {
        if (!Const.IsMobilePlatform())
        {
            return;
        }

        if(_enable && mConst != null)
        {
            SetTargetBuffer();
            mConst.CheckPostEffectRender();
        }
    }

    public void OnPreRender()
    {
      Shader.SetGlobalFloat(GlobalShaderIDs.HDRParamsID, HDRParams);
    }

    // Called by camera to apply image effects
    [ImageEffectAllowedInSceneView]
    public void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
      if (!Const.IsMobilePlatform())
      {
          if (mConst == null)
          {
              Graphics.Blit(source, destination);
          }
          else
          {
              mConst.OnRenderImage(source, destination);
          }
      }
      else
      {
          // The camera renders into colorTexture through SetTargetBuffers, so source is not used
          // on this path.
          if(_enable)
          {
              if(mConst == null)
              {
                  Graphics.Blit(colorTexture, destination);
              }else{
                  mConst.OnRenderImage(colorTexture, destination);
              }
              // DiscardContents tells the GPU the contents need not be kept, sparing a store of
              // both textures after the frame.
              colorTexture.DiscardContents();
              depthTexture.DiscardContents();
          }else{
              Graphics.Blit(source, destination);
          }
      }
      if (isMaliGPU)
      {
        depthCopyTexture.DiscardContents();
      }
      // Restores the default, so cameras without this component see 1.
      Shader.SetGlobalFloat(GlobalShaderIDs.HDRParamsID, 1f);
    }

    /// <summary>
    /// Setting targetTexture back to null makes the camera render to the screen again.
    /// </summary>
    void OnDisable()
    {
        if(mConst != null)
        {
            mConst.MainCamera.targetTexture = null;
        }

      if (cbForMali != null)
      {
        mConst.MainCamera.RemoveCommandBuffer(CameraEvent.AfterForwardOpaque, cbForMali);
        cbForMali.Release();
        cbForMali = null;
      }
    }
    void OnEnable()
    {
        if (!Const.IsMobilePlatform())
        {
            return;
        }

        // _enable follows whether the textures exist, so enabling before SetResolution leaves the
        // mobile path blitting source.
        if(mConst != null && colorTexture != null)
        {
            SetTargetBuffer();
            mConst.CheckPostEffectRender();
            _enable = true;
        }else{
            _enable = false;
        }
    }

    /// <summary>
    /// Any previous Mali buffer is removed and released first, so only one depth copy runs per
    /// frame.
    /// </summary>
    void SetTargetBuffer()
    {
        mConst.MainCamera.SetTargetBuffers(colorTexture.colorBuffer, depthTexture.depthBuffer);
        if (isMaliGPU)
        {

            if (cbForMali != null)
            {
                mConst.MainCamera.RemoveCommandBuffer(CameraEvent.AfterForwardOpaque, cbForMali);
                cbForMali.Release();
                cbForMali = null;
            }
            cbForMali = new CommandBuffer();
            cbForMali.name = ("BlitDepth");
            cbForMali.Blit(depthTexture, depthCopyTexture, copyDepthMaterial);
            mConst.MainCamera.AddCommandBuffer(CameraEvent.AfterForwardOpaque, cbForMali);
        }
    }

    void CreateRenderTexture(int width, int height)
    {
        colorTexture =
          new RenderTexture(width, height, 0, RenderTextureFormat.ARGB32);
        colorTexture.name = "Color";
        depthTexture = new RenderTexture(width, height, 24, RenderTextureFormat.Depth, RenderTextureReadWrite.Linear);
        depthTexture.filterMode = FilterMode.Point;
        depthTexture.name = ("Depth");
        if (isMaliGPU)
        {
          if (depthCopyTexture != null)
          {
            DestroyImmediate(depthCopyTexture);
          }
          var format = RenderTextureFormat.Depth;
          // Half size by integer division: 1920×1080 gives 960×540, and 1081 rows give 540.
          depthCopyTexture = new RenderTexture(width / 2, height / 2, 24, format, RenderTextureReadWrite.Linear);
          depthCopyTexture.name = ("DepthCopy");
          Shader.SetGlobalTexture("_CameraDepthTexture", depthCopyTexture);
        }
        else
        {
          Shader.SetGlobalTexture("_CameraDepthTexture", depthTexture);
        }
        Shader.SetGlobalTexture("_ColorTexture", colorTexture);
        _enable = true;
    }

    /// <summary>
    /// Runs the Mali check on every platform but does nothing else off mobile. Textures are remade
    /// only when the size changes; the static size starts at 0, so the first call with a nonzero
    /// size always creates them.
    /// </summary>
    public void SetResolution(int width, int height, bool isFullScreen)
    {
        IsMaliGPU();
        if (!Const.IsMobilePlatform())
        {
            return;
        }

        if (mWidth != width || mHeight != height)
        {
            mWidth = width;
            mHeight = height;

            RenderTexture tempColor = colorTexture;
            RenderTexture tempDepth = depthTexture;

            // New textures are created and targeted before the old ones are destroyed, so the
            // camera never targets a destroyed texture.
            CreateRenderTexture(width, height);

            SetTargetBuffer();

            if(tempColor != null)
            {
                DestroyImmediate(tempColor);
            }

            if(tempDepth != null)
            {
                DestroyImmediate(tempDepth);
            }
        }
    }

    /// <summary>
    /// Mali detection is a substring match on the device name.
    /// </summary>
    public void IsMaliGPU()
    {
      isMaliGPU = false;
      if (SystemInfo.graphicsDeviceName.Contains("Mali"))
      {
        isMaliGPU = true;
        return;
      }
      isMaliGPU = false;
    }
}
