/*
 * Sun light event whose JsonKeyFrameSunLight keyframes carry color, rotation and intensity. It
 * maps to FSunLightEvent and starts with an empty keyframe list.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    // 太阳光的事件，命名不知道怎么命名比较好，非标参数
    class JsonSunLightEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameSunLight> KeyFrames { get; set; }

        public JsonSunLightEvent()
        {
            KeyFrames = new List<JsonKeyFrameSunLight>();
        }

        public override Type GetFEventType()
        {
            return typeof(FSunLightEvent);
        }
    }
}
