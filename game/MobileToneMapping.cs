/*
 * Drives tone mapping on a post-effect material in one of two modes. Simple mode sets _Lumen and a
 * keyword; LUT mode bakes a 1024×32 lookup texture and hands it to the material. The LUT is
 * created lazily by Render and baked by executing a command buffer that draws the fullscreen
 * triangle with the baker material. It is destroyed by Disable or by switching to simple mode.
 * Temperature reaches the bake through HDRUtilities.ComputeColorBalance, exposure goes to
 * _PostExposure, and lumen is used only in simple mode.
 */
using UnityEngine;
using UnityEngine.Rendering;

public sealed class MobileToneMapping
{
    private float mTempreture;
    private float mPostExposure;
    private float mLumen;
    private RenderTexture mInterLut;
    /// <summary>
    /// The LUT holds 32 slices of 32×32 laid side by side, so it is 1024 wide and 32 high.
    /// </summary>
    private const int k_Lut2DSize = 32;
    private Material m2DBakerMat;
    private CommandBuffer cmd;
    private bool updatedLut;

    private bool mSimpleMapping;
    /// <summary>
    /// Turning simple mode on frees the LUT; turning it off leaves the LUT null, so the next Render
    /// recreates it.
    /// </summary>
    public bool SimpleMappingEnable
    {
        get { return mSimpleMapping; }
        set
        {
            mSimpleMapping = value;
            if (mSimpleMapping)
            {
                DestroyLut();
            }
        }
    }

    /// <summary>
    /// The baker material is only created here in LUT mode; CreateLut creates it later if the mode
    /// changes.
    /// </summary>
    public MobileToneMapping(bool simpleMapping = false, float tempreture = 0f, float exposure = 1f, float lumen = 0.5f)
    {
        mTempreture = tempreture;
        mPostExposure = exposure;
        mSimpleMapping = simpleMapping;
        mInterLut = null;
        mLumen = lumen;
        cmd = null;
        updatedLut = false;

        if (!simpleMapping)
        {
            var bakeShader = Shader.Find("BRITEREN/BakeLut2D");
            if(bakeShader != null)
                m2DBakerMat = new Material(bakeShader);
        }
    }

    // 绘制过程中渲染
    public void Render(Material mat)
    {
        // COLOR_GRADING_HDR_2D is enabled in both modes, and COLOR_GRADING_SIMPLE then selects the
        // branch.
        mat.EnableKeyword("COLOR_GRADING_HDR_2D");
        if (mSimpleMapping)
        {
            mat.SetFloat("_Lumen", mLumen);
            mat.EnableKeyword("COLOR_GRADING_SIMPLE");
        }
        else
        {
            // UpdateLut runs on every call and clears updatedLut on entry, so the bake executes on
            // every Render while the LUT exists.
            if (mInterLut == null)
            {
                CreateLut();
            }

            //update lut
            UpdateLut();

            RenderTexture lutTexture = mInterLut;

            mat.SetFloat("_PostExposure", mPostExposure);

            mat.DisableKeyword("COLOR_GRADING_SIMPLE");

            mat.SetTexture("_TonemapLut", lutTexture);
            // For the 1024×32 LUT this is (1/1024, 1/32, 31).
            mat.SetVector("_Lut2D_Params", new Vector3(
                1f / lutTexture.width,
                1f / lutTexture.height,
                lutTexture.height - 1f));
        }
    }

    /// <summary>
    /// Stores the new settings before rendering, so this call's bake and material use them.
    /// </summary>
    public void Render(Material mat,float tempreture, float exposure,float lumen)
    {
        mTempreture = tempreture;
        mPostExposure = exposure;
        mLumen = lumen;
        Render(mat);
    }

    /// <summary>
    /// Leaves the material without the tone-mapping keywords; the LUT is freed and rebuilt by the
    /// next LUT-mode Render.
    /// </summary>
    public void Disable(Material postEffectMat)
    {
        if (postEffectMat != null)
        {
            postEffectMat.DisableKeyword("COLOR_GRADING_HDR_2D");

            if (mSimpleMapping)
            {
                postEffectMat.DisableKeyword("COLOR_GRADING_SIMPLE");
            }
        }

        DestroyLut();
    }
    private void CreateLut()
    {
        // Also rebuilds when the texture object exists but IsCreated reports false, freeing the
        // old texture and its command buffer first.
        if (mInterLut == null || !mInterLut.IsCreated())
        {
            // Turns the keyword off globally during the rebuild; Render enables it only on the
            // material.
            Shader.DisableKeyword("COLOR_GRADING_HDR_2D");
            DestroyLut();

            var format = GetLutFormat();

            mInterLut = new RenderTexture(k_Lut2DSize*k_Lut2DSize, k_Lut2DSize, 0, format, RenderTextureReadWrite.Linear)
            {
                name = "ToneMappingLut",
                hideFlags = HideFlags.DontSave,
                filterMode = FilterMode.Bilinear,
                wrapMode = TextureWrapMode.Clamp,
                anisoLevel = 0,
                autoGenerateMips = false,
                useMipMap = false
            };
            mInterLut.Create();

            if (m2DBakerMat == null)
            {
                var bakeShader = Shader.Find("BRITEREN/BakeLut2D");
                if (bakeShader != null)
                    m2DBakerMat = new Material(bakeShader);
            }

            // The command buffer is recorded once here and replayed by UpdateLut.
            cmd = new CommandBuffer();
            cmd.name = "draw lut";
            cmd.SetRenderTarget(mInterLut);
            cmd.DrawMesh(HDRUtilities.fullscreenTriangle, Matrix4x4.identity, m2DBakerMat);
        }
    }
    private bool UpdateLut()
    {
        updatedLut = false;
        if (mInterLut != null && mInterLut.IsCreated() && !updatedLut)
        {
            var colorBalance = HDRUtilities.ComputeColorBalance(mTempreture);
            m2DBakerMat.SetVector("_ColorBalance", colorBalance);
            // For a size of 32 this is (32, 1/2048, 1/64, 32/31 ≈ 1.0323).
            m2DBakerMat.SetVector("_Lut2D_Params", new Vector4(k_Lut2DSize, 1.0f / (64*k_Lut2DSize), 0.5f / (k_Lut2DSize), k_Lut2DSize / (k_Lut2DSize - 1f)));

            Graphics.ExecuteCommandBuffer(cmd);

            updatedLut = true;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Destroy is deferred and only allowed in play mode, so edit mode needs DestroyImmediate.
    /// </summary>
    private void DestroyLut()
    {
        if(cmd != null){
            cmd.Release();
            cmd = null;
        }

        if (mInterLut != null)
        {
            updatedLut = false;
            if (Application.isPlaying)
            {
                Object.Destroy(mInterLut);
            }
            else
            {
                Object.DestroyImmediate(mInterLut);
            }
            mInterLut = null;
        }
    }
    /// <summary>
    /// Prefers half-float, then 10-bit, then 8-bit ARGB32.
    /// </summary>
    private static RenderTextureFormat GetLutFormat()
    {
        var format = RenderTextureFormat.ARGBHalf;
        if (!format.IsSupported())
        {
            format = RenderTextureFormat.ARGB2101010;

            if (!format.IsSupported())
            {
                format = RenderTextureFormat.ARGB32; // Worst case...
            }
        }
        return format;
    }
}
