/*
 * Drives the story camera's position and rotation from one list of camera-node keyframes. Each
 * keyframe that is added or updated is also registered in a position trace, which gives
 * interpolated positions. Rotation comes from three per-axis curves built from the keyframes'
 * Euler angles. Playback, tweening and editor scrubbing all read a node through GetValueAt and
 * write it to the camera through UpdateCamera. Loading from json replays each saved keyframe
 * through OnAddKeyFrameAt, so the trace is filled as the keyframes arrive.
 */
using UnityEngine;
using System.Collections.Generic;
using MUEngine;
using System;

namespace PrilaTia.Story
{
    /// <summary>
    /// Keyframes position and rotation together. Position runs through a trace; rotation runs
    /// through three per-axis curves rebuilt when IsDirty.
    /// </summary>
    [FEvent(typeof(StoryCamera), typeof(FCameraPositionRotationTrack), "位置+朝向 (关键帧)", 0)]
    public class FCameraPositionRotationEvent : FKeyFrameEvent<FKeyFrameCameraNode, FCameraNode>, ICameraMoveEvent, IUniformKeyFrameEvent, IVisualizedEvent
    {
        /// <summary>
        /// Built only by RebuildRotationCurve, so reading rotation relies on IsDirty being true
        /// before first use.
        /// </summary>
        FKeyFrameCurve xRotationCurve;
        /// <summary>
        /// The y and z curves are built in the same pass as the x curve, so all three share the
        /// same keyframe frames and easing and are always read at the same frame.
        /// </summary>
        FKeyFrameCurve yRotationCurve;
        FKeyFrameCurve zRotationCurve;

        /// <summary>
        /// Serialized, so the trace and the keyframes registered in it are kept with the event.
        /// PositionTrace creates it when it is missing.
        /// </summary>
        [SerializeField]
        FKeyFrameTrace _positionTrace;

        private FKeyFrameCameraView _controlView;

        /// <summary>
        /// Captured by OnSaveInitState and written back by OnRestoreInitState. Rotation is held as
        /// a Quaternion, so a restore skips the Euler conversion that UpdateCamera uses.
        /// </summary>
        private Vector3 initPosition;
        private Quaternion initRotation;
        
        /// <summary>
        /// Resolved through the track's timeline on each access rather than cached.
        /// </summary>
        public StoryCamera CameraOwner { get { return Track.Timeline.StoryOwner as StoryCamera; } }

        /// <summary>
        /// Uses 201 like the rotation events, even though it also writes position.
        /// </summary>
        public override int UpdatePriority { get { return 201; } }

        #region Properties
        /// <summary>
        /// Created on first access, so new events and events loaded from json have a trace before
        /// any keyframe is mirrored into it.
        /// </summary>
        private FKeyFrameTrace PositionTrace
        {
            get
            {
                if (_positionTrace == null)
                {
                    _positionTrace = FKeyFrameTrace.Create(this);
                }
                return _positionTrace;
            }
        }

        public FKeyFrameCameraView ControlView { get { return _controlView; } }

        FEventControlView IVisualizedEvent.ControlView { get { return ControlView; } }
        #endregion

        #region Methods

        protected override void OnSaveInitState()
        {
            initPosition = CameraOwner.Position;
            initRotation = CameraOwner.Rotation;
        }

        protected override void OnRestoreInitState()
        {
            CameraOwner.Position = initPosition;
            CameraOwner.Rotation = initRotation;
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            TriggerOnSkip = true;
        }

        /// <summary>
        /// Snapshots the live camera position and rotation into a new node and passes it to the
        /// base overload.
        /// </summary>
        public override void RecordKeyFrame()
        {
            FCameraNode node = FCameraNode.Create(CameraOwner.Position, CameraOwner.Rotation);
            RecordKeyFrame(node);
        }

