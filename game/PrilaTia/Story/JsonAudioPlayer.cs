/*
 * Audio player data holding only a start volume; it becomes a StoryAudioPlayer component, and
 * Volume gets no constructor default, so it starts at 0.
 */
using System;

namespace PrilaTia.Story
{
    /// <summary>
    /// 剧情声音播放器数据类。<br/>
    /// 从Json反序列化时，若没有标注为可选字段，则必须填写。否则读取将会失败。
    /// </summary>
    public class JsonAudioPlayer:JsonStoryComponent
    {
        /// <summary>
        /// 初始音量。（0.0～1.0）
        /// </summary>
        public float Volume { get; set; }

        protected override System.Type ComponentType
        {
            get
            {
                return typeof(StoryAudioPlayer);
            }
        }
    }
}
