using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// UI对象。<br/>
    /// </summary>
    public class JsonUIImage : JsonStoryComponent
    {
        /// <summary>
        /// 图片资源名。
        /// </summary>
        public string AssetName { get; set; }
        
        /// <summary>
        /// 绘制优先级。
        /// </summary>
        public int SortingOrder { get; set; }

        /// <summary>
        /// 初始可见。
        /// </summary>
        public bool StartVisible { get; set; }
        
        /// <summary>
        /// 初始颜色。
        /// </summary>
        public Color StartColor { get; set; }
        
        /// <summary>
        /// 初始缩放。
        /// </summary>
        public Vector2 StartScale { get; set; }
        
        /// <summary>
        /// 初始旋转。度为单位。
        /// </summary>
        public float StartRotation { get; set; }

        /// <summary>
        /// 初始位置。
        /// </summary>
        public Vector2 StartPosition { get; set; }

        /// <summary>
        /// 锚点位置最低点。
        /// </summary>
        public Vector2 AnchorMin { get; set; }

        /// <summary>
        /// 锚点位置最高点。
        /// </summary>
        public Vector2 AnchorMax { get; set; }

        /// <summary>
        /// 枢轴点（缩放、旋转以此为基础点）
        /// </summary>
        public Vector2 Pivot { get; set; }

        /// <summary>
        /// UI image backed by StoryUIImage. Anchors and pivot follow RectTransform meaning.
        /// </summary>
        protected override System.Type ComponentType
        {
            get
            {
                return typeof(StoryUIImage);
            }
        }

        /// <summary>
        /// No extension is added, so AssetName must be a complete resource name.
        /// </summary>
        public override void PreloadResource()
        {
            StoryUtility.PreloadResource(this.AssetName, null);
        }
    }
}
