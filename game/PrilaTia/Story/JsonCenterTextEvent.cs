/*
 * The serialized centered-text event. It adds a vertical offset, width, font size, a separate
 * effect asset name, and custom layer settings. Defaults are width 840, font size 40, no effect
 * asset, and the custom layer off with order 0.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonCenterTextEvent : JsonBaseTextEvent
    {
        public JsonCenterTextEvent()
        {
            Width = 840;
            FontSize = 40;
            EffectAsset = string.Empty;
            UseCustomLayer = false;
            CustomLayerOrder = 0;
        }

        public float OffsetY { get; set; }

        public float Width { get; set; }

        public int FontSize { get; set; }

        /// <summary>
        ///     分开渲染字体特效的名字
        /// </summary>
        public string EffectAsset { get; set; }

        /// <summary>
        ///     禁用自定义Layer
        /// </summary>
        public bool UseCustomLayer { get; set; }

        /// <summary>
        ///     自定义Layer的大小
        /// </summary>
        public int CustomLayerOrder { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FCenterTextEvent);
        }
    }
}
