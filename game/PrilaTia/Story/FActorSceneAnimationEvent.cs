/*
 * Variant of the play-animation event for clips that animate the actor in scene space. The
 * transition is always zero, so the clip starts without a blend. Each update resets the actor to
 * Offset, identity rotation and unit scale before the base logic poses the clip. Rotation and
 * scale are saved and restored alongside the base class's culling mode and position.
 */
using System;
using UnityEngine;
using MUEngine;
using LightFace;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryActor), "动画/播放场景动画", 22)]
    public partial class FActorSceneAnimationEvent : FActorPlayAnimationEvent
    {
        [SerializeField]
        private Vector3 _offset = Vector3.zero;
        private Quaternion initRotation;
        private Vector3 initScale;

        public Vector3 Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
        /// <summary>
        /// Always 0, so cross-fades have no blend and the transition snap point falls on the event
        /// start. The inherited setter still stores a value that is never read back here.
        /// </summary>
        public override float TransitionDuration
        {
            get { return 0f; }
        }
        protected override void OnSaveInitState()
        {
            base.OnSaveInitState();

            initRotation = ActorOwner.Rotation;
            initScale = ActorOwner.Scale;
        }
        protected override void OnRestoreInitState()
        {
            base.OnRestoreInitState();
            
            ActorOwner.Rotation = initRotation;
            ActorOwner.Scale = initScale;
        }
        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // The reset comes first, so a non-empty position trace in the base update can still
            // override Offset.
            ActorOwner.SetPosition(Offset);
            ActorOwner.Rotation = Quaternion.Euler(Vector3.zero);
            ActorOwner.Scale = Vector3.one;

            base.OnUpdateEvent(timeSinceTrigger);
        }

        /// <summary>
        /// While scrubbing inside the event's range, keeps the actor at Offset; it does nothing
        /// during playback or outside the range.
        /// </summary>
        public void EditorUpdate()
        {
            if (Sequence.IsPlaying)
                return;

            int currentFrame = Sequence.CurrentFrame;
            if (!FrameRange.Contains(currentFrame))
                return;

            ActorOwner.SetPosition(Offset);
        }
    }
}
