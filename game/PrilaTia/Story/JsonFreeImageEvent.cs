/*
 * Event data for a free-placed image: sprite path, offsets from the default spot, fade times, a
 * scale for fade in, display and fade out, and a draw order. It creates an FFreeImageEvent
 * component.
 */
using System;

namespace PrilaTia.Story
{
    class JsonFreeImageEvent: JsonEvent
    {
        /// <summary>
        /// 图片资源名（包含路径）。
        /// </summary>
        public string SpriteAssetName { get; set; }

        /// <summary>
        /// 相对于默认位置X方向的偏移程度。
        /// </summary>
        public float OffsetX { get; set; }

        /// <summary>
        /// 相对于默认位置Y方向的偏移程度。
        /// </summary>
        public float OffsetY { get; set; }

        /// <summary>
        /// 图片淡入时间。
        /// </summary>
        public float FadeInTime { get; set; }

        /// <summary>
        /// 图片淡出时间。
        /// </summary>
        public float FadeOutTime { get; set; }

        /// <summary>
        /// 淡入时的相对程度。
        /// </summary>
        public float FadeInScale { get; set; }

        /// <summary>
        /// 淡出时的相对程度。
        /// </summary>
        public float FadeOutScale { get; set; }

        /// <summary>
        /// 显示时的相对程度。
        /// </summary>
        public float NormalScale { get; set; }

        /// <summary>
        /// 绘制优先级。
        /// </summary>
        public int SortingOrder { get; set; }

        public JsonFreeImageEvent()
        {
            this.SpriteAssetName = string.Empty;
            // Both fade scales default to 1, while NormalScale gets no default here and starts at
            // 0 unless set.
            this.FadeInScale = this.FadeOutScale = 1;
        }

        public override Type GetFEventType()
        {
            return typeof(FFreeImageEvent);
        }

        public override void PreloadResource()
        {
            // Only the sprite is preloaded, with a null extension, unlike the ".prefab" used for
            // actors. JsonStory calls this only for events on timelines whose owner is enabled.
            StoryUtility.PreloadResource(this.SpriteAssetName, null);
        }
    }
}
