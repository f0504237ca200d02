/*
 * Moves the owning StoryActor to a target position over the event's length, turning it to face the
 * target horizontally and optionally playing a jump animation. OnTrigger snaps straight to the
 * target when the event is reached at or past its end. During playback it instead starts a
 * MoveSlerp over the remaining time. OnFinish snaps to the target, while OnStop returns to the
 * start position and resets the animator. The target and animation name round-trip through
 * JsonActorFlyJumpEvent.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 轻功跳跃
    /// </summary>
    [FEvent(typeof(StoryActor), "位置高级/轻功跳跃", 13)]
    public class FActorFlyJumpEvent : FEvent, IActorEvent, IVisualizedEvent
    {
        [NotifyChange] public Vector3 TargetPosition { get { return _targetPosition; } set { _targetPosition = value; } }
        [SerializeField] private Vector3 _targetPosition;
        [SerializeField] private string _jumpAnimation = string.Empty;

        private FActorFlyJumpEventView _controlView;
        private Vector3 initPosition;
        private Quaternion initRotation;
        public StoryActor ActorOwner { get { return Track.Timeline.StoryOwner as StoryActor; } }
        /// <summary>
        /// Runs in the actor-position update order together with other movement events.
        /// </summary>
        public override int UpdatePriority { get { return FEventUpdateOrder.ActorPosition; } }
        public string JumpAnimation { get { return _jumpAnimation; } set { _jumpAnimation = value; } }
        public override string Text { get { return string.Format("动画:{0}, 移动至:{1}", JumpAnimation ?? string.Empty, TargetPosition); } }
        public FActorFlyJumpEventView ControlView { get { return _controlView; } }
        FEventControlView IVisualizedEvent.ControlView { get { return ControlView; } }

        protected override void SetDefaultValues()
        {
            // A new event targets the ground point under the screen centre.
            TargetPosition = MUUtility.ScreenCenterToUpGroundPosition();
        }

        protected override void OnSaveInitState()
        {
            initPosition = ActorOwner.Position;
            initRotation = ActorOwner.Rotation;
        }

        protected override void OnRestoreInitState()
        {
            ActorOwner.Position = initPosition;
            ActorOwner.Rotation = initRotation;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // 时间轴跳转至结束帧
            if (timeSinceTrigger >= LengthTime)
            {
                // Example: with a LengthTime of 2, a trigger at 2.5 seconds places the actor on
                // the target without turning or animating.
                ActorOwner.Position = TargetPosition;
                return;
            }

            if (Sequence.IsPlaying)
            {
                Vector3 targetDirection = TargetPosition - ActorOwner.Position;
                // The height difference is dropped, so the actor only turns about the vertical
                // axis toward the target.
                targetDirection.y = 0;
                ActorOwner.Rotation = Quaternion.LookRotation(targetDirection);
                // The slerp gets only the time left. Triggered 0.5 seconds late on a 2-second
                // event, it lands in 1.5 seconds, at the event's end.
                ActorOwner.MoveSlerp(TargetPosition, LengthTime - timeSinceTrigger);
                if (!string.IsNullOrEmpty(JumpAnimation))
                    ActorOwner.PlayAnimation(JumpAnimation, 0f);
            }
        }

        protected override void OnFinish()
        {
            // The slerp is stopped first so it cannot pull the actor off the target after the
            // position is set.
            ActorOwner.StopSlerp();
            ActorOwner.Position = TargetPosition;
        }

        protected override void OnStop()
        {
            ActorOwner.StopSlerp();
            // Unlike OnFinish, stopping puts the actor back at the position saved by
            // OnSaveInitState; rotation is not touched here.
            ActorOwner.Position = initPosition;
            ActorOwner.ResetAnimator(0f);
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorFlyJumpEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            (target as JsonActorFlyJumpEvent).TargetPosition = TargetPosition;
            (target as JsonActorFlyJumpEvent).JumpAnimation = JumpAnimation;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorFlyJumpEvent;
            TargetPosition = jsonEvent.TargetPosition;
            JumpAnimation = jsonEvent.JumpAnimation;
        }
    }
}
