/*
 * A story background built from a prefab that loads asynchronously. Initialize requests the asset,
 * and the load callback parents it under the story UI root. The callback also gives its canvas
 * sorting order -1 with the story UI camera and looks up one backdrop image and four cloud images
 * by child path. Enable and Alpha can be set before the asset arrives: the values are stored and
 * applied when loading completes. Until then IsValid is false and Enable reads false.
 */
using System.Collections.Generic;
using MUEngine;
using UnityEngine;
using UnityEngine.UI;

namespace PrilaTia.Story
{
    /// <summary>
    /// 古风背景组件
    /// </summary>
    public class PoemBackgroundWidget : IStoryUIWidget
    {
        public const string ASSET_NAME = "UI-StoryPoemBg.prefab";

        public static List<string> PRELOAD_ASSET_LIST = new List<string>(5) {
            ASSET_NAME,
            "juqing-1.png",
            "juqing-2.png",
            "juqing-3.png",
            "juqing-4.png"
        };

        /// <summary>
        /// Requested visibility, stored separately because the game object may not exist yet.
        /// </summary>
        private bool _enable = false;
        private float _alpha;

        /// <summary>
        /// Blocks a second request while one is pending. Once loading finishes the flag is false
        /// again, so a later Initialize call loads the prefab again.
        /// </summary>
        private bool isLoadingAsset = false;    // 是否正在加载中
        private GameObject uiGameObj = null;
        private Image imgBg = null;
        private Image imgCloud1 = null;
        private Image imgCloud2 = null;
        private Image imgCloud3 = null;
        private Image imgCloud4 = null;

        #region Properties

        public bool Enable
        {
            get
            {
                // Reflects the live object, so it reads false before loading even if true was set.
                return uiGameObj == null ? false : uiGameObj.activeSelf;
            }

            set
            {
                _enable = value;
                if (uiGameObj != null)
                {
                    uiGameObj.SetActive(value);
                }
            }
        }

        public bool IsValid
        {
            get { return uiGameObj != null; }
        }

        /// <summary>
        /// 0.0f - 1.0f
        /// </summary>
        public float Alpha
        {
            get
            {
                return _alpha;
            }

            set
            {
                _alpha = value;

                UpdateImageAlpha();
            }
        }

        #endregion

        public void Initialize()
        {
            if (isLoadingAsset)
                return;

            isLoadingAsset = true;
            MURoot.ResMgr.GetAsset(ASSET_NAME, (name, obj) =>
            {
                isLoadingAsset = false;

                uiGameObj = obj as GameObject;
                // Applies any Enable value that was set while the asset was loading.
                uiGameObj.SetActive(_enable);
                uiGameObj.transform.SetParent(StoryUIManager.UIRoot.transform);

                var canvas = uiGameObj.GetComponent<Canvas>();
                // Sorting order -1 draws this canvas beneath canvases with order 0 or higher.
                canvas.sortingOrder = -1;
                canvas.worldCamera = StoryModule.ClientProxy.GetUICamera();

                StoryUIWidget.SetLayerToUI(uiGameObj);

                // The prefab must contain these exact child paths for the five images to be found.
                imgBg = uiGameObj.transform.Find("UI-juqingmuban2").Find("Image-ditu").GetComponent<Image>();
                var clouds = uiGameObj.transform.Find("UI-juqingmuban2").Find("GameObject");
                imgCloud1 = clouds.Find("Image1-1").GetComponent<Image>();
                imgCloud2 = clouds.Find("Image1-2").GetComponent<Image>();
                imgCloud3 = clouds.Find("Image2-1").GetComponent<Image>();
                imgCloud4 = clouds.Find("Image2-2").GetComponent<Image>();

                // Applies any Alpha value that was set while the asset was loading.
                UpdateImageAlpha();
            });
        }

        private void UpdateImageAlpha()
        {
            if (!IsValid)
                return;

            var rgba = Color.white;
            rgba.a = Alpha;

            imgCloud1.color = rgba;
            imgCloud2.color = rgba;
            imgCloud3.color = rgba;
            imgCloud4.color = rgba;

            // The backdrop gets 40% of the cloud alpha. With Alpha 0.5, the clouds get 0.5 and the
            // backdrop gets 0.2.
            rgba.a *= 0.4f;
            imgBg.color = rgba;
        }
    }

}
