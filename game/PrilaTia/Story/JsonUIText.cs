using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// UI对象。<br/>
    /// </summary>
    public class JsonUIText : JsonStoryComponent
    {
        /// <summary>
        /// 文字。
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 自定义字体资源名称。null则使用通用字体。
        /// </summary>
        public string CustomFontName { get; set; }

        /// <summary>
        /// 文字颜色。
        /// </summary>
        public Color TextColor { get; set; }

        /// <summary>
        /// 文本的大小。
        /// </summary>
        public int FontSize { get; set; }

        /// <summary>
        /// 枢轴点（缩放、旋转以此为基础点）
        /// </summary>
        public Vector2 Pivot { get; set; }

        /// <summary>
        /// 锚点位置最低点。
        /// </summary>
        public Vector2 AnchorMin { get; set; }

        /// <summary>
        /// 锚点位置最高点。
        /// </summary>
        public Vector2 AnchorMax { get; set; }

        /// <summary>
        /// 启用阴影。
        /// </summary>
        public bool EnableShadow { get; set; }
        
        /// <summary>
        /// 阴影颜色。
        /// </summary>
        public Color ShadowColor { get; set; }

        /// <summary>
        /// 启用描边。
        /// </summary>
        public bool EnableOutline { get; set; }

        /// <summary>
        /// 描边颜色。
        /// </summary>
        public Color OutlineColor { get; set; }

        /// <summary>
        /// 初始可见。
        /// </summary>
        public bool StartVisible { get; set; }

        /// <summary>
        /// 初始文本颜色。
        /// </summary>
        public Color StartTextColor { get; set; }

        /// <summary>
        /// 初始缩放。
        /// </summary>
        public Vector2 StartScale2 { get; set; }

        /// <summary>
        /// 初始旋转。度为单位。
        /// </summary>
        public float StartRotation { get; set; }

        /// <summary>
        /// 初始位置。
        /// </summary>
        public Vector2 StartPosition { get; set; }

        /// <summary>
        /// UI text backed by StoryUIText. It has no I18n hooks, so its Text is not swapped by the
        /// story-level replace.
        /// </summary>
        protected override System.Type ComponentType
        {
            get
            {
                return typeof(StoryUIText);
            }
        }
    }
}
