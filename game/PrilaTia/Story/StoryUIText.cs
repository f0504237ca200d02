/*
 * Story component that shows one text label on a pooled UITextWidget borrowed lazily from
 * StoryUIManager, with each property forwarding to that widget. Most setters compare first and
 * write to the widget only when the value differs. The font name is kept locally and applied only
 * by ReloadFont or the OnLoadResource callback. PrePlay restores the Start values before a play,
 * and the JSON hooks save and restore text, font, colours, anchoring, shadow, outline and start
 * values.
 */
using MUEngine;
using UnityEngine;

namespace  PrilaTia.Story
{
    /// <summary>
    /// 故事场景中UI界面中包含的文本
    /// 文本将绘制在StoryUI的canvas画布上
    /// </summary>
	public class StoryUIText : StoryComponent
    {
        /// <summary>
        /// Initialized when the component object is constructed, so a new component starts with the
        /// client's default font name.
        /// </summary>
        private string _customFontName = StoryModule.ClientProxy.GetDefaultFontName();
        /// <summary>
        /// Start values PrePlay applies before each play, saved with the label's other properties.
        /// </summary>
        public float StartRotation = 0.0f;
        public bool StartVisible = true;
        public Color StartTextColor = Color.white;
        public Vector2 StartPosition = Vector2.zero;
        public Vector2 StartScale2 = Vector2.one;

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visible
        {
            get
            {
                // Shows or hides the whole text canvas.
                return TextWidget.Enable;
            }
            set
            {
                TextWidget.Enable = value;
            }
        }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get
            {
                return TextWidget.Text;
            }
            set
            {
                // Writes through every time, unlike the setters below that compare first.
                TextWidget.Text = value;
            }
        }

        /// <summary>
        /// 自定义字体 AtlasName
        /// </summary>
        public string CustomFontName
        {
            get
            {
                return _customFontName;
            }
            set
            {
                // Only records the name; nothing loads or changes on screen until ReloadFont or
                // LoadResource.
                if (_customFontName != value)
                {
                    _customFontName = value;
                }
            }
        }

