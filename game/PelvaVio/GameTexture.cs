/*
 * Wraps the RawImage on the same object and the ImageLoader attached to it through
 * GetOrAddImageLoader; the loader does the name-based loading while the RawImage holds the texture
 * and tint. NoCache may be set before or after OnInit, since OnInit applies the stored flag.
 */
using UnityEngine;
using UnityEngine.UI;
using MUEngine;

namespace PelvaVio
{
    /// <summary>
    /// RawImage component. TextureName names the texture, loaded through the object's ImageLoader;
    /// with NoCache the texture leaves the resource cache as soon as it is released.
    /// </summary>
    public class GameTexture : GameUIComponent
    {
        protected RawImage tex;
        protected ImageLoader imgLoader;
        private bool mNoCache;

        public GameTexture()
        {
        }

        protected override void OnInit()
        {
            base.OnInit();
            tex = gameObject.GetComponent<RawImage>();
            imgLoader = ImageLoader.GetOrAddImageLoader(tex);
            if (imgLoader != null)
                imgLoader.CacheType = mNoCache ? ECacheType.None : ECacheType.Auto;
        }

        public bool NoCache
        {
            get { return mNoCache; }
            set
            {
                mNoCache = value;
                if (imgLoader != null)
                    imgLoader.CacheType = value ? ECacheType.None : ECacheType.Auto;
            }
        }

        public string TextureName
        {
            get { return imgLoader != null && imgLoader.ImageName != null ? imgLoader.ImageName : string.Empty; }
            set
            {
                // The reload is skipped only when the same name is already loaded, so setting the
                // same name again after a release loads it anew.
                if (imgLoader == null || (imgLoader.ImageName == value && imgLoader.IsLoaded))
                    return;
                imgLoader.ImageName = value;
                imgLoader.Reload();
            }
        }

        /// <summary>Shows a texture made elsewhere (not loaded by name).</summary>
        public Texture2D Texture
        {
            set
            {
                if (imgLoader != null)
                {
                    // The loader's texture is released and its name cleared first, so
                    // GamePanel.ReLoadRes, which skips loaders without a name, does not replace
                    // the texture given here.
                    imgLoader.Release();
                    imgLoader.ImageName = null;
                }
                if (tex != null)
                    tex.texture = value;
            }
        }

        public Color Color
        {
            get { return tex != null ? tex.color : Color.white; }
            set { if (tex != null) tex.color = value; }
        }
    }
}
