/*
 * Wraps a UI Image: it loads pictures by name through an ImageLoader, passes color, fill and
 * enabled through while tolerating a missing Image, and sets gradient, outline, shadow, gray and
 * mask looks. Setting Sprite stores the name in the loader, points the loader's Loaded callback at
 * OnSpriteLoaded and reloads. That callback first sizes the image to the picture when asked, then
 * runs the load-done callback. Dispose clears both callbacks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MUEngine;

namespace PelvaVio
{
    /// <summary>
    /// Image component. Sprite names the picture, loaded through the object's ImageLoader at
    /// LoadPriority; the load-done callback runs after each picture arrives.
    /// </summary>
    public class GameImage : GameUIComponent
    {
        protected Image mImage;
        protected ImageLoader mLoader;
        private Action mLoadDone;
        private bool mNeedSetNativeSize;
        private GameImage mMaskImage;

        public GameImage()
        {
        }

        protected override void OnInit()
        {
            base.OnInit();
            mImage = gameObject.GetComponent<Image>();
            mLoader = ImageLoader.GetOrAddImageLoader(mImage);
        }

        public override void Dispose()
        {
            if (mLoader != null)
                mLoader.Loaded = null;
            mLoadDone = null;
            base.Dispose();
        }

        public void SetSpriteLoadDoneCallBack(Action act)
        {
            mLoadDone = act;
        }

        public int LoadPriority
        {
            set
            {
                // The int is cast straight to the loader's priority type; before OnInit there is
                // no loader and the value is dropped.
                if (mLoader != null)
                    mLoader.Priority = (MUEngine.LoadPriority)value;
            }
        }

        /// <summary>Whether the image is drawn.</summary>
        public bool Enable
        {
            get { return mImage != null && mImage.enabled; }
            set { if (mImage != null) mImage.enabled = value; }
        }

        /// <summary>The name of the picture; setting a new name loads it (an empty one clears it).</summary>
        public string Sprite
        {
            get { return mLoader != null && mLoader.ImageName != null ? mLoader.ImageName : string.Empty; }
            set
            {
                // Returns early only when the same name is already loaded; the same name still
                // loading, or any other name, reloads.
                if (mLoader == null || (mLoader.ImageName == value && mLoader.IsLoaded))
                    return;
                mLoader.ImageName = value;
                // Set again on every change because Dispose clears it.
                mLoader.Loaded = OnSpriteLoaded;
                mLoader.Reload();
            }
        }

        private void OnSpriteLoaded(string name, UnityEngine.Object asset)
        {
            // Runs before the load-done callback, so that callback already sees the native size.
            if (mNeedSetNativeSize && mImage != null)
                mImage.SetNativeSize();
            if (mLoadDone != null)
                mLoadDone();
        }

        public Color Color
        {
            get { return mImage != null ? mImage.color : Color.white; }
            set { if (mImage != null) mImage.color = value; }
        }

        public float FillAmmount
        {
            get { return mImage != null ? mImage.fillAmount : 0f; }
            set { if (mImage != null) mImage.fillAmount = value; }
        }

        /// <summary>Sizes the image to each picture that arrives.</summary>
        public bool NeedSetNativeSize
        {
            get { return mNeedSetNativeSize; }
            set { mNeedSetNativeSize = value; }
        }

        public Image GetSprite()
        {
            return mImage;
        }

        public void SetGradientColor(Color top, Color bottom)
        {
            CALTATRA.Gradient gradient = gameObject.GetComponent<CALTATRA.Gradient>();
            if (gradient == null)
                gradient = gameObject.AddComponent<CALTATRA.Gradient>();
            gradient.SetGradientColor(top, bottom);
        }

        public void SetOutLineEffectColor(Color c)
        {
            Outline outline = gameObject.GetComponent<Outline>();
            if (outline != null)
                outline.effectColor = c;
        }

        public void SetShadowEffecTColor(Color c)
        {
            // Outline derives from Shadow, so GetComponents<Shadow> returns outlines too; they are
            // skipped and only the first plain shadow gets the color.
            foreach (Shadow shadow in gameObject.GetComponents<Shadow>())
            {
                if (!(shadow is Outline))
                {
                    shadow.effectColor = c;
                    return;
                }
            }
        }

        public override void SetGray(bool gray)
        {
            // A null material makes the Image fall back to its default material.
            if (mImage != null)
                mImage.material = gray ? GrayMaterial : null;
        }

        /// <summary>
        /// Clips the image by the picture maskName: it becomes the picture of the Mask above this
        /// image (an empty name clears it).
        /// </summary>
        public void SetMask(string maskName)
        {
            // The wrapper for the mask's image is made once and then only its picture changes;
            // with no Mask above, nothing is kept and the search runs again on the next call.
            if (mMaskImage == null)
            {
                Transform parent = gameObject.transform.parent;
                // The search starts at the parent, so a Mask on this object itself is not used;
                // GetComponentInParent also checks the parent.
                Mask mask = parent != null ? parent.GetComponentInParent<Mask>() : null;
                if (mask == null)
                    return;
                mMaskImage = Make<GameImage>(mask.gameObject, null);
            }
            mMaskImage.Sprite = maskName;
        }

        /// <summary>Sets the color from "#RRGGBB" or "RRGGBBAA" text; other text is ignored.</summary>
        public void SetColorWithHexStr(string hex)
        {
            if (string.IsNullOrEmpty(hex))
                return;
            // TrimStart removes every leading '#', not only one.
            hex = hex.TrimStart('#');
            uint v;
            if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out v))
                return;
            // Six digits get full alpha appended: "FF8000" parses to 0xFF8000, becomes 0xFF8000FF,
            // and gives r=255, g=128, b=0, a=255.
            if (hex.Length == 6)
                v = (v << 8) | 0xFF;
            Color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
        }
    }
}
