/*
 * Pooled story UI widget that shows one sprite on its own canvas and exposes colour, alpha, scale,
 * rotation and RectTransform layout as properties of the image child. The base class builds the
 * canvas and then calls OnInitialize, which creates the hidden Image child, and then
 * OnSetDefaultValue, which centres it. SetImage requests an asset by name from the engine resource
 * manager and shows it at its pixel size when the callback arrives. ReleaseAsset hides the image
 * and hands the held sprite back. cachedSpriteName and cachedSprite together decide whether a
 * callback is still wanted, and Dispose reaches ReleaseAsset through OnDispose.
 */
using MUEngine;
using UnityEngine;
using UnityEngine.UI;


namespace PrilaTia.Story
{
    public class BaseImageWidget : StoryUIPoolingWidget
    {
        /// <summary>
        /// Sprite currently shown and owed back to the resource manager; null when nothing is held
        /// or a load is still pending.
        /// </summary>
        private Sprite cachedSprite;
        /// <summary>
        /// Name of the latest request; callbacks whose name no longer matches are treated as stale.
        /// Empty after ReleaseAsset.
        /// </summary>
        private string cachedSpriteName;

        public Color ImageColor
        {
            get
            {
                return UIImage.color;
            }
            set
            {
                UIImage.color = value;
            }
        }

        /// <summary>
        /// 透明度 0-1
        /// </summary>
        public float ImageAlpha
        {
            get
            {
                return UIImage.color.a;
            }
            set
            {
                // Color is a struct, so a copy is changed and written back; only alpha changes,
                // e.g. (1,0,0,1) set to 0.5 becomes (1,0,0,0.5).
                Color color = UIImage.color;
                color.a = value;
                UIImage.color = color;
            }
        }

        /// <summary>
        /// 缩放倍数
        /// </summary>
        public float Scale
        {
            get
            {
                // Reports the mean of the X and Y scale, so a non-uniform (2, 1) set through
                // Scale2 reads back as 1.5; Z is ignored.
                return (ImageRectTrans.localScale.x + ImageRectTrans.localScale.y) / 2f;
            }
            set
            {
                // Writes a uniform X/Y scale and keeps Z at 1.
                ImageRectTrans.localScale = new Vector3(value, value, 1);
            }
        }

        public Vector2 Scale2
        {
            get
            {
                return ImageRectTrans.localScale;
            }
            set
            {
                ImageRectTrans.localScale = new Vector3(value.x, value.y, 1);
            }
        }

        /// <summary>
        /// 图片Z轴的旋转
        /// </summary>
        public float Rotation
        {
            get
            {
                // Uses the world rotation, so a rotated parent changes the reading; Unity reports
                // Euler angles in the 0–360 range, so setting -30 reads back as 330.
                return ImageRectTrans.rotation.eulerAngles.z;
            }
            set
            {
                // Only Z is replaced; X and Y of the current world rotation are kept.
                var oriRotation = ImageRectTrans.rotation.eulerAngles;
                oriRotation.z = value;
                ImageRectTrans.rotation = Quaternion.Euler(oriRotation);
            }
        }

        /// <summary>
        /// 图片左下角中心坐标 中心0.5，左下0
        /// </summary>
        public Vector2 AnchorMin
        {
            get
            {
                return ImageRectTrans.anchorMin;
            }
            set
            {
                ImageRectTrans.anchorMin = value;
            }
        }

        /// <summary>
        /// 图片右上角中心坐标 中心0.5，右上1
        /// </summary>
        public Vector2 AnchorMax
        {
            get
            {
                return ImageRectTrans.anchorMax;
            }
            set
            {
                ImageRectTrans.anchorMax = value;
            }
        }

        /// <summary>
        /// 图片中心点 左下角0, 
        /// </summary>
        public Vector2 Pivot
        {
            get
            {
                return ImageRectTrans.pivot;
            }
            set
            {
                ImageRectTrans.pivot = value;
            }
        }

        /// <summary>
        /// 图片的定位点偏移
        /// </summary>
        public Vector2 AnchoredPosition
        {
            get
            {
                return ImageRectTrans.anchoredPosition;
            }
            set
            {
                ImageRectTrans.anchoredPosition = value;
            }
        }

        /// <summary>
        /// 图片的定位点X轴方向偏移值
        /// </summary>
        public float OffsetX
        {
            get
            {
                return ImageRectTrans.anchoredPosition.x;
            }
            set
            {
                // anchoredPosition is a struct copy, so the changed copy must be assigned back for
                // the move to take effect.
                var oriPos = ImageRectTrans.anchoredPosition;
                oriPos.x = value;
                ImageRectTrans.anchoredPosition = oriPos;
            }
        }

