/*
 * Older camera event forms, kept alongside the current ones. The _v01 position and
 * position-rotation classes derive from JsonEvent directly, so they lack an event-level
 * EasingType, yet they map to the same runtime types as their newer JsonKeyFrameEvent
 * counterparts. JsonEnableCameraEvent adds a camera ID to camera activation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    class JsonCameraPositionEvent_v01 : JsonEvent
    {
        public List<JsonKeyFrameV3> KeyFrames { get; set; }

        public JsonCameraPositionEvent_v01()
        {
            KeyFrames = new List<JsonKeyFrameV3>();
        }

        public override Type GetFEventType()
        {
            return typeof(FCameraPositionEvent);
        }
    }

    class JsonKeyFrameSpaceState : JsonKeyFrame
    {
        public Vector3 Position { get; set; }

        public Vector3 Rotation { get; set; }

        public JsonKeyFrameSpaceState() { }

        /// <summary>
        /// Both conversion members throw InvalidOperationException naming the concrete type. Any
        /// code that converts keyframes generically through GetFKeyFrameType or GetValue stops with
        /// that exception on this class.
        /// </summary>
        public override Type GetFKeyFrameType()
        {
            throw new InvalidOperationException(string.Format("{0} 类不支持获取对应的FKeyFrame类型", this.GetType()));
        }

        public override System.Object GetValue()
        {
            throw new InvalidOperationException(string.Format("{0} 类不支持获取数值", this.GetType()));
        }
    }

    class JsonCameraPositionRotationEvent_v01 : JsonEvent
    {
        public List<JsonKeyFrameSpaceState> KeyFrames { get; set; }

        public JsonCameraPositionRotationEvent_v01()
        {
            KeyFrames = new List<JsonKeyFrameSpaceState>();
        }

        public override Type GetFEventType()
        {
            return typeof(FCameraPositionRotationEvent);
        }
    }

    public class JsonEnableCameraEvent : JsonCameraActivateEvent
    {
        public int CameraID { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FEnableCameraEvent);
        }
    }
}
