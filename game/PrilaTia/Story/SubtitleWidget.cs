/*
 * A text widget on the "Subtitle" canvas that uses a fixed font at default size 24. Its defaults
 * pin a 1000 by 50 box to the bottom centre of its parent with line spacing 1.0.
 */
using MUEngine;
using UnityEngine;
using UnityEngine.UI;

namespace PrilaTia.Story
{
    /// <summary>
    /// 剧情中的字幕.
    /// </summary>
    public class SubtitleWidget : BaseTextWidget
    {
        private const string CHINESE_FONT = "Chinese_1.ttf";

        protected override string CanvasName
        {
            get { return "Subtitle"; }
        }

        protected override int DefaultFontSize
        {
            get { return 24; }
        }

        protected override string FontName
        {
            get { return CHINESE_FONT; }
        }

        protected override void OnSetDefaultValue()
        {
            base.OnSetDefaultValue();

            LineSpacing = 1.0f;

            AnchorMin = new Vector2(0.5f, 0.0f);
            AnchorMax = new Vector2(0.5f, 0.0f);
            Size = new Vector2(1000, 50);
        }
    }

}
