/*
 * The serialized black-background text event. It holds fade-in and fade-out times and custom layer
 * settings, all zero or false unless set. It matches JsonTextWhiteBgEvent field for field and
 * differs only in restoring as an FTextBlackBgEvent.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonTextBlackBgEvent : JsonEvent
    {
        public JsonTextBlackBgEvent()
        {
        }

        /// <summary>
        ///     淡入时间
        /// </summary>
        public float FadeInTime { get; set; }

        /// <summary>
        ///     淡出时间
        /// </summary>
        public float FadeOutTime { get; set; }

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
            return typeof(FTextBlackBgEvent);
        }
    }
}
