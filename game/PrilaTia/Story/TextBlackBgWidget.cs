/*
 * Builds an Image that stretches over the widget's canvas and fills it with a sprite that loads
 * asynchronously. Alpha tints that image with BgColor at the given opacity. Its setter writes to
 * bgImage, so it needs OnInitialize to have created the image first. Subclasses change only the
 * canvas name, the picture and the tint.
 */
using System.Collections.Generic;
using MUEngine;
using UnityEngine;
using UnityEngine.UI;

namespace PrilaTia.Story
{
    /// <summary>
    /// A dark full-screen backdrop for story text: the dark-corner stage picture tinted black,
    /// behind the other story UI (order -1) unless given another order; Alpha fades it.
    /// </summary>
    public class TextBlackBgWidget : StoryUIWidget
    {
        /// <summary>
        /// AssetName reads element 0, and a subclass hides this list with its own.
        /// </summary>
        public static List<string> PRELOAD_ASSET_LIST = new List<string> { "juqing-anjiao.png" };

        private Image bgImage;
        private float _alpha;

        protected override string CanvasName
        {
            get { return "TextBlackBg"; }
        }

        protected virtual string AssetName
        {
            get { return PRELOAD_ASSET_LIST[0]; }
        }

        protected virtual Color BgColor
        {
            get { return Color.black; }
        }

        /// <summary>
        /// 0.0f - 1.0f
        /// </summary>
        public float Alpha
        {
            get { return _alpha; }
            set
            {
                _alpha = value;
                Color color = BgColor;
                // The value is not clamped. Example: 0.5 on the black variant gives colour (0, 0,
                // 0, 0.5).
                color.a = value;
                bgImage.color = color;
            }
        }

        protected override void OnSetDefaultValue()
        {
            // -1 places the backdrop behind other story UI.
            SortingOrder = -1;
            Alpha = 0f;
        }

        protected override void OnInitialize()
        {
            GameObject imageObj = new GameObject("BackgroundImage");
            imageObj.transform.SetParent(RootCanvasObj.transform);
            // SetParent keeps the world position, so the local position is reset afterwards.
            imageObj.transform.localPosition = Vector3.zero;
            imageObj.layer = LayerMask.NameToLayer("UI");
            bgImage = imageObj.AddComponent<Image>();
            // With raycastTarget off, clicks pass through the backdrop.
            bgImage.raycastTarget = false;
            RectTransform rectTrans = imageObj.GetComponent<RectTransform>();
            // Anchors from 0 to 1 with a zero sizeDelta stretch the image over the whole canvas.
            rectTrans.anchorMin = Vector2.zero;
            rectTrans.anchorMax = Vector2.one;
            rectTrans.anchoredPosition = Vector2.zero;
            rectTrans.sizeDelta = Vector2.zero;

            // The callback captures this local copy and checks it against null, because the widget
            // may be gone by the time the asset arrives.
            Image image = bgImage;
            MURoot.ResMgr.GetAsset(AssetName, (name, obj) =>
            {
                Sprite sprite = obj as Sprite;
                Texture2D texture = obj as Texture2D;
                // A plain texture is wrapped in a sprite that covers the whole texture, with a
                // centred pivot. Any other asset leaves the image without a sprite.
                if (sprite == null && texture != null)
                {
                    sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                }
                if (sprite != null && image != null)
                {
                    image.sprite = sprite;
                }
            });
        }
    }
}
