/*
 * Event data for a full colored background with fade in and fade out and an optional custom draw
 * layer. JsonEvent.ToGameObject uses GetFEventType to add an FColorBackgroundEvent component.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    class JsonColorBackgroundEvent: JsonEvent
    {
        /// <summary>
        /// 淡入时间。
        /// </summary>
        public float FadeInTime { get; set; }
        /// <summary>
        /// 淡出时间。
        /// </summary>
        public float FadeOutTime { get; set; }
        /// <summary>
        /// 颜色。
        /// </summary>
        public string BgColor_Str { get; set; }
        /// <summary>
        /// The JSON carries only BgColor_Str; this property parses it through StoryUtility on each
        /// read and writes the string back on each set.
        /// </summary>
        internal Color BgColor
        {
            get
            {
                return StoryUtility.StringToColor(this.BgColor_Str);
            }
            set
            {
                this.BgColor_Str = StoryUtility.ColorToString(value);
            }
        }
        /// <summary>
        /// 使用自定义的Layer。默认包含在UI的Layer里。
        /// </summary>
        public bool UseCustomLayer { get; set; }

        /// <summary>
        /// 如果使用自定义Layer，绘制顺序。
        /// </summary>
        public int CustomLayerOrder { get; set; }

        public JsonColorBackgroundEvent()
        {
            // Black is the default background, stored directly in its string form.
            BgColor_Str = StoryUtility.ColorToString(Color.black);
        }

        public override Type GetFEventType()
        {
            return typeof(FColorBackgroundEvent);
        }
    }
}
