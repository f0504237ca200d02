/*
 * Story component that shows one image on a pooled BaseImageWidget borrowed lazily from
 * StoryUIManager, with each property forwarding to that widget. The Start fields hold the values
 * PrePlay restores before a play. OnLoadResource fetches AssetName and hands the name to the
 * widget's SetImage, and OnDestroyStoryComponent returns the widget to the pool. The JSON hooks
 * save and restore the asset name, sorting order, start values and anchoring.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 故事场景中UI界面中包含的图片
    /// 图片将绘制在StoryUI的canvas画布上
    /// </summary>
    public class StoryUIImage : StoryComponent
    {
        /// <summary>
        /// Values PrePlay applies before each play; they are serialized alongside AssetName.
        /// </summary>
        public float StartRotation = 0.0f;
        public bool StartVisible = true;
        public Color StartColor = Color.white;
        public Vector2 StartPosition = Vector2.zero;
        public Vector2 StartScale = Vector2.one;

        /// <summary>
        /// 图片名字
        /// </summary>
        public string AssetName
        {
            get;
            set;
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visible
        {
            get
            {
                // Shows or hides the widget's whole canvas object.
                return ImageWidget.Enable;
            }
            set
            {
                ImageWidget.Enable = value;
            }
        }


        public Color ImageColor
        {
            get
            {
                return ImageWidget.ImageColor;
            }
            set
            {
                ImageWidget.ImageColor = value;
            }
        }

        public Vector2 AnchoredPosition
        {
            get
            {
                return ImageWidget.AnchoredPosition;
            }
            set
            {
                ImageWidget.AnchoredPosition = value;
            }
        }

        public float Rotation
        {
            get
            {
                return ImageWidget.Rotation;
            }
            set
            {
                ImageWidget.Rotation = value;
            }
        }

        public Vector2 Scale
        {
            get
            {
                return ImageWidget.Scale2;
            }
            set
            {
                ImageWidget.Scale2 = value;
            }
        }

        public int SortingOrder
        {
            get
            {
                return ImageWidget.SortingOrder;
            }
            set
            {
                ImageWidget.SortingOrder = value;
            }
        }

        public Vector2 AnchorMin
        {
            get
            {
                return ImageWidget.AnchorMin;
            }
            set
            {
                ImageWidget.AnchorMin = value;
            }
        }

        public Vector2 AnchorMax
        {
            get
            {
                return ImageWidget.AnchorMax;
            }
            set
            {
                ImageWidget.AnchorMax = value;
            }
        }

        public Vector2 Pivot
        {
            get
            {
                return ImageWidget.Pivot;
            }
            set
            {
                ImageWidget.Pivot = value;
            }
        }

        public override string DefaultName
        {
            get
            {
                return "UI演员－图片";
            }
        }

        /// <summary>
        /// With no AssetName the image is hidden and start values are not applied. Visible is set
        /// first, then colour, position, rotation and scale.
        /// </summary>
        public override void PrePlay()
        {
            if (string.IsNullOrEmpty(AssetName))
            {
                Visible = false;
                return;
            }
            Visible = StartVisible;
            ImageColor = StartColor;
            AnchoredPosition = StartPosition;
            Rotation = StartRotation;
            Scale = StartScale;
        }

        /// <summary>
        /// Requests AssetName again through the widget, releasing any sprite it holds first.
        /// </summary>
        public void ReloadImage()
        {
            ImageWidget.SetImage(AssetName);
        }

        private BaseImageWidget _imageWidget = null;
        /// <summary>
        /// Every property of this component goes through here, so the first read or write borrows a
        /// widget from the pool. If its canvas object has been destroyed, Initialize rebuilds
        /// canvas and Image with default layout and no sprite, so the image has to be set again.
        /// </summary>
        private BaseImageWidget ImageWidget
        {
            get
            {
                if (_imageWidget == null)
                {
                    _imageWidget = StoryUIManager.Instance.GetWidget<BaseImageWidget>();
                }
                if (!_imageWidget.IsValid) //检测Image及Canvas有效性
                {
                    _imageWidget.Initialize();
                }
                return _imageWidget;
            }
        }

        protected override bool OnLoadResource()
        {
            // An empty name counts as loaded without any request.
            if (string.IsNullOrEmpty(AssetName))
            {
                HasResourceLoaded = true;
                return HasResourceLoaded;
            }

            HasResourceLoaded = false;
            // The returned flag depends on timing: if the callback runs before GetAsset returns,
            // true is returned and LoadResource raises ResourceLoaded; if it runs later, false is
            // returned and the callback only sets the flag.
            MURoot.ResMgr.GetAsset(AssetName, (name, obj) =>
            {
                HasResourceLoaded = true;
                ImageWidget.SetImage(AssetName);
                // SetImage makes its own request for the same name, so this reference is handed
                // back once that request is issued.
                MURoot.ResMgr.ReleaseAsset(name, obj);
            });
            return HasResourceLoaded;
        }

        /// <summary>
        /// Returns the widget to the pool directly rather than through its Dispose, so the widget's
        /// visibility and sprite stay as they are while pooled.
        /// </summary>
        protected override void OnDestroyStoryComponent()
        {
            if (_imageWidget != null)
            {
                StoryUIManager.Instance.DisposeWidget(_imageWidget);
                _imageWidget = null;
            }
        }

        protected override System.Type JsonType
        {
            get { return typeof(JsonUIImage); }
        }

        /// <summary>
        /// Anchors, pivot and sorting order are read back from the widget, so the saved layout is
        /// what the widget currently has.
        /// </summary>
        protected override void OnSetValueToJsonComponent(JsonStoryComponent target)
        {
            base.OnSetValueToJsonComponent(target);
            //保存组件需要保存的变量值
            (target as JsonUIImage).AssetName = AssetName;
            (target as JsonUIImage).SortingOrder = SortingOrder;
            (target as JsonUIImage).StartVisible = StartVisible;
            (target as JsonUIImage).StartColor = StartColor;
            (target as JsonUIImage).StartScale = StartScale;
            (target as JsonUIImage).StartRotation = StartRotation;
            (target as JsonUIImage).StartPosition = StartPosition;
            (target as JsonUIImage).AnchorMin = AnchorMin;
            (target as JsonUIImage).AnchorMax = AnchorMax;
            (target as JsonUIImage).Pivot = Pivot;
        }

        /// <summary>
        /// Writing SortingOrder and the anchors borrows a widget at once; AssetName is only stored
        /// here, and the image loads later through LoadResource or ReloadImage.
        /// </summary>
        protected override void OnGetValueFromJsonEvent(JsonStoryComponent source)
        {
            base.OnGetValueFromJsonEvent(source);
            //获取保存的值
            JsonUIImage jImage = source as JsonUIImage;
            AssetName = jImage.AssetName;
            SortingOrder = jImage.SortingOrder;
            StartVisible = jImage.StartVisible;
            StartColor = jImage.StartColor;
            StartScale = jImage.StartScale;
            StartRotation = jImage.StartRotation;
            StartPosition = jImage.StartPosition;
            AnchorMin = jImage.AnchorMin;
            AnchorMax = jImage.AnchorMax;
            Pivot = jImage.Pivot;
        }
    }
}
