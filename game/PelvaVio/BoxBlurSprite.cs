using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    /// <summary>
    /// Shows a box-blurred copy of the screen behind a panel: OnEnableDraw shows waitImage, takes
    /// the screen at the end of the frame (every downSample-th pixel), blurs it with a box of
    /// radius pixels and shows it in a background image stretched under the panel's content.
    /// </summary>
    public class BoxBlurSprite : MonoBehaviour
    {
        public Sprite waitImage;
        public int radius = 3;
        public int downSample = 4;

        RawImage mBackground;
        Texture2D mBlurred;

        public void OnEnableDraw()
        {
            RawImage bg = Background();
            bg.texture = waitImage != null ? waitImage.texture : null;
            bg.enabled = waitImage != null;
            if (isActiveAndEnabled)
                StartCoroutine(Capture());
        }

        RawImage Background()
        {
            if (mBackground != null)
                return mBackground;
            GameObject go = new GameObject("BlurBackground", typeof(RectTransform));
            RectTransform rt = go.GetComponent<RectTransform>();
            rt.SetParent(transform, false);
            rt.SetAsFirstSibling();
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.one;
            rt.sizeDelta = Vector2.zero;
            mBackground = go.AddComponent<RawImage>();
            mBackground.raycastTarget = false;
            return mBackground;
        }

        IEnumerator Capture()
        {
            yield return new WaitForEndOfFrame();
            int step = Mathf.Max(1, downSample);
            Texture2D screen = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            screen.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            int w = Mathf.Max(1, Screen.width / step), h = Mathf.Max(1, Screen.height / step);
            Color[] px = new Color[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    px[y * w + x] = screen.GetPixel(x * step, y * step);
            Destroy(screen);
            px = Blur(Blur(px, w, h, 1, 0), w, h, 0, 1);
            if (mBlurred == null || mBlurred.width != w || mBlurred.height != h)
            {
                if (mBlurred != null)
                    Destroy(mBlurred);
                mBlurred = new Texture2D(w, h, TextureFormat.RGB24, false);
            }
            mBlurred.SetPixels(px);
            mBlurred.Apply();
            RawImage bg = Background();
            bg.texture = mBlurred;
            bg.enabled = true;
        }

        /// <summary>One pass of the box blur along (dx, dy): each pixel becomes the mean of the 2 * radius + 1 around it.</summary>
        Color[] Blur(Color[] src, int w, int h, int dx, int dy)
        {
            int r = Mathf.Max(0, radius);
            Color[] dst = new Color[src.Length];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    Color sum = Color.clear;
                    for (int k = -r; k <= r; k++)
                    {
                        int sx = Mathf.Clamp(x + k * dx, 0, w - 1), sy = Mathf.Clamp(y + k * dy, 0, h - 1);
                        sum += src[sy * w + sx];
                    }
                    dst[y * w + x] = sum / (2 * r + 1);
                }
            return dst;
        }

        void OnDestroy()
        {
            if (mBlurred != null)
                Destroy(mBlurred);
        }
    }
}
