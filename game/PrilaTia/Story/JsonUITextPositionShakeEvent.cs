/*
 * Shake animation for UI text: a shake frequency plus JsonKeyFrameUIShake keys, which start as an
 * empty list. JsonEvent.ToGameObject uses GetFEventType to add an FUITextPositionShakeEvent
 * component. Unlike the other UI text keyframe events, this class is public.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    /// <summary>
    /// UI Text 抖动事件
    /// </summary>
    public class JsonUITextPositionShakeEvent : JsonKeyFrameEvent
    {
        /// <summary>
        /// 抖动频率。
        /// </summary>
        public float ShakeFrequence { get; set; }

        /// <summary>
        /// 关键帧列表。
        /// </summary>
        public List<JsonKeyFrameUIShake> KeyFrames { get; set; }

        public JsonUITextPositionShakeEvent()
        {
            KeyFrames = new List<JsonKeyFrameUIShake>();
        }

        public override System.Type GetFEventType()
        {
            return typeof(FUITextPositionShakeEvent);
        }
    }
}