        /// <summary>
        /// 文字颜色
        /// </summary>
        public Color TextColor
        {
            get
            {
                return TextWidget.TextColor;
            }
            set
            {
                // This and the setters below skip the widget write when the value already equals
                // the current one by the type's == operator.
                if (TextWidget.TextColor != value)
                {
                    TextWidget.TextColor = value;
                }
            }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        public int FontSize
        {
            get
            {
                return TextWidget.FontSize;
            }
            set
            {
                // Font size is not touched by PrePlay; it keeps the deserialized or last set
                // value.
                if (TextWidget.FontSize != value)
                {
                    TextWidget.FontSize = value;
                }
            }
        }

        /// <summary>
        /// 文本的上下左右对齐方式
        /// </summary>
        public TextAnchor TextAlignment
        {
            get
            {
                // Not serialized, so after loading it keeps whatever the widget has.
                return TextWidget.TextAlignment;
            }
            set
            {
                if (TextWidget.TextAlignment != value)
                {
                    TextWidget.TextAlignment = value;
                }
            }
        }

        /// <summary>
        /// 控件左下角中心坐标 中心0.5，左下0
        /// </summary>
        public Vector2 AnchorMin
        {
            get
            {
                return TextWidget.AnchorMin;
            }
            set
            {
                if (TextWidget.AnchorMin != value)
                {
                    TextWidget.AnchorMin = value;
                }
            }
        }

        /// <summary>
        /// 控件右上角中心坐标 中心0.5，右上1
        /// </summary>
        public Vector2 AnchorMax
        {
            get
            {
                return TextWidget.AnchorMax;
            }
            set
            {
                if (TextWidget.AnchorMax != value)
                {
                    TextWidget.AnchorMax = value;
                }
            }
        }

        /// <summary>
        /// 控件中心点 左下角0,
        /// </summary>
        public Vector2 Pivot
        {
            get
            {
                return TextWidget.Pivot;
            }
            set
            {
                if (TextWidget.Pivot != value)
                {
                    TextWidget.Pivot = value;
                }
            }
        }

        /// <summary>
        /// 文字当前位置
        /// </summary>
        public Vector2 AnchoredPosition
        {
            get
            {
                // Not serialized directly; PrePlay sets it from StartPosition.
                return TextWidget.AnchoredPosition;
            }
            set
            {
                if (TextWidget.AnchoredPosition != value)
                {
                    TextWidget.AnchoredPosition = value;
                }
            }
        }

        /// <summary>
        /// 文字绘制区域
        /// </summary>
        public Vector2 Size
        {
            get
            {
                // Not serialized, so after loading it keeps whatever the widget has.
                return TextWidget.Size;
            }
            set
            {
                if (TextWidget.Size != value)
                {
                    TextWidget.Size = value;
                }
            }
        }

        /// <summary>
        /// 是否开启文字阴影
        /// </summary>
        public bool EnableShadow
        {
            get
            {
                return TextWidget.EnableShadow;
            }
            set
            {
                if (TextWidget.EnableShadow != value)
                {
                    TextWidget.EnableShadow = value;
                }
            }
        }

        /// <summary>
        /// 文字阴影颜色
        /// </summary>
        public Color ShadowColor
        {
            get
            {
                return TextWidget.ShadowColor;
            }
            set
            {
                if (TextWidget.ShadowColor != value)
                {
                    TextWidget.ShadowColor = value;
                }
            }
        }

        /// <summary>
        /// 是否开启文字描边
        /// </summary>
        public bool EnableOutline
        {
            get
            {
                return TextWidget.EnableOutline;
            }
            set
            {
                if (TextWidget.EnableOutline != value)
                {
                    TextWidget.EnableOutline = value;
                }
            }
        }

        /// <summary>
        /// 文字描边颜色
        /// </summary>
        public Color OutlineColor
        {
            get
            {
                return TextWidget.OutlineColor;
            }
            set
            {
                if (TextWidget.OutlineColor != value)
                {
                    TextWidget.OutlineColor = value;
                }
            }
        }

        public Vector2 Scale2
        {
            get
            {
                // Scale2 and Rotation are not serialized; PrePlay sets them from StartScale2 and
                // StartRotation.
                return TextWidget.Scale2;
            }
            set
            {
                if (TextWidget.Scale2 != value)
                {
                    TextWidget.Scale2 = value;
                }
            }
        }

        public float Rotation
        {
            get
            {
                return TextWidget.Rotation;
            }
            set
            {
                if (TextWidget.Rotation != value)
                {
                    TextWidget.Rotation = value;
                }
            }
        }

        private UITextWidget _textWidget = null;
        private UITextWidget TextWidget
        {
            // Every property of this component goes through here, so the first read or write
            // borrows a widget from the pool, and a widget whose canvas object was destroyed is
            // rebuilt by Initialize before it is returned.
            get
            {
                if (_textWidget == null)
                {
                    _textWidget = StoryUIManager.Instance.GetWidget<UITextWidget>();
                }
                if (!_textWidget.IsValid) //检测Widget及Canvas有效性
                {
                    _textWidget.Initialize();
                }
                return _textWidget;
            }
        }

        public override string DefaultName
        {
            get
            {
                return "UI演员 - 文字";
            }
        }

        public override void PrePlay()
        {
            // The check reads the text now on the widget; empty text hides the label and leaves
            // start values unapplied. Visible is set first, then colour, position, scale and
            // rotation; size, alignment, shadow and outline are left as they are.
            if (string.IsNullOrEmpty(Text))
            {
                Visible = false;
                return;
            }
            Visible = StartVisible;
            TextColor = StartTextColor;
            AnchoredPosition = StartPosition;
            Scale2 = StartScale2;
            Rotation = StartRotation;
        }

        public void ReloadFont()
        {
            // Applies CustomFontName to the widget; needed after assigning the name, since that
            // setter only stores it.
            TextWidget.SetTextFont(CustomFontName);
        }

        protected override bool OnLoadResource()
        {
            // An empty font name counts as loaded without any request.
            if (string.IsNullOrEmpty(CustomFontName))
            {
                HasResourceLoaded = true;
                return HasResourceLoaded;
            }

            HasResourceLoaded = false;
            // The returned flag depends on timing: if the callback runs before GetAsset returns,
            // true is returned and LoadResource raises ResourceLoaded; if it runs later, false is
            // returned and the callback only sets the flag.
            MURoot.ResMgr.GetAsset(CustomFontName, (name, obj) =>
            {
                HasResourceLoaded = true;
                TextWidget.SetTextFont(CustomFontName);
                // The font has been handed to SetTextFont by name, and this callback's reference
                // is given back right after.
                MURoot.ResMgr.ReleaseAsset(name, obj);
            });
            return HasResourceLoaded;
        }

        protected override void OnDestroyStoryComponent()
        {
            // Returns the widget to the pool directly rather than through its Dispose, so its
            // visibility and text stay as they are while pooled.
            if (_textWidget != null)
            {
                StoryUIManager.Instance.DisposeWidget(_textWidget);
                _textWidget = null;
            }
        }

        protected override System.Type JsonType
        {
            get { return typeof(JsonUIText); }
        }

        protected override void OnSetValueToJsonComponent(JsonStoryComponent target)
        {
            // Widget-backed values are read back from the widget, so the saved text, colours and
            // anchoring are what is currently shown. TextAlignment, Size, AnchoredPosition, Scale2
            // and Rotation are not written to the JSON object.
            base.OnSetValueToJsonComponent(target);

            //保存组件需要保存的变量值
            (target as JsonUIText).Text = Text;
            (target as JsonUIText).CustomFontName = CustomFontName;
            (target as JsonUIText).TextColor = TextColor;
            (target as JsonUIText).FontSize = FontSize;
            (target as JsonUIText).Pivot = Pivot;
            (target as JsonUIText).AnchorMin = AnchorMin;
            (target as JsonUIText).AnchorMax = AnchorMax;
            (target as JsonUIText).EnableShadow = EnableShadow;
            (target as JsonUIText).ShadowColor = ShadowColor;
            (target as JsonUIText).EnableOutline = EnableOutline;
            (target as JsonUIText).OutlineColor = OutlineColor;
            (target as JsonUIText).StartTextColor = StartTextColor;
            (target as JsonUIText).StartVisible = StartVisible;
            (target as JsonUIText).StartPosition = StartPosition;
            (target as JsonUIText).StartScale2 = StartScale2;
            (target as JsonUIText).StartRotation = StartRotation;
        }

        protected override void OnGetValueFromJsonEvent(JsonStoryComponent source)
        {
            // Restores in the same order as saved; the first write borrows a widget, and
            // CustomFontName is only stored, so the font applies on LoadResource or ReloadFont.
            base.OnGetValueFromJsonEvent(source);

            //获取保存的值
            JsonUIText jText = source as JsonUIText;
            // Text is set before anything else, so PrePlay's empty-text check sees the loaded
            // value.
            Text = jText.Text;
            CustomFontName = jText.CustomFontName;
            TextColor = jText.TextColor;
            FontSize = jText.FontSize;
            Pivot = jText.Pivot;
            AnchorMin = jText.AnchorMin;
            AnchorMax = jText.AnchorMax;
            EnableShadow = jText.EnableShadow;
            ShadowColor = jText.ShadowColor;
            EnableOutline = jText.EnableOutline;
            OutlineColor = jText.OutlineColor;
            StartTextColor = jText.StartTextColor;
            StartVisible = jText.StartVisible;
            StartPosition = jText.StartPosition;
            StartScale2 = jText.StartScale2;
            StartRotation = jText.StartRotation;
        }
	}

}