        protected override void OnAddKeyFrameAt(int frame, FCameraNode value, FEasingType easingType = FEasingType.Linear)
        {
            base.OnAddKeyFrameAt(frame, value, easingType);

            // Registers the keyframe object the base stored at this frame, not the raw value. It
            // stops at the first match, and if no keyframe has this frame the trace is left
            // unchanged.
            for (int i = 0; i < KeyFrames.Count; ++i)
            {
                if (KeyFrames[i].Frame == frame)
                {
                    PositionTrace.AddKeyFrame(KeyFrames[i]);
                    return;
                }
            }
        }

        protected override void OnUpdateKeyFrameValue(FKeyFrameCameraNode keyFrame, FCameraNode value)
        {
            base.OnUpdateKeyFrameValue(keyFrame, value);

            // Adding the keyframe again pushes the changed value into the trace. The rotation
            // curves are not touched here.
            PositionTrace.AddKeyFrame(keyFrame);
        }

        public override void RemoveKeyFrame(FKeyFrameBase keyFrame)
        {
            // The keyframe is removed from the trace before the base removes it from KeyFrames.
            // The as-cast gives null for a keyframe of another type.
            PositionTrace.RemoveKeyFrame(keyFrame as FKeyFrameCameraNode);

            base.RemoveKeyFrame(keyFrame);
        }

        protected override void OnUpdateKeyFrame(FKeyFrameCameraNode keyFrame)
        {
            // When sitting exactly on a keyframe, its stored value is applied directly and neither
            // the trace nor the curves are consulted.
            UpdateCamera(keyFrame.Value);
        }

        protected override void OnUpdateKeyFrameTween(float frame, FKeyFrameCameraNode leftKeyFrame, FKeyFrameCameraNode rightKeyFrame)
        {
            UpdateCamera(GetValueAt(frame));
        }

        /// <summary>
        /// Editor scrubbing goes through the same interpolation as playback.
        /// </summary>
        protected override void OnEditorUpdate(int frame)
        {
            UpdateCamera(GetValueAt(frame));
        }

        /// <summary>
        /// Shared instance returned by every GetValueAt call; callers must copy the values before
        /// the next call.
        /// </summary>
        FCameraNode tempCameraNode = FCameraNode.Create();

        public override FCameraNode GetValueAt(float frame)
        {
            // Both values are read into locals first, so the shared node is only written once both
            // lookups are done.
            Vector3 position = GetPositionValueAt(frame);
            Vector3 rotation = GetRotationValueAt(frame);

            tempCameraNode.Position = position;
            tempCameraNode.Rotation = rotation;

            return tempCameraNode;
        }

        private Vector3 GetPositionValueAt(float frame)
        {
            return PositionTrace.GetPosition(frame);
        }

        private Vector3 GetRotationValueAt(float frame)
        {
            // Curves are rebuilt lazily, at most once per change, and cleared only after the
            // rebuild succeeds.
            if (IsDirty)
            {
                RebuildRotationCurve();
                IsDirty = false;
            }
            // The curves are sampled at a float frame, although their nodes hold whole frames.
            float x = xRotationCurve.GetValue(frame);
            float y = yRotationCurve.GetValue(frame);
            float z = zRotationCurve.GetValue(frame);

            return new Vector3(x, y, z);
        }

