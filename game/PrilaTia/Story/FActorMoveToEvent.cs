/*
 * Moves a story actor in a straight line from its saved start position to a target ground point
 * over the event's length, while turning it toward the target at a capped angular speed. It can
 * also play a walk clip during the move and a stand clip at the end. Preloading fetches the walk
 * clip first. OnSaveInitState stores the start position and rotation, and the interpolation in the
 * Control part reads those values, so they must be saved before the first update. OnTrigger
 * computes the turn once. Each update then recomputes position and rotation from the saved values.
 * When the sequence is not playing, the walk clip is posed by hand from elapsed time.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 演员移动到指定位置
    /// </summary>
    [FEvent(typeof(StoryActor), "位置高级/移动至", 11)]
    public partial class FActorMoveToEvent : FPreloadEvent, IActorEvent, ITranslationMoveable, IRotationMoveable, IVisualizedEvent
    {
        [SerializeField]
        private Vector3 _targetPosition;
        [SerializeField]
        private string _walkAnimation = string.Empty;
        [SerializeField]
        private string _standAnimation = string.Empty;
        /// <summary>
        /// Default 240 degrees per second: a 180-degree turn takes 0.75 s, unless the event is
        /// shorter.
        /// </summary>
        [SerializeField]
        private float _turnSpeed = 240f;//单位：度/秒

        /// <summary>
        /// 目标地面位置
        /// </summary>
        [NotifyChange]
        public Vector3 TargetPosition
        {
            get { return _targetPosition; }
            set { _targetPosition = value; }
        }

        /// <summary>
        /// 移动时的动画名称
        /// </summary>
        public string WalkAnimation
        {
            get { return _walkAnimation; }
            set { _walkAnimation = value; }
        }

        /// <summary>
        /// 移动结束时的站立动画名称
        /// </summary>
        public string StandAnimation
        {
            get { return _standAnimation; }
            set { _standAnimation = value; }
        }
        /// <summary>
        /// 转向角速度：单位：度/秒，最低为10度
        /// </summary>
        public float TurnSpeed
        {
            get { return _turnSpeed; }
            // Values at or below 10 become 10, so TurnSpeed is never zero when InitializeParams
            // divides by it; setting 5 stores 10.
            set { _turnSpeed = (value > 10f) ? value : 10f; }
        }

        /// <summary>
        /// 剧情演员
        /// </summary>
        public StoryActor ActorOwner
        {
            // The `as` cast yields null when the timeline owner is not a StoryActor, and every
            // method here dereferences it.
            get { return Track.Timeline.StoryOwner as StoryActor; }
        }

        /// <summary>
        /// 设置演员位置优先级，尽可能晚更新
        /// </summary>
        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.ActorPosition; }
        }

        public override string Text
        {
            get
            {
                return string.Format("{0} | {1}", TargetPosition, WalkAnimation);
            }
        }

        private FActorMoveToEventView _controlView;
        public FActorMoveToEventView ControlView
        {
            get { return _controlView; }
        }
        FEventControlView IVisualizedEvent.ControlView
        {
            get { return ControlView; }
        }

        /// <summary>
        /// Seconds spent turning. InitializeParams sets it, and it is never longer than LengthTime.
        /// </summary>
        private float actualTurnDuration;
        private Quaternion targetRotation;
        private Vector3 initPosition;
        private Quaternion initRotation;

        public override float PreloadTimespan
        {
            get { return 1000f; }
        }

        /// <summary>
        /// With no walk clip the load completes at once; otherwise the callback fires when
        /// PreloadStory delivers the clip, and the clip itself is ignored.
        /// </summary>
        protected override void OnStartPreload(Action loadedCallback)
        {
            if (string.IsNullOrEmpty(WalkAnimation))
            {
                MUUtility.SafeInvoke(loadedCallback);
                return;
            }

            ActorOwner.PreloadStory(WalkAnimation, (clip) =>
            {
                MUUtility.SafeInvoke(loadedCallback);
            });
        }
        protected override void SetDefaultValues()
        {
            TriggerOnSkip = true;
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
            // Runs on each trigger from the actor's current position and facing, and must come
            // before the updates that read actualTurnDuration and targetRotation.
            InitializeParams();
            // The 0.2 s cross-fade into the walk clip only happens when the trigger lands before
            // the event's end; jumping past the event skips it.
            if (timeSinceTrigger < LengthTime && !string.IsNullOrEmpty(WalkAnimation))
                ActorOwner.CrossFade(WalkAnimation, 0.2f, 0);
        }
        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // Both are derived from saved start values and elapsed time, so scrubbing in either
            // direction gives the same pose.
            SetActorPosition(timeSinceTrigger);
            SetActorRotation(timeSinceTrigger);

            //手动播动画
            if (timeSinceTrigger < LengthTime && !Sequence.IsPlaying)
            {
                // Example: a 0.8 s clip at 2.0 s gives 2.0 % 0.8 = 0.4, so the percent is 0.5. The
                // percent is -1 when no clip length is known, which skips the posing.
                float percent = GetAnimationPercent(GetWalkClipLength(), timeSinceTrigger);
                if (percent > 0f)
                {
                    // Speed 0 freezes the animator so that PlayAnimation's sampled pose holds
                    // until the next update.
                    ActorOwner.AnimationSpeed = 0f;
                    ActorOwner.PlayAnimation(WalkAnimation, percent);
                }
            }
        }
        protected override void OnFinish()
        {
            // Without a stand clip, the walk animation is left running.
            if (!string.IsNullOrEmpty(StandAnimation))
                ActorOwner.CrossFade(StandAnimation, 0.2f, 0);
        }
        protected override void OnStop()
        {
            base.OnStop();
            ActorOwner.ResetAnimator();
        }
        protected override void OnPause()
        {
            // Pause and resume only touch the animator speed when the walk clip has a positive
            // length, freezing it at 0 and restoring it to 1.
            if (GetWalkClipLength() > 0f)
                ActorOwner.AnimationSpeed = 0f;
        }
        protected override void OnResume()
        {
            if (GetWalkClipLength() > 0f)
                ActorOwner.AnimationSpeed = 1f;
        }
    }
}
