/*
 * Keeps a quarter-screen mask in a pair of render textures. Scrath draws through the control
 * shader at the given uv into the second texture, copies the result back to the first, and hands
 * the first to the UI material as _MaskTex. Both textures and the control material are created
 * lazily on first use, so the texture size follows the screen at that moment.
 */
using UnityEngine;

public class ScrathTexture {

    private RenderTexture _uvTextureTemp1;

    private RenderTexture _uvTextureTemp2;

    private Material _controlMat;

    private Material _uiMat;

    RenderTexture UvTextureTemp1
    {
        get {
            if (_uvTextureTemp1 == null) {
                _uvTextureTemp1 = new RenderTexture(Screen.width /4, Screen.height / 4, 0);
                Graphics.Blit(Texture2D.blackTexture, _uvTextureTemp1);
                _uvTextureTemp1.hideFlags = HideFlags.DontSave;
            }
            return _uvTextureTemp1;
        }
    }
    RenderTexture UvTextureTemp2
    {
        get {
            if (_uvTextureTemp2 == null) {
                _uvTextureTemp2 = new RenderTexture(Screen.width / 4, Screen.height / 4, 0);
                _uvTextureTemp2.hideFlags = HideFlags.DontSave;
            }
            return _uvTextureTemp2;
        }
    }
    Material ControlMat
    {
        get {
            if (_controlMat == null) {
                _controlMat = new Material(Shader.Find("GOE/Effect/ScrathTexture"));
            }
            return _controlMat;
        }
    }
    public Material UIMat { set { _uiMat = value; } }
    /// <summary>
    /// A null material leaves _uiMat unset, so UIMat must be assigned before Scrath is called.
    /// </summary>
    public ScrathTexture(Material mat) {
        if (mat != null) {
            _uiMat = mat;
        }
    }

    public void Scrath(Vector2 uv) {
        ControlMat.SetVector("_Uv", uv);        
        Graphics.Blit(UvTextureTemp1, UvTextureTemp2, ControlMat);
        Graphics.Blit(UvTextureTemp2, UvTextureTemp1);
        _uiMat.SetTexture("_MaskTex", UvTextureTemp1);
    }
    /// <summary>
    /// size 0~0.5
    /// </summary>
    public void SetBrushSize(float size) {
        // A requested size of 0.8 becomes 0.5.
        size = Mathf.Clamp(size, 0, 0.5f);
        ControlMat.SetFloat("_BrushSize", size);
    }
    public void Reset() {
        Graphics.Blit(Texture2D.blackTexture, UvTextureTemp1);
        Graphics.Blit(Texture2D.blackTexture, UvTextureTemp2);
    }
}
