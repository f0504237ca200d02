/*
 * Drives the owning StoryActor's animation speed from float keyframes on a keyframe track. The
 * base keyframe event picks the neighbouring keyframes, OnGetValueAt blends them, and
 * OnUpdateUsingValue writes the result to the actor. The speed in force before the event is saved
 * and restored around it. The keyframes round-trip through JsonActorAnimationSpeedEvent.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    // 使用关键帧设置主角的动画播放速度
    [FEvent(typeof(StoryActor), typeof(FKeyFrameTrack), "动画/动画速度 (关键帧)", 23)]
    public class FActorAnimationSpeedEvent : FSimpleKeyFrameEvent<FKeyFrameFloat, float>, IActorEvent
    {
        /// <summary>
        /// Speed captured by OnSaveInitState so that OnRestoreInitState can put the actor back
        /// exactly as it was.
        /// </summary>
        private float initSpeed;
        public StoryActor ActorOwner { get { return Track.Timeline.StoryOwner as StoryActor; } }

        protected override void OnSaveInitState()
        {
            initSpeed = ActorOwner.AnimationSpeed;
        }

        protected override void OnRestoreInitState()
        {
            ActorOwner.AnimationSpeed = initSpeed;
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // Keyframe evaluation runs only while the sequence is playing, so scrubbing or jumping
            // the timeline leaves the actor's speed untouched.
            if (Sequence.IsPlaying)
                base.OnUpdateEvent(timeSinceTrigger);
        }

        protected override void OnFinish()
        {
            // 如果没有传送过者直接跳过时间轴会出错
            if (Sequence.IsPlaying)
                ActorOwner.AnimationSpeed = 1f;
        }

        public override void RecordKeyFrame()
        {
            // A newly recorded keyframe takes the neutral speed 1, not the actor's current speed.
            RecordKeyFrame(1f);
        }

        protected override float OnGetValueAt(float frame, FKeyFrameFloat leftKeyFrame, FKeyFrameFloat rightKeyFrame)
        {
            // Example: left value 1, right value 3 and an eased percent of 0.5 give a speed of 2.
            float percent = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            return Mathf.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, percent);
        }

        protected override void OnUpdateUsingValue(float value)
        {
            ActorOwner.AnimationSpeed = value;
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorAnimationSpeedEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            var jsonEvent = target as JsonActorAnimationSpeedEvent;
            for (int i = 0; i < KeyFrames.Count; ++i)
            {
                jsonEvent.KeyFrames.Add(new JsonKeyFrameFloat(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorAnimationSpeedEvent;
            for (int i = 0; i < jsonEvent.KeyFrames.Count; ++i)
            {
                // Each keyframe is re-added with its frame, value and easing, so loading rebuilds
                // the same curve that OnSetValueToJsonEvnet wrote out.
                OnAddKeyFrameAt(jsonEvent.KeyFrames[i].Frame, jsonEvent.KeyFrames[i].Value, jsonEvent.KeyFrames[i].EasingType);
            }
        }
    }
}
