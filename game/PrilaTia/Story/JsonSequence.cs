using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 剧情动画数据类。<br/>
    /// 从Json反序列化时，若没有标注为可选字段，则必须填写。否则读取将会失败。
    /// </summary>
    public class JsonSequence : JsonObject
    {
        /// <summary>
        /// Sequence ID。全局唯一。0为空引用。
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Sequence Name。
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否循环。
        /// </summary>
        public bool Loop{ get; set; }
        /// <summary>
        /// Sequence的版本号。
        /// </summary>
        public int Version { get; set; }
        /// <summary>
        /// 是否在开始的时候就自动播放。
        /// </summary>
        public bool PlayOnStart  { get; set; }
        /// <summary>
        /// 默认播放速度。
        /// </summary>
        public float DefaultSpeed { get; set; }
        /// <summary>
        /// 播放器更新方式。与Animation.updateMode及Animator.updateMode保持一致。
        /// </summary>
        public AnimatorUpdateMode UpdateMode { get; set; }
        /// <summary>
        /// 剧情时长。（单位：秒）
        /// </summary>
        public float LengthTime { get; set; }
        /// <summary>
        /// 动画帧率（frame/second）
        /// </summary>
        public int FrameRate { get; set; }
        /// <summary>
        /// 包含的容器列表。
        /// </summary>
        public List<JsonContainer> Containers { get; set; }

        /// <summary>
        /// Empty container list so a sequence with no containers can be iterated safely.
        /// </summary>
        public JsonSequence()
        {
            this.Containers = new List<JsonContainer>();
        }
    }
}
