using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// StoryComponent数据基类。<br/>
    /// 从Json反序列化时，若没有标注为可选字段，则必须填写。否则读取将会失败。
    /// </summary>
    public abstract class JsonStoryComponent : JsonObject
    {
        /// <summary>
        /// 名字。
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// ID。
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 是否启用。
        /// </summary>
        public virtual bool IsEnable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 组件类型。
        /// </summary>
        protected abstract Type ComponentType { get; }

        /// <summary>
        /// 实例化StoryComponent。
        /// </summary>
        public StoryComponent ToGameObject()
        {
            // Creates a new unnamed GameObject. ComponentType must derive from StoryComponent or
            // the result is null.
            return new GameObject().AddComponent(this.ComponentType) as StoryComponent;
        }

        /// <summary>
        /// 预载入Json内使用的表现资源。
        /// </summary>
        public virtual void PreloadResource()
        {

        }
    }
}
