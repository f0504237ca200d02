/*
 * Full-screen effect events: a keyframed float effect with a ForceEnable flag that maps to
 * FMotionBlurEvent, a UI effect placed by asset, layer, anchors, position and scale, and a
 * keyframed camera shake. Each class only stores data and names its runtime event type.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    class JsonMotionBlueEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameFloat> KeyFrames { get; set; }

        public bool ForceEnable { get; set; }

        public JsonMotionBlueEvent()
        {
            KeyFrames = new List<JsonKeyFrameFloat>();
        }

        public override Type GetFEventType()
        {
            return typeof(FMotionBlurEvent);
        }
    }

    class JsonPlayUIEffectEvent : JsonEvent
    {
        public string AssetName { get; set; }

        public int Layer { get; set; }

        public UnityEngine.Vector2 AnchoredPosition { get; set; }

        public UnityEngine.Vector2 AnchorMin { get; set; }

        public UnityEngine.Vector2 AnchorMax { get; set; }

        /// <summary>
        /// Scale has no constructor default, so it is (0, 0) unless the data sets it.
        /// </summary>
        public UnityEngine.Vector2 Scale { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FPlayUIEffectEvent);
        }
    }

    /// <summary>
    /// Shake parameters come per keyframe from JsonKeyFrameShakeCamera rather than from event-level
    /// fields.
    /// </summary>
    class JsonShakeCameraEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameShakeCamera> KeyFrames { get; set; }

        public JsonShakeCameraEvent()
        {
            KeyFrames = new List<JsonKeyFrameShakeCamera>();
        }

        public override Type GetFEventType()
        {
            return typeof(FShakeCameraEvent);
        }
    }
}
