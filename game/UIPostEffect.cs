/*
 * In Start, builds a blur material and a UI uber material and caches the shader property IDs for
 * the glow texture, threshold, intensity, lumen and post exposure. Each ID field holds -1 until
 * Start has run.
 */
using UnityEngine;
public class UIPostEffect : MonoBehaviour
{
    Material mBloomMaterial;
    Material mUberMaterial;
    RenderTexture temp1;
    RenderTexture temp2;

    public int HDRParams = 2;

    public int mRTScale = 2;
    int mWidth = -1;
    int mHeight = -1;

    int bloomTextureID = -1;
    int bloomThresholdID = -1;
    int blommIntensityID = -1;
    int lumenID = -1;
    int postExposureID = -1;

    // Start is called before the first frame update
    void Start()
    {
        mBloomMaterial = new Material(Shader.Find("GOE/PostEffectBlurShader"));
        mUberMaterial = new Material(Shader.Find("GOE/PostEffectUberUI"));

        bloomThresholdID = Shader.PropertyToID("threshold");
        bloomTextureID = Shader.PropertyToID("_GlowTex");
        blommIntensityID = Shader.PropertyToID("_Intensity");
        lumenID = Shader.PropertyToID("_Lumen");
        postExposureID = Shader.PropertyToID("_PostExposure");
    }
}
