/*
 * Loads an image file from a local folder through a shared download queue and shows it in this
 * element's texture, with optional sizing and a border. setUrlKey records the expected key, hides
 * the texture and queues the load. GetWWWTexture then accepts only the result for the current key
 * and hands any other result back to the queue. Textures are released by destroying them when
 * NoCache is set, or otherwise through the queue. SetPropertyImpl routes the urlKey, Activated and
 * Clear properties to these steps.
 */
using UnityEngine;
using UnityEngine.UI;
using MUCore.Asset;

namespace PelvaVio
{
    /// <summary>
    /// tex, NoCache and the property handling used here come from GameTexture.
    /// </summary>
    public class GameWWWImage : GameTexture
    {
        /// <summary>
        /// Key of the load whose result should be shown; any other result counts as stale.
        /// </summary>
        private string urlkey;
        public GameWWWImage()
        {

        }

        private RectTransform mTexRT;
        /// <summary>
        /// Extra width and height added to the texture's size for the border.
        /// </summary>
        private Vector2 mBorderWidth = new Vector2(50f, 50f);
        private float mTextureSize = 1f;
        private Vector2 mSizeDelta;
        private Image mBorder;
        private bool mSetNativeSize = false;
        private bool mKeepSquare = false;
        /// <summary>
        /// Static, so all instances share one material and one gamma setting.
        /// </summary>
        private static Material mGammaMaterial;

        /// <summary>
        /// Caches the texture's RectTransform and gives it the shared gamma material.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();

            mTexRT = tex.gameObject.GetComponent<RectTransform>();
            mSizeDelta = mTexRT.sizeDelta;
            Material mat = LoadGammaMaterial();
            tex.material = mat;
        }

        public override void Dispose() {
            base.Dispose();
        }

        public Image Border
        {
            set { mBorder = value; }
        }

        public Vector2 BorderWidth
        {
            set { mBorderWidth = value; }
        }

        public float TextureSize
        {
            set { mTextureSize = value; }
        }

        public bool NeedSetNativeSize
        {
            set { mSetNativeSize = value; }
        }

        /// <summary>
        /// Adds ".png" unless the fourth character from the end is a dot. For example "icon"
        /// becomes "icon.png" and "a.jpg" is kept. The texture stays hidden until the matching
        /// result arrives.
        /// </summary>
        public void setUrlKey(string filename)
        {
            if (filename.Length <= 4 || filename[filename.Length - 4] != '.')
            {
                filename += ".png";
            }
            urlkey = filename;
            this.tex.enabled = false;
            string path = "file:///" + AssistManager.GetInstance().GetPath() + filename;
            // The filename is both the queue key and the value GetWWWTexture compares against
            // urlkey.
            WWWQueue.GetInstance().Load(filename, path, GetWWWTexture, NoCache);
        }

        public void SetNativeSize()
        {
            if (tex != null)
            {
                tex.SetNativeSize();
            }
        }

        /// <summary>
        /// The old texture is released before the new one is assigned, using the same cache rule as
        /// loading.
        /// </summary>
        private void GetWWWTexture(string key, Texture2D texture)
        {
            if (key == urlkey)
            {
                if (this.NoCache)
                {
                    if (this.tex.texture != null)
                    {
                        GameObject.Destroy(this.tex.texture);
                    }
                }
                else
                {
                    WWWQueue.GetInstance().UnLoad(this.tex.texture);
                }
                
                this.tex.texture = texture;
                this.tex.enabled = true;
                
                // Fits the image into a box 1024 wide with the screen's aspect ratio. On a
                // 1920x1080 screen the box is 1024x576, so a 2000x1000 image becomes 1024x512 and
                // a 1000x1000 image becomes 576x576.
                if (mSetNativeSize)
                {
                    SetNativeSize();
                    float ratio = (float)(Screen.width) / Screen.height;
                    float w = 1024, h = w / ratio;
                    float ratio2 = (float)tex.texture.width / tex.texture.height;
                    mTexRT.sizeDelta = ratio2 >= ratio ? new Vector2(w, w / ratio2) : new Vector2(h * ratio2, h);
                }
                else
                {
                    // Crops the UVs to a centered square. A 200x100 image gives width 0.5 and
                    // height 1, so the rect is (0.25, 0, 0.5, 1); a 100x200 image gives (0, 0.25,
                    // 1, 0.5).
                    if (mKeepSquare)
                    {
                        float ratio2 = (float)tex.texture.width / tex.texture.height;
                        float width = ratio2 >= 1 ? 1 / ratio2 : 1;
                        float height = width * ratio2;
                        tex.uvRect = new Rect((1 - width) / 2, (1 - height) / 2, width, height);
                    }
                }

                // Runs after any resizing, so the border follows the texture's final size.
                if (mBorder != null)
                {
                    Vector2 size = mTexRT.sizeDelta;
                    RectTransform rt = mBorder.gameObject.GetComponent<RectTransform>();
                    rt.sizeDelta = new Vector2(size.x + mBorderWidth.x, size.y + mBorderWidth.y);
                }
            }
            else
            {
                // A result for an older key is returned to the queue and never shown.
                WWWQueue.GetInstance().UnLoad(texture);
            }
        }

        /// <summary>
        /// Multiplies the current size, so repeated calls compound: 0.5 twice gives a quarter.
        /// </summary>
        private void SetTextureRectSize(float size)
        {
            mTexRT.sizeDelta = mTexRT.sizeDelta * size;
        }

        /// <summary>
        /// The base class gets the first try; a property it handles is not handled here too.
        /// </summary>
        protected override bool SetPropertyImpl(UIProperty key, object val)
        {
            bool ret = base.SetPropertyImpl(key, val);
            if (ret)
            {
                return true;
            }
            ret = false;
            if (key == UIProperty.urlKey)
            {
                setUrlKey((string)val);
                ret = true;
            }

            // Activated sets square cropping, which takes effect only when the next texture is
            // loaded.
            if (key == UIProperty.Activated)
            {
                mKeepSquare = (bool)val;
                ret = true;
            }

            // Clear releases the texture under the same cache rule. It also nulls urlkey, so a
            // load still in progress is treated as stale and handed back to the queue.
            if (key == UIProperty.Clear)
            {
                var texture = tex.texture;
                if (texture != null)
                {
                    if (this.NoCache)
                    {
                        GameObject.Destroy(this.tex.texture);
                    }
                    else
                    {
                        WWWQueue.GetInstance().UnLoad(texture);
                    }

                    tex.texture = null;
                }

                this.urlkey = null;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// The material is loaded from Resources once, and its _Gamma value is set then.
        /// </summary>
        private Material LoadGammaMaterial()
        {
            if (mGammaMaterial == null)
            {
                mGammaMaterial = Resources.Load<Material>(@"shader/UI/UI-SnapshotGammaCorr");
                mGammaMaterial.SetFloat("_Gamma", 2.2f);
            }

            return mGammaMaterial;
        }
    }
}
