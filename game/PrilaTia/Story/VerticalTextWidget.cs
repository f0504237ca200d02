using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Text written top to bottom: a column one character wide in the story font, so each
    /// character wraps to its own line. SizePercent scales it about its centre (the size fade).
    /// </summary>
    public class VerticalTextWidget : BaseTextWidget
    {
        private const string FONT_ASSET_NAME = "juqingwenzi.ttf";

        protected override string CanvasName
        {
            get { return "VerticalText"; }
        }

        protected override string FontName
        {
            get { return FONT_ASSET_NAME; }
        }

        /// <summary>
        /// 1 is the full size, 0 nothing.
        /// </summary>
        public float SizePercent
        {
            get { return TextRectTrans.localScale.x; }
            set { TextRectTrans.localScale = new Vector3(value, value, 1.0f); }
        }

        protected override void OnSetDefaultValue()
        {
            base.OnSetDefaultValue();
            LineSpacing = 1.0f;
            TextAlignment = TextAnchor.MiddleCenter;
            Size = new Vector2(DefaultFontSize, 640.0f);
            SizePercent = 1.0f;
        }
    }
}
