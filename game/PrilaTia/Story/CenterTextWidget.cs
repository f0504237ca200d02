/*
 * A text widget on the "CenterText" canvas with its own font that can carry one effect prefab
 * under its text object. AttachEffect first drops the current effect, then loads the new one
 * asynchronously. The load callback parents the effect to the text at zero offset and unit scale
 * and puts it on the UI layer. DisposeEffect, which also runs when the widget is disposed, returns
 * the asset to the resource manager and destroys the instance.
 */
using MUEngine;
using UnityEngine;
using UnityEngine.UI;
using MUEngine.Math;

namespace PrilaTia.Story
{
    /// <summary>
    /// Center widget.
    /// </summary>
    public class CenterTextWidget : BaseTextWidget
    {
        private const string FONT_ASSET_NAME = "juqingwenzi.ttf";

        private GameObject cachedEfxObj = null;
        private string cachedEfxName = null;

        protected override string CanvasName
        {
            get { return "CenterText"; }
        }

        protected override string FontName
        {
            get { return FONT_ASSET_NAME; }
        }

        /// <summary>
        /// Attach the effect with the specified effect asset name (Which will unload all cached asset before)
        /// </summary>
        /// <returns>The effect.</returns>
        /// <param name="effectAssetName">Asset name.</param>
        public void AttachEffect(string effectAssetName)
        {
            DisposeEffect();
            if (string.IsNullOrEmpty(effectAssetName))
                return;

            // The resolved name is stored because DisposeEffect passes it back to ReleaseAsset
            // together with the instance.
            cachedEfxName = effectAssetName.GetNameWithExtension(".prefab");
            MURoot.ResMgr.GetAsset(cachedEfxName, (name, obj) =>
            {
                cachedEfxObj = obj as GameObject;
                cachedEfxObj.transform.SetParent(UIText.transform);
                cachedEfxObj.transform.localPosition = Vector3.zero;
                cachedEfxObj.transform.localScale = Vector3.one;

                StoryUIWidget.SetLayerToUI(cachedEfxObj);
            });
        }

        /// <summary>
        /// Disposes the effect.
        /// </summary>
        private void DisposeEffect()
        {
            if (cachedEfxObj != null)
            {
                // The asset is released before the instance is destroyed. Clearing the reference
                // afterwards makes a second DisposeEffect call do nothing.
                MURoot.ResMgr.ReleaseAsset(cachedEfxName, cachedEfxObj);
                GameObject.DestroyImmediate(cachedEfxObj);
                cachedEfxObj = null;
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            DisposeEffect();
        }
    }

}
