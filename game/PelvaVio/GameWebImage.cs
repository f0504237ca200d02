/*
 * Shows a texture downloaded through WWWQueue in a UI graphic that starts hidden and drawn with
 * one shared gamma-correction material. setUrlKey records the request key, hides the graphic and
 * queues the load. GetWWWTexture is the completion callback: it keeps only the result for the
 * current key, releases the old texture, shows the new one, then either fits it to the screen
 * aspect or crops it to a centred square. Last, it sizes an optional border around the result.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    public class GameWebImage : GameTexture
    {
        private string urlkey;
        private RectTransform mTexRT;
		private Vector2 mSizeDelta;
		private Image mBorder;
		private Vector2 mBorderWidth = new Vector2(50, 50);
        private float mTextureSize = 1;
        private bool mSetNativeSize = false;
        private bool mKeepSquare = false;

		static Material mGammaMaterial;

		public GameWebImage()
			: base()
		{
        }

        protected override void OnInit()
        {
            base.OnInit();
            // OnInit must run before any load completes, because the callback resizes through
            // mTexRT.
            mTexRT = tex.GetComponent<RectTransform>();
            mSizeDelta = mTexRT.sizeDelta;

			Material mat = LoadGammaMaterial();
            (tex as Graphic).material = mat;
            if (imgLoader != null)
            {
                GameObject.Destroy(imgLoader);
            }
        }

		public override void Dispose()
		{
			base.Dispose();
		}

		
		public Image Border {
			set {
				mBorder = value;
			}
		}

		public Vector2 BorderWidth
		{
			set
			{
				mBorderWidth = value;
			}
		}

        public float TextureSize
        {
            set
            {
                mTextureSize = value;
            }
        }

        public bool NeedSetNativeSize
        {
            set { mSetNativeSize = value; }
        }

        public void setUrlKey(string filename, string url)
        {
            urlkey = filename;
            tex.enabled = false;
            // Requests can overlap; the callback compares its key to urlkey so only the latest
            // request is applied.
            WWWQueue.GetInstance().Load(filename, url, GetWWWTexture, NoCache);
        }

        public void SetNativeSize()
        {
            if (tex != null)
            {
                tex.SetNativeSize();
            }
        }

        void GetWWWTexture(string key, Texture2D texture)
        {
            if (key == urlkey)
            {
                // With NoCache the old texture is destroyed directly; otherwise it is handed back
                // to WWWQueue through UnLoad.
                if (NoCache)
                {
                    if (tex.texture != null)
                    {
                        GameObject.Destroy(tex.texture);
                    }
                }
                else
                {
                    WWWQueue.GetInstance().UnLoad(tex.texture);
                }

                tex.texture = texture;
                tex.enabled = true;

                if (mSetNativeSize)
                {
                    SetNativeSize();

                    // The image fits inside a box 1024 wide whose height follows the screen
                    // aspect. On 1920x1080 (aspect 1.78) the box is 1024x576: a 2000x1000 texture
                    // (aspect 2) becomes 1024x512, and an 800x800 texture becomes 576x576.
                    var screenAspect = (float)Screen.width / (float)Screen.height;

                    var scalex = 1024.0f;
                    var scaley = scalex / screenAspect;

                    var texAspect = (float)tex.texture.width / (float)tex.texture.height;
                    if (texAspect >= screenAspect)
                        mTexRT.sizeDelta = new Vector2(scalex, scalex / texAspect);
                    else
                        mTexRT.sizeDelta = new Vector2(scaley * texAspect, scaley);
                }
                else if (mKeepSquare)
                {
                    var texAspect = (float)tex.texture.width / (float)tex.texture.height;
                    // Crops the centre square through uvRect without changing sizeDelta. For
                    // 200x100 (aspect 2), davidx is 0.5 and davidy is 1, giving rect (0.25, 0,
                    // 0.5, 1). For 100x200, the rect is (0, 0.25, 1, 0.5).
                    var davidx = (texAspect >= 1.0f) ? (1.0f / texAspect) : 1.0f;
                    var davidy = davidx * texAspect;
                    tex.uvRect = new Rect((1.0f - davidx) * 0.5f, (1.0f - davidy) * 0.5f, davidx, davidy);
                }
                
				if (mBorder != null)
				{
					// The size is read after the branches above, so the border follows any
					// native-size fit. mBorderWidth is added in total, not per side.
					Vector2 texsize = mTexRT.sizeDelta;

					RectTransform borderRT = mBorder.gameObject.GetComponent<RectTransform>();
					borderRT.sizeDelta = new Vector2(texsize.x + mBorderWidth.x, texsize.y + mBorderWidth.y);
				}
            }
            else
            {
                // A result for a stale key is returned to the queue and never shown.
                WWWQueue.GetInstance().UnLoad(texture);
            }
        }

		void SetTextureRectSize(float size)
		{
			// Scales the current size, so repeated calls compound.
			Vector2 texsize = mTexRT.sizeDelta * size;
			mTexRT.sizeDelta = texsize;
		}

		Material LoadGammaMaterial()
		{
			// The material is static and loaded once, so every instance shares it and its _Gamma
			// of 2.2.
			if (mGammaMaterial == null)
			{
				mGammaMaterial = Resources.Load<Material>("shader/UI/UI-SnapshotGammaCorr");
				mGammaMaterial.SetFloat("_Gamma", 2.2f);
			}
			return mGammaMaterial;
		}
	}
}
