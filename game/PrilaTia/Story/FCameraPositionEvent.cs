/*
 * Drives the story camera's position from keyframes. Each key added through OnAddKeyFrameAt or
 * edited through OnUpdateKeyFrameValue is also handed to an FKeyFrameTrace. Positions between keys
 * are read from that trace rather than from the keyframes, and a removed key leaves the trace
 * before it leaves the base list. Loading rebuilds every key through OnAddKeyFrameAt, so the trace
 * fills as it goes.
 */
using UnityEngine;
using MUEngine;
using System;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryCamera), typeof(FCameraPositionTrack), "位置 (关键帧)", 1)]
    public class FCameraPositionEvent : FKeyFrameEvent<FKeyFrameTraceNode, FTraceNode>, ICameraMoveEvent, IUniformKeyFrameEvent, IVisualizedEvent
    {
        /// <summary>
        /// This trace is serialized alongside KeyFrames; code reaches it through PositionTrace so
        /// that it exists before use.
        /// </summary>
        [SerializeField]
        FKeyFrameTrace _positionTrace;

        private FKeyFrameTraceView _controlView;

        /// <summary>
        /// OnSaveInitState captures this position and OnRestoreInitState puts it back.
        /// </summary>
        private Vector3 initPosition;

        public StoryCamera CameraOwner { get { return Track.Timeline.StoryOwner as StoryCamera; } }

        public override int UpdatePriority { get { return FEventUpdateOrder.CameraPosition; } }

        public FKeyFrameTraceView ControlView{get { return _controlView; }}

        FEventControlView IVisualizedEvent.ControlView { get { return ControlView; } }

        #region Properties
        /// <summary>
        /// Creates the trace on first access when none was serialized.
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
        #endregion

        #region Methods
        protected override void OnSaveInitState()
        {
            initPosition = CameraOwner.Position;
        }

        protected override void OnRestoreInitState()
        {
            CameraOwner.Position = initPosition;
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            FTraceNode node = FTraceNode.Create(CameraOwner.Position);
            RecordKeyFrame(node);
        }

        /// <summary>
        /// After the base adds the key, the first key object with that frame is found and passed to
        /// the trace; if no key has that frame, the trace is left unchanged.
        /// </summary>
        protected override void OnAddKeyFrameAt(int frame, FTraceNode value, FEasingType easingType = FEasingType.Linear)
        {
            base.OnAddKeyFrameAt(frame, value, easingType);

            for (int i = 0; i < KeyFrames.Count; ++i)
            {
                if (KeyFrames[i].Frame == frame)
                {
                    PositionTrace.AddKeyFrame(KeyFrames[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// The edited key is re-submitted through the trace's AddKeyFrame, the same entry used for
        /// new keys.
        /// </summary>
        protected override void OnUpdateKeyFrameValue(FKeyFrameTraceNode keyFrame, FTraceNode value)
        {
            base.OnUpdateKeyFrameValue(keyFrame, value);

            PositionTrace.AddKeyFrame(keyFrame);
        }

        /// <summary>
        /// The trace entry is removed first, while the key is still in the base list; a key that is
        /// not an FKeyFrameTraceNode reaches the trace as null.
        /// </summary>
        public override void RemoveKeyFrame(FKeyFrameBase keyFrame)
        {
            PositionTrace.RemoveKeyFrame(keyFrame as FKeyFrameTraceNode);

            base.RemoveKeyFrame(keyFrame);
        }

        protected override void OnUpdateKeyFrame(FKeyFrameTraceNode keyFrame)
        {
            CameraOwner.Position = keyFrame.Value.Position;
        }

        /// <summary>
        /// Samples the trace at the fractional frame; the neighbouring keys passed in are not used.
        /// </summary>
        protected override void OnUpdateKeyFrameTween(float frame, FKeyFrameTraceNode leftKeyFrame, FKeyFrameTraceNode rightKeyFrame)
        {
            CameraOwner.Position = GetValueAt(frame).Position;
        }

        /// <summary>
        /// GetValueAt reuses this single node, so each call overwrites the Position of the object
        /// it returned before; callers must copy the position rather than keep the node.
        /// </summary>
        private FTraceNode tempTraceNode = FTraceNode.Create();

        public override FTraceNode GetValueAt(float frame)
        {
            tempTraceNode.Position = PositionTrace.GetPosition(frame);

            return tempTraceNode;
        }

        void IUniformKeyFrameEvent.UniformKeyFrames(int start, int end)
        {
            PositionTrace.UniformAllKeyFrames(start, end);
        }

        /// <summary>
        /// Returns the key positions in list order, or null when there are no keys.
        /// </summary>
        Vector3[] ICameraMoveEvent.GetCameraPathNode()
        {
            if (KeyFrames.Count == 0)
                return null;
            Vector3[] nodes = new Vector3[KeyFrames.Count];
            for (int i = 0; i < nodes.Length; ++i)
                nodes[i] = KeyFrames[i].Value.Position;

            return nodes;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonCameraPositionEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            JsonCameraPositionEvent json = target as JsonCameraPositionEvent;
            for (int i = 0; i < KeyFrames.Count; ++i)
            {
                json.KeyFrames.Add(new JsonKeyFrameTraceNode(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonCameraPositionEvent json = source as JsonCameraPositionEvent;
            if (json != null)
            {
                for (int i = 0; i < json.KeyFrames.Count; ++i)
                    OnAddKeyFrameAt(json.KeyFrames[i].Frame, json.KeyFrames[i].Value, json.KeyFrames[i].EasingType);
            }
            else
            {
                // Keys from JsonCameraPositionEvent_v01 are added with Linear easing, each value
                // wrapped in an FTraceNode.
                JsonCameraPositionEvent_v01 jsonV1 = source as JsonCameraPositionEvent_v01;
                if (jsonV1 != null)
                {
                    for (int i = 0; i < jsonV1.KeyFrames.Count; ++i)
                    {
                        JsonKeyFrameV3 kf = jsonV1.KeyFrames[i];
                        FTraceNode value = FTraceNode.Create(kf.Value);
                        OnAddKeyFrameAt(kf.Frame, value, FEasingType.Linear);
                    }
                }
            }
        }
        #endregion
        
    }
}
