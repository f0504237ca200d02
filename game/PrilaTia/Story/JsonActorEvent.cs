/*
 * Actor story events. Each class holds the fields read from story data and overrides GetFEventType
 * to name the runtime event type built from it during playback. Keyframed variants derive from
 * JsonKeyFrameEvent, which gives them one easing type for the whole event, and their constructors
 * start the keyframe list empty rather than null. The shader texture variant also overrides
 * PreloadResource and hands its texture name to StoryUtility.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    public class JsonActorMoveToEvent : JsonEvent
    {
        public Vector3 TargetPosition { get; set; }
        public string WalkAnimation { get; set; }
        public string StandAnimation { get; set; }
        public float TurnSpeed { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FActorMoveToEvent);
        }
    }

    public class JsonActorPlayAnimationEvent : JsonEvent
    {
        public string AnimationName { get; set; }

        public string StateName { get; set; }

        public float TransitionDuration { get; set; }

        public float AnimationStartTime { get; set; }

        public float Speed { get; set; }

        public bool KeepFinishedPose { get; set; }

        public List<Vector3> PositionTrace { get; set; }

        /// <summary>
        /// Speed starts at 1 while the other numeric fields stay at 0, so an event created without
        /// a Speed value carries 1. PositionTrace starts as an empty list instead of null.
        /// </summary>
        public JsonActorPlayAnimationEvent()
        {
            Speed = 1f;
            PositionTrace = new List<Vector3>();
        }

        public override Type GetFEventType()
        {
            return typeof(FActorPlayAnimationEvent);
        }
    }

    /// <summary>
    /// Maps to the same FActorPositionEvent as JsonActorPositionEvent_v01, but uses curve-capable
    /// trace-node keyframes and has an event-level EasingType.
    /// </summary>
    class JsonActorPositionEvent : JsonKeyFrameEvent
    {
        public bool SnapToGround { get; set; }

        public List<JsonKeyFrameTraceNode> KeyFrames { get; set; }

        public JsonActorPositionEvent()
        {
            KeyFrames = new List<JsonKeyFrameTraceNode>();
        }

        public override Type GetFEventType()
        {
            return typeof(FActorPositionEvent);
        }
    }

    /// <summary>
    /// The base constructor still runs, so this class keeps the Speed = 1 default and the empty
    /// PositionTrace. It adds only Offset and a different runtime type.
    /// </summary>
    class JsonActorSceneAnimationEvent : JsonActorPlayAnimationEvent
    {
        public Vector3 Offset { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FActorSceneAnimationEvent);
        }
    }

    /// <summary>
    /// Adds a texture name to the fields inherited from JsonActorShaderEvent and preloads the
    /// texture by that name.
    /// </summary>
    class JsonActorShaderTextureEvent : JsonActorShaderEvent
    {
        public string TextureName { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FActorShaderTextureEvent);
        }

        public override void PreloadResource()
        {
            StoryUtility.PreloadResource(TextureName);
        }
    }

    class JsonActorShaderTextureOffsetEvent : JsonKeyFrameEvent
    {
        public string MaterialName { get; set; }

        public string PropertyName { get; set; }

        public List<JsonKeyFrameV2> KeyFrames { get; set; }

        public JsonActorShaderTextureOffsetEvent()
        {
            KeyFrames = new List<JsonKeyFrameV2>();
        }

        public override Type GetFEventType()
        {
            return typeof(FActorShaderTextureOffsetEvent);
        }
    }

    /// <summary>
    /// Holds no data of its own; it only selects FActorVisibleEvent.
    /// </summary>
    class JsonActorVisibleEvent : JsonEvent
    {
        public override Type GetFEventType()
        {
            return typeof(FActorVisibleEvent);
        }
    }
}