        /// <summary>
        /// 图片的定位点Y轴方向偏移值
        /// </summary>
        public float OffsetY
        {
            get
            {
                return ImageRectTrans.anchoredPosition.y;
            }
            set
            {
                var oriPos = ImageRectTrans.anchoredPosition;
                oriPos.y = value;
                ImageRectTrans.anchoredPosition = oriPos;
            }
        }

        public Image UIImage { get; private set; }

        protected RectTransform ImageRectTrans { get; private set; }

        protected override string CanvasName
        {
            get { return "CustomImage"; }
        }

        /// <summary>
        /// Runs from Initialize after the canvas exists and before OnSetDefaultValue, which relies
        /// on ImageRectTrans being set here.
        /// </summary>
        protected override void OnInitialize()
        {
            GameObject gameObj = new GameObject("Image");
            gameObj.transform.SetParent(RootCanvasObj.transform);
            gameObj.transform.localPosition = Vector3.zero;
            gameObj.transform.localScale = Vector3.one;
            gameObj.layer = LayerMask.NameToLayer("UI");
            UIImage = gameObj.AddComponent<Image>();
            // preserveAspect keeps the sprite's proportions inside the rect; the Image stays
            // disabled until SetImage has a sprite to show.
            UIImage.preserveAspect = true;
            UIImage.enabled = false;
            // Adding a UI Image gives the object a RectTransform, which is what this picks up.
            ImageRectTrans = gameObj.GetComponent<RectTransform>();
        }

        /// <summary>
        /// Centres anchors and pivot with zero offset, so a fresh or rebuilt widget draws its image
        /// at the canvas centre.
        /// </summary>
        protected override void OnSetDefaultValue()
        {
            AnchorMin = new Vector2(0.5f, 0.5f);
            AnchorMax = new Vector2(0.5f, 0.5f);
            Pivot = new Vector2(0.5f, 0.5f);
            AnchoredPosition = new Vector2(0, 0);
        }

        /// <summary>
        /// Called by Dispose before the widget is returned to the pool, releasing any held sprite.
        /// </summary>
        protected override void OnDispose()
        {
            ReleaseAsset();
        }

        /// <summary>
        /// Drops the current sprite first, then records imageName as the wanted name before
        /// requesting, so the callback can compare against it.
        /// </summary>
        public void SetImage(string imageName)
        {
            ReleaseAsset();
            cachedSpriteName = imageName;
            MURoot.ResMgr.GetAsset(imageName, (name, obj) =>
            {
                // The result is unwanted if another name was requested or a release happened
                // since, or if a sprite is already held. Example: SetImage("a") twice before
                // either load returns; the first callback finds the name matching and no sprite,
                // so it is shown, and the second finds cachedSprite set and is released.
                if (cachedSpriteName != imageName || cachedSprite != null)
                {
                    var staleSprite = obj as Sprite;
                    var staleTexture = obj as Texture2D;
                    // A texture result is wrapped in a sprite so that the release call receives a
                    // Sprite, as the accepted path would hold.
                    if (staleSprite == null && staleTexture != null)
                    {
                        staleSprite = Sprite.Create(staleTexture, new Rect(0, 0, staleTexture.width, staleTexture.height), new Vector2(0.5f, 0.5f));
                    }
                    if (staleSprite != null)
                    {
                        MURoot.ResMgr.ReleaseAsset(imageName, staleSprite);
                    }
                    return;
                }
                // Sprite assets are shown directly; a Texture2D is wrapped in a full-size sprite
                // with a centred pivot; any other type leaves the image hidden and nothing cached.
                cachedSprite = obj as Sprite;
                if (cachedSprite != null)
                {
                    UIImage.enabled = true;
                    UIImage.sprite = cachedSprite;
                    // Sizes the rect to the sprite's texture rect in pixels, so the image shows at
                    // its native size in canvas units before Scale applies.
                    UIImage.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(cachedSprite.textureRect.width, cachedSprite.textureRect.height);
                }
                else
                {
                    var texture = obj as Texture2D;
                    if (texture != null)
                    {
                        cachedSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                        UIImage.enabled = true;
                        UIImage.sprite = cachedSprite;
                        UIImage.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(cachedSprite.textureRect.width, cachedSprite.textureRect.height);
                    }
                }
            });
        }

        /// <summary>
        /// With no sprite held this only hides the image and clears the name; otherwise the sprite
        /// is released under the name it was requested with, before that name is cleared.
        /// </summary>
        public void ReleaseAsset()
        {
            UIImage.enabled = false;
            if (cachedSprite != null)
            {
                MURoot.ResMgr.ReleaseAsset(cachedSpriteName, cachedSprite);
                cachedSprite = null;
            }
            // Clearing the name sends any pending callback for the old request down the stale
            // path.
            cachedSpriteName = string.Empty;
        }
    }
}
