/*
 * Keyframe position event for a StoryActor, built on trace-node keyframes; it exposes the owning
 * actor, a serialized snap-to-ground flag and a typed trace control view.
 */
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryActor), typeof(FActorPositionTrack), "位置 (关键帧)", 6)]
    public partial class FActorPositionEvent : FKeyFrameEvent<FKeyFrameTraceNode, FTraceNode>, IActorEvent, IUniformKeyFrameEvent, ITranslationMoveable, IRotationMoveable, IVisualizedEvent
    {
        /// <summary>
        /// Serialized so the flag is saved with the event; read and written through SnapToGround.
        /// </summary>
        [SerializeField]
        private bool _snapToGround;

        public StoryActor ActorOwner
        {
            // Null when the timeline owner is not a StoryActor.
            get { return Track.Timeline.StoryOwner as StoryActor; }
        }

        /// <summary>
        /// 设置演员位置优先级，尽可能晚更新
        /// </summary>
        public override int UpdatePriority
        {
            // This runs late, so keyframed positions override other position events in the same
            // frame.
            get { return FEventUpdateOrder.ActorPosition; }
        }

        /// <summary>
        /// 附加在地面（或者物体）上
        /// </summary>
        public bool SnapToGround
        {
            get { return _snapToGround; }
            set { _snapToGround = value; }
        }
        
        private FKeyFrameTraceView _controlView;
        public FKeyFrameTraceView ControlView
        {
            get { return _controlView; }
        }
        /// <summary>
        /// The explicit interface member returns the typed trace view as the general
        /// FEventControlView that IVisualizedEvent requires.
        /// </summary>
        FEventControlView IVisualizedEvent.ControlView
        {
            get { return ControlView; }
        }
    }
}
