/*
 * Keyframe event that moves an actor through recorded positions. Every keyframe addition, value
 * update and removal is mirrored into an FKeyFrameTrace, and GetValueAt reads in-between positions
 * from that trace. Recording captures the actor's current position, moved to the ground when
 * SnapToGround is set. The actor's position before the event is saved and restored around it.
 */
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    public partial class FActorPositionEvent : FKeyFrameEvent<FKeyFrameTraceNode, FTraceNode>, IActorEvent, IUniformKeyFrameEvent, ITranslationMoveable, IRotationMoveable
    {
        [SerializeField]
        private FKeyFrameTrace _positionTrace;

        private Vector3 initPosition;

        /// <summary>
        /// The serialized trace may be null, so it is created on first access.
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

        protected override void OnSaveInitState()
        {
            initPosition = ActorOwner.Position;
        }
        protected override void OnRestoreInitState()
        {
            ActorOwner.SetPosition(initPosition);
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            Vector3 recordPosition = ActorOwner.Position;

            if (SnapToGround)
                recordPosition = MUUtility.GetGroundPosition(recordPosition);

            RecordKeyFrame(FTraceNode.Create(recordPosition));
        }
        /// <summary>
        /// After the base adds the keyframe, the first keyframe found at that frame is handed to
        /// the trace. If none matches, the trace is not changed.
        /// </summary>
        protected override void OnAddKeyFrameAt(int frame, FTraceNode value, FEasingType easingType = FEasingType.Linear)
        {
            base.OnAddKeyFrameAt(frame, value, easingType);

            //添加与更新要同步轨迹的关键帧
            for (int i = 0; i < KeyFrames.Count; i++)
            {
                if (KeyFrames[i].Frame == frame)
                {
                    PositionTrace.AddKeyFrame(KeyFrames[i]);
                    return;
                }
            }
        }
        protected override void OnUpdateKeyFrameValue(FKeyFrameTraceNode keyFrame, FTraceNode value)
        {
            // The trace receives the same keyframe again after its value changes, through
            // AddKeyFrame.
            base.OnUpdateKeyFrameValue(keyFrame, value);

            //添加与更新要同步轨迹的关键帧
            PositionTrace.AddKeyFrame(keyFrame);
        }
        public override void RemoveKeyFrame(FKeyFrameBase keyFrame)
        {
            //去除轨迹中的节点
            PositionTrace.RemoveKeyFrame(keyFrame as FKeyFrameTraceNode);

            base.RemoveKeyFrame(keyFrame);
        }
        protected override void OnUpdateKeyFrame(FKeyFrameTraceNode keyFrame)
        {
            ActorOwner.SetPosition(keyFrame.Value.Position, SnapToGround);
        }
        protected override void OnUpdateKeyFrameTween(float frame, FKeyFrameTraceNode leftKeyFrame, FKeyFrameTraceNode rightKeyFrame)
        {
            // In-between frames take the trace's position at the fractional frame, not a blend of
            // the two neighbouring keyframes computed here.
            ActorOwner.SetPosition(GetValueAt(frame).Position, SnapToGround);
        }

        /// <summary>
        /// A single node is reused by every GetValueAt call, so a returned value is overwritten by
        /// the next call.
        /// </summary>
        private FTraceNode tempTraceNode = FTraceNode.Create();

        public override FTraceNode GetValueAt(float frame)
        {
            tempTraceNode.Position = PositionTrace.GetPosition(frame);
            return tempTraceNode;
        }

        // 均分关键帧
        void IUniformKeyFrameEvent.UniformKeyFrames(int start, int end)
        {
            // Spacing of keyframes between the two frames is done entirely by the trace.
            PositionTrace.UniformAllKeyFrames(start, end);
        }
    }
}
