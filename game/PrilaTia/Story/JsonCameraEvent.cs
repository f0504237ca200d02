/*
 * Camera story events cover cut activation, orbiting a target, following or looking at a target, a
 * single move, and keyframed position, rotation and combined paths. Each class is a data holder
 * whose GetFEventType names the runtime camera event built from it. Keyframed classes derive from
 * JsonKeyFrameEvent for an event-level EasingType and create an empty keyframe list in their
 * constructor, so the list is never null on a new instance.
 */
using MUEngine;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Cut-in and cut-out each pair a duration with an ECameraCutToEffect. JsonEnableCameraEvent
    /// extends this class with a camera ID.
    /// </summary>
    public class JsonCameraActivateEvent : JsonEvent
    {
        public float CutInTime { get; set; }

        public ECameraCutToEffect CutInEffect { get; set; }

        public float CutOutTime { get; set; }

        public ECameraCutToEffect CutOutEffect { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FCameraActivateEvent);
        }
    }

    /// <summary>
    /// TargetID, TargetPosition, TargetYOffset, Mode and LookAtPitch are fixed for the whole event.
    /// Each JsonKeyFrameAroundState keyframe supplies the angle, distance and Y offset at its
    /// frame.
    /// </summary>
    class JsonCameraAroundTargetEvent : JsonKeyFrameEvent
    {
        public bool IsAroundPosition { get; set; }

        public int TargetID { get; set; }

        public Vector3 TargetPosition { get; set; }

        public float TargetYOffset { get; set; }

        public ECameraAroundMode Mode { get; set; }

        public float LookAtPitch { get; set; }

        public List<JsonKeyFrameAroundState> KeyFrames { get; set; }

        public JsonCameraAroundTargetEvent()
        {
            KeyFrames = new List<JsonKeyFrameAroundState>();
        }

        public override Type GetFEventType()
        {
            return typeof(FCameraAroundTargetEvent);
        }
    }

    /// <summary>
    /// Reuses every field of JsonCameraAroundTargetEvent, including its keyframe list, unchanged;
    /// only the runtime type differs.
    /// </summary>
    class JsonCameraAroundTargetRelativeEvent : JsonCameraAroundTargetEvent
    {
        public override Type GetFEventType()
        {
            return typeof(FCameraAroundTargetRelativeEvent);
        }
    }

    /// <summary>
    /// Target, offset and smoothing settings have no defaults besides their type's zero value, so
    /// SmoothingTime is 0 unless the data sets it.
    /// </summary>
    public class JsonCameraRelativePositionEvent : JsonEvent
    {
        public int TargetID { get; set; }

        public string TargetEntityNode { get; set; }

        public Vector3 Offset { get; set; }

        public bool IsAbsoluteOffset { get; set; }

        public bool IsSmooth { get; set; }

        public float SmoothingTime { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FCameraRelativePositionEvent);
        }
    }

    /// <summary>
    /// Shares the target, offset and smoothing fields of JsonCameraRelativePositionEvent, and adds
    /// IsLookAtPosition and TargetPosition.
    /// </summary>
    public class JsonCameraLookAtEvent : JsonEvent
    {
        public bool IsLookAtPosition { get; set; }

        public Vector3 TargetPosition { get; set; }

        // 相机要看的target的instance id
        public int TargetID { get; set; }

        public string TargetEntityNode { get; set; }

        public Vector3 Offset { get; set; }

        public bool IsAbsoluteOffset { get; set; }

        public bool IsSmooth { get; set; }

        public float SmoothingTime { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FCameraLookAtEvent);
        }
    }

    /// <summary>
    /// Not keyframed: it stores one target position and rotation with a single EasingType, plus the
    /// TargetAsPrePlayState flag.
    /// </summary>
    public class JsonCameraMoveToEvent : JsonEvent
    {
        public bool TargetAsPrePlayState { get; set; }

        public Vector3 TargetPosition { get; set; }

        public Vector3 TargetRotation { get; set; }

        public FEasingType EasingType { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FCameraMoveToEvent);
        }
    }

    /// <summary>
    /// Keyframes are JsonKeyFrameTraceNode values, the same curve-capable node type that actor
    /// position uses.
    /// </summary>
    class JsonCameraPositionEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameTraceNode> KeyFrames { get; set; }

        public JsonCameraPositionEvent()
        {
            KeyFrames = new List<JsonKeyFrameTraceNode>();
        }

        public override Type GetFEventType()
        {
            return typeof(FCameraPositionEvent);
        }
    }

    /// <summary>
    /// Each JsonKeyFrameCameraNode keyframe carries both a position and a rotation plus curve
    /// control data, so one list drives both.
    /// </summary>
    class JsonCameraPositionRotationEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameCameraNode> KeyFrames { get; set; }

        public JsonCameraPositionRotationEvent()
        {
            KeyFrames = new List<JsonKeyFrameCameraNode>();
        }

        public override Type GetFEventType()
        {
            return typeof(FCameraPositionRotationEvent);
        }
    }

    /// <summary>
    /// Rotation keyframes are plain Vector3 values without curve controls.
    /// </summary>
    class JsonCameraRotationEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameV3> KeyFrames { get; set; }

        public JsonCameraRotationEvent()
        {
            KeyFrames = new List<JsonKeyFrameV3>();
        }

        public override Type GetFEventType()
        {
            return typeof(FCameraRotationEvent);
        }
    }
}
