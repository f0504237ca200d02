using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MUEngine;

/// <summary>
/// Atlases whose alpha is kept in a separate texture (the asset atlasName + "_alpha"): an image
/// showing such an atlas gets a material of the shader "UI/DefaultETC1" with that texture as
/// _AlphaTex, one material per atlas. The texture is loaded on first need; images asking before
/// it arrives get the material then. OnEnterScene gives back the textures no live image uses.
/// </summary>
public class UIAtlasManager
{
    public const string ALPHA_SUFFIX = "_alpha";
    public const string SHADER = "UI/DefaultETC1";

    private static UIAtlasManager sInstance;

    private readonly Dictionary<string, Material> mMaterials = new Dictionary<string, Material>();
    private readonly Dictionary<string, Texture> mTextures = new Dictionary<string, Texture>();
    private readonly Dictionary<string, List<Image>> mUsers = new Dictionary<string, List<Image>>();
    private readonly HashSet<string> mLoading = new HashSet<string>();

    public static UIAtlasManager GetInstance()
    {
        if (sInstance == null)
            sInstance = new UIAtlasManager();
        return sInstance;
    }

    /// <summary>
    /// Gives the image the material of its atlas (or the default one when needAlpha is false);
    /// false while the atlas's alpha texture is still loading (the image gets it on arrival).
    /// </summary>
    public bool SetAtlasMaterial(Image gameImg, string atlasName, bool needAlpha)
    {
        if (gameImg == null)
            return false;
        if (!needAlpha || string.IsNullOrEmpty(atlasName))
        {
            gameImg.material = null;
            return true;
        }
        List<Image> users;
        if (!mUsers.TryGetValue(atlasName, out users))
            mUsers[atlasName] = users = new List<Image>();
        if (!users.Contains(gameImg))
            users.Add(gameImg);
        Material mat;
        if (mMaterials.TryGetValue(atlasName, out mat))
        {
            gameImg.material = mat;
            return true;
        }
        PreLoadAlphaTexture(atlasName);
        return false;
    }

    public void PreLoadAlphaTexture(string atlasName)
    {
        if (string.IsNullOrEmpty(atlasName) || mMaterials.ContainsKey(atlasName) || mLoading.Contains(atlasName))
            return;
        mLoading.Add(atlasName);
        MURoot.ResMgr.GetAsset(atlasName + ALPHA_SUFFIX, (name, obj) => OnAlphaLoaded(atlasName, name, obj), LoadPriority.High, ECacheType.Normal);
    }

    private void OnAlphaLoaded(string atlasName, string name, Object obj)
    {
        mLoading.Remove(atlasName);
        Texture tex = obj as Texture;
        if (tex == null)
        {
            Debug.LogWarning("UIAtlasManager: no alpha texture " + name);
            return;
        }
        Material mat = new Material(Shader.Find(SHADER));
        mat.name = atlasName;
        mat.SetTexture("_AlphaTex", tex);
        mMaterials[atlasName] = mat;
        mTextures[atlasName] = tex;
        List<Image> users;
        if (mUsers.TryGetValue(atlasName, out users))
            foreach (Image img in users)
                if (img != null)
                    img.material = mat;
    }

    /// <summary>Forgets destroyed images and gives back the alpha textures no image uses any more.</summary>
    public void OnEnterScene()
    {
        foreach (string atlas in new List<string>(mUsers.Keys))
        {
            List<Image> users = mUsers[atlas];
            users.RemoveAll(img => img == null);
            if (users.Count > 0)
                continue;
            mUsers.Remove(atlas);
            Texture tex;
            if (mTextures.TryGetValue(atlas, out tex))
            {
                MURoot.ResMgr.ReleaseAsset(atlas + ALPHA_SUFFIX, tex);
                mTextures.Remove(atlas);
                mMaterials.Remove(atlas);
            }
        }
    }
}
