using System;
using UnityEngine;
using UnityEngine.UI;
using MUEngine;
using Object = UnityEngine.Object;

namespace PelvaVio
{
    /// <summary>
    /// Loads the picture of an Image (as its sprite) or a RawImage (as its texture) by asset name
    /// through the resource manager, and gives the asset back when the picture is released,
    /// replaced or destroyed. Loaded is raised once for the next load that completes, then cleared.
    /// </summary>
    public class ImageLoader : MonoBehaviour
    {
        public LoadPriority Priority = LoadPriority.Normal;
        public ECacheType CacheType = ECacheType.Auto;
        public Action<string, Object> Loaded;

        private Graphic mGraphic;
        private string mLoadedName;
        private Object mAsset;
        private int mRequest;

        public string ImageName { get; set; }

        /// <summary>Whether the picture of ImageName is shown.</summary>
        public bool IsLoaded { get { return mAsset != null && mLoadedName == ImageName; } }

        public static ImageLoader GetOrAddImageLoader(Graphic graphic)
        {
            if (graphic == null)
                return null;
            ImageLoader loader = graphic.GetComponent<ImageLoader>();
            if (loader == null)
                loader = graphic.gameObject.AddComponent<ImageLoader>();
            loader.mGraphic = graphic;
            return loader;
        }

        /// <summary>Loads ImageName again (an empty name just clears the picture).</summary>
        public void Reload()
        {
            int request = ++mRequest;
            string name = ImageName;
            if (string.IsNullOrEmpty(name))
            {
                Release();
                return;
            }
            MURoot.ResMgr.GetAsset(name, (n, obj) => OnLoaded(request, n, obj), Priority, CacheType);
        }

        void OnLoaded(int request, string name, Object obj)
        {
            if (request != mRequest || this == null || mGraphic == null)
            {
                if (obj != null)
                    MURoot.ResMgr.ReleaseAsset(name, obj);
                return;
            }
            Release();
            mLoadedName = name;
            mAsset = obj;
            Image image = mGraphic as Image;
            RawImage raw = mGraphic as RawImage;
            Texture2D tex2d = obj as Texture2D;
            Sprite sprite = obj as Sprite;
            if (image != null)
                image.sprite = sprite != null ? sprite : tex2d != null ? Sprite.Create(tex2d, new Rect(0, 0, tex2d.width, tex2d.height), new Vector2(0.5f, 0.5f)) : null;
            else if (raw != null)
                raw.texture = sprite != null ? sprite.texture : obj as Texture;
            Action<string, Object> loaded = Loaded;
            Loaded = null;
            if (loaded != null)
                loaded(name, obj);
        }

        /// <summary>Clears the picture and gives its asset back; ImageName is kept for Reload.</summary>
        public void Release()
        {
            if (mAsset != null)
            {
                MURoot.ResMgr.ReleaseAsset(mLoadedName, mAsset);
                mAsset = null;
                mLoadedName = null;
                Image image = mGraphic as Image;
                RawImage raw = mGraphic as RawImage;
                if (image != null)
                    image.sprite = null;
                else if (raw != null)
                    raw.texture = null;
            }
        }

        void OnDestroy()
        {
            mRequest++;
            Release();
        }
    }
}