        private void RebuildRotationCurve()
        {
            // The lists are built from scratch each time, so no adjusted angle from an earlier
            // rebuild carries over.
            List<FCurveNode> xRotationNodes = new List<FCurveNode>();
            List<FCurveNode> yRotationNodes = new List<FCurveNode>();
            List<FCurveNode> zRotationNodes = new List<FCurveNode>();

            for (int i = 0; i < KeyFrames.Count; ++i)
            {
                float xValue = KeyFrames[i].Value.Rotation.x;
                float yValue = KeyFrames[i].Value.Rotation.y;
                float zValue = KeyFrames[i].Value.Rotation.z;
                // Each angle is expressed relative to the previous keyframe's already adjusted
                // value, so the chain depends on keyframes being in frame order. The first
                // keyframe is used raw.
                if (i >= 1)
                {
                    xValue = StoryUtility.GetFormatedAngleValue(xRotationNodes[i - 1].Value, xValue);
                    yValue = StoryUtility.GetFormatedAngleValue(yRotationNodes[i - 1].Value, yValue);
                    zValue = StoryUtility.GetFormatedAngleValue(zRotationNodes[i - 1].Value, zValue);
                }
                // The frame is truncated to int for the curve node.
                xRotationNodes.Add(new FCurveNode(KeyFrames[i].Frame, xValue, KeyFrames[i].EasingType));
                yRotationNodes.Add(new FCurveNode(KeyFrames[i].Frame, yValue, KeyFrames[i].EasingType));
                zRotationNodes.Add(new FCurveNode(KeyFrames[i].Frame, zValue, KeyFrames[i].EasingType));
            }

            // The old curves are replaced wholesale, not edited.
            xRotationCurve = new FKeyFrameCurve(xRotationNodes);
            yRotationCurve = new FKeyFrameCurve(yRotationNodes);
            zRotationCurve = new FKeyFrameCurve(zRotationNodes);
        }

        private void UpdateCamera(FCameraNode node)
        {
            CameraOwner.Position = node.Position;
            // The node holds Euler degrees that the rebuild may have pushed past 360.
            // Quaternion.Euler accepts any angle, so 370 turns the camera the same way as 10.
            CameraOwner.Rotation = Quaternion.Euler(node.Rotation);
        }

        void IUniformKeyFrameEvent.UniformKeyFrames(int start, int end)
        {
            // Only the position trace is respaced here; this method never sets IsDirty, so
            // rotation curves are not rebuilt by it.
            PositionTrace.UniformAllKeyFrames(start, end);
        }

        Vector3[] ICameraMoveEvent.GetCameraPathNode()
        {
            // With no keyframes this returns null rather than an empty array. Otherwise it returns
            // the positions in KeyFrames order.
            if (KeyFrames.Count == 0)
                return null;
            Vector3[] nodes = new Vector3[KeyFrames.Count];
            for(int i = 0; i < nodes.Length; ++i)
                nodes[i] = KeyFrames[i].Value.Position;

            return nodes;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonCameraPositionRotationEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            // Each keyframe is wrapped whole in a JsonKeyFrameCameraNode, so frame, value and
            // easing are saved together.
            JsonCameraPositionRotationEvent json = target as JsonCameraPositionRotationEvent;
            for(int i = 0; i < KeyFrames.Count; ++i)
            {
                json.KeyFrames.Add(new JsonKeyFrameCameraNode(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonCameraPositionRotationEvent json = source as JsonCameraPositionRotationEvent;
            if (json != null)
            {
                // Loading goes through OnAddKeyFrameAt rather than straight into KeyFrames, so
                // each loaded keyframe is also registered in the position trace.
                for (int i = 0; i < json.KeyFrames.Count; ++i)
                    OnAddKeyFrameAt(json.KeyFrames[i].Frame, json.KeyFrames[i].Value, json.KeyFrames[i].EasingType);
            }
            else
            {
                // Older saved format: position and rotation come as separate fields, and easing is
                // forced to Linear.
                JsonCameraPositionRotationEvent_v01 jsonV1 = source as JsonCameraPositionRotationEvent_v01;
                if (jsonV1 != null)
                {
                    for(int i = 0; i < jsonV1.KeyFrames.Count; ++i)
                    {
                        JsonKeyFrameSpaceState kf = jsonV1.KeyFrames[i];
                        // The separate position and rotation fields are combined into one camera
                        // node before being added.
                        FCameraNode value = FCameraNode.Create(kf.Position, kf.Rotation);
                        OnAddKeyFrameAt(kf.Frame, value, FEasingType.Linear);
                    }
                }
            }
        }
        #endregion
    }
}
