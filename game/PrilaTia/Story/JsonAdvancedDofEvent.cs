/*
 * The serialized depth-of-field event. It holds DOF keyframes, a force-enable flag and a focal
 * actor id. The id defaults to -1, which the property summary treats as not set.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    internal class JsonAdvancedDofEvent : JsonKeyFrameEvent
    {
        public JsonAdvancedDofEvent()
        {
            FocalActorID = -1;
            KeyFrames = new List<JsonKeyFrameDofParam>();
        }

        public List<JsonKeyFrameDofParam> KeyFrames { get; set; }

        /// <summary>
        ///     强制开启
        /// </summary>
        public bool ForceEnable { get; set; }

        /// <summary>
        ///     景深台词的目标Actor,若不设置或者为-1,那么在台词的focalActor属性会使用除了相机的看向都忽视角色来决定
        /// </summary>
        public int FocalActorID { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FAdvancedDofEvent);
        }
    }
}
