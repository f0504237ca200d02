/*
 * Plays an animation clip on a story actor over the event's span, starting at an offset into the
 * clip and at a chosen speed. It can also move the actor along a list of points in step with clip
 * progress. During playback it cross-fades once at trigger and lets the animator run. When
 * scrubbing, it freezes the animator and poses each update at the computed fraction.
 * currentPercent holds the progress and is shared by trigger, update, pause, resume and finish: it
 * is -1 when no clip length is found and 1 or more once the clip has ended. The culling mode and
 * position are saved and restored around the event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryActor), "动画/播放动画", 21)]
    public partial class FActorPlayAnimationEvent : FPreloadEvent, IActorEvent
    {
        [SerializeField]
        private string _animationName = string.Empty;
        /// <summary>
        /// When non-empty, this takes precedence over _animationName for playback and preloading,
        /// through ActualName.
        /// </summary>
        [SerializeField]
        private string _stateName = string.Empty;
        [SerializeField]
        private float _transitionDuration = 0.2f;
        /// <summary>
        /// Seconds into the clip where playback begins. It is added to scaled elapsed time before
        /// dividing by the clip length.
        /// </summary>
        [SerializeField]
        private float _animationStartTime = 0f;
        [SerializeField]
        private float _speed = 1f;
        [SerializeField]
        private bool _keepFinishedPose = false;//保留末尾姿势
        /// <summary>
        /// Points the actor passes through, spread evenly over clip progress from 0 to 1. An empty
        /// list leaves the position alone.
        /// </summary>
        [SerializeField]
        private List<Vector3> _positionTrace = new List<Vector3>();

        [NotifyChange]
        public string AnimationName
        {
            get { return _animationName; }
            set { _animationName = value; }
        }
        public string StateName
        {
            get { return _stateName; }
            set { _stateName = value; }
        }
        public virtual float TransitionDuration
        {
            get { return _transitionDuration; }
            set { _transitionDuration = value; }
        }
        public float AnimationStartTime
        {
            get { return _animationStartTime; }
            set { _animationStartTime = value; }
        }
        public float Speed
        {
            get { return _speed; }
            // The floor of 0.1 keeps Speed from being zero, so the clip always advances.
            set { _speed = (value < 0.1f) ? 0.1f : value; }
        }
        public bool KeepFinishedPose
        {
            get { return _keepFinishedPose; }
            // Also sets TriggerOnSkip to the same value, including when the value is loaded from
            // JSON.
            set { _keepFinishedPose = value; TriggerOnSkip = value;}
        }
        public List<Vector3> PositionTrace
        {
            get { return _positionTrace; }
            set { _positionTrace = value; }
        }

        public StoryActor ActorOwner
        {
            get { return Track.Timeline.StoryOwner as StoryActor; }
        }
        public string ActualName
        {
            get
            {
                if (!string.IsNullOrEmpty(StateName))
                    return StateName;
                return AnimationName;
            }
        }
        /// <summary>
        /// Tries StateName first and falls back to AnimationName. The lookup repeats on every
        /// access, and a result of 0 or less means neither name was found.
        /// </summary>
        public float ClipLength
        {
            get
            {
                float length = ActorOwner.GetClipLength(StateName);
                return length > 0f ? length : ActorOwner.GetClipLength(AnimationName);
            }
        }
        public float ActualLength
        {
            get
            {
                // Example: a 3 s clip starting at 1.2 gives 1.8; a start past the clip's end gives
                // 0.
                float length = ClipLength - AnimationStartTime;
                length = (length < 0f) ? 0f : length;
                return length;
            }
        }
        public override string Text
        {
            get { return ActualName; }
        }

        public void PreviewAnimation()
        {
            // Plays from the start at normal speed only while the playhead is outside the event,
            // so it does not fight the per-frame posing inside the event's range.
            if (FrameRange.Contains(Sequence.CurrentFrame))
                return;

            ActorOwner.AnimationSpeed = 1f;
            ActorOwner.PlayAnimation(ActualName, 0f);
        }

        public override float PreloadTimespan
        {
            get { return 1000f; }
        }

        protected override void OnStartPreload(Action loadedCallback)
        {
            // Preloads by ActualName, so a non-empty StateName is what gets fetched; an empty name
            // completes at once.
            if (string.IsNullOrEmpty(ActualName))
            {
                MUUtility.SafeInvoke(loadedCallback);
                return;
            }

            ActorOwner.PreloadStory(ActualName, (clip) =>
            {
                MUUtility.SafeInvoke(loadedCallback);
            });
        }
        protected override void OnSaveInitState()
        {
            initCullingMode = ActorOwner.CullingMode;
            initPosition = ActorOwner.Position;
        }
        protected override void OnRestoreInitState()
        {
            ActorOwner.CullingMode = initCullingMode;
            ActorOwner.SetPosition(initPosition);
        }
        protected override void OnTrigger(float timeSinceTrigger)
        {
            if (string.IsNullOrEmpty(ActualName))
                return;

            // AlwaysAnimate keeps the animator updating while the actor is off screen.
            // OnRestoreInitState puts back the saved mode.
            ActorOwner.CullingMode = AnimatorCullingMode.AlwaysAnimate;

            // Only during playback. When scrubbing, OnUpdateEvent poses the clip instead.
            if (Sequence.IsPlaying)
            {
                currentPercent = GetAnimationPercent(timeSinceTrigger);

                if (currentPercent < 1f)
                {
                    ActorOwner.AnimationSpeed = Speed;
                    // Example: a trigger 0.5 s in, at speed 2 with start time 1, gives clip time
                    // 2.0; with a 4 s clip that is a percent of 0.5. A clip already past its end
                    // at trigger time is not cross-faded.
                    float actualTime = timeSinceTrigger * Speed + AnimationStartTime;
                    ActorOwner.CrossFade(ActualName, TransitionDuration, actualTime);
                }

                SetActorPosition(currentPercent);
            }
        }
        protected override void OnStop()
        {
            ActorOwner.AnimationSpeed = 1f;
            ActorOwner.ResetAnimator();
        }
        protected override void OnPause()
        {
            if (ClipLength <= 0f)
                return;

            // Freezes only while inside the clip (0 up to but not including 1), so a finished or
            // missing clip keeps its current speed.
            if (currentPercent >= 0f && currentPercent < 1f)
                ActorOwner.AnimationSpeed = 0f;
        }
        protected override void OnResume()
        {
            ResumeAnimation();
        }
        protected override void OnFinish()
        {
            // Holds the last sampled pose by freezing the animator.
            if (KeepFinishedPose)
            {
                ActorOwner.AnimationSpeed = 0f;
                return;
            }

            // When scrubbing, the frozen animator is set running again at Speed.
            if (!Sequence.IsPlaying)
                ResumeAnimation();
        }
        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // With no clip length, neither the animation nor the position trace is applied.
            if (ClipLength <= 0f)
                return;

            currentPercent = GetAnimationPercent(timeSinceTrigger);

            // During playback the animator advances on its own, so only the position follows
            // progress.
            if (Sequence.IsPlaying)
            {
                SetActorPosition(currentPercent);
                return;
            }

            if (currentPercent >= 1f)
            {
                // Scrubbing past the clip's end un-freezes the animator rather than holding the
                // last frame.
                ResumeAnimation();
            }
            else
            {
                ActorOwner.AnimationSpeed = 0f;
                ActorOwner.PlayAnimation(ActualName, currentPercent);
                SetActorPosition(currentPercent);
            }

        }

        /// <summary>
        /// -1 until the first trigger or update computes a percent.
        /// </summary>
        private float currentPercent = -1f;
    }
}
