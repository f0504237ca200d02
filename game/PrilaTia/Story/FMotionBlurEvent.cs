/*
 * Blends the story effect manager's motion-blur strength between float key frames, and keeps the
 * blur shader on from trigger until finish or stop. RecordKeyFrame captures the current strength,
 * OnGetValueAt eases between the two key frames around a frame, and OnUpdateUsingValue writes the
 * result back. ForceEnable and the key frames are saved to and loaded from JsonMotionBlueEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Motion blur of the whole screen, its strength (-1..1) blended between key frames; the blur
    /// is on while the event runs.
    /// </summary>
    [FEvent(typeof(StoryEffect), typeof(FKeyFrameTrack), "画面效果/运动模糊 (关键帧|仅高配)", 11)]
    public class FMotionBlurEvent : FSimpleKeyFrameEvent<FKeyFrameFloat, float>, IHighQualityOnlyEvent
    {
        [SerializeField]
        private bool _forceEnable;

        public bool ForceEnable
        {
            get { return _forceEnable; }
            set { _forceEnable = value; }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // With no key frames the shader stays off, though finish and stop still call
            // DisableShader.
            if (KeyFrameCount > 0)
            {
                StoryEffectManager.Instance.MotionBlur.EnableShader();
            }
        }

        protected override void OnFinish()
        {
            StoryEffectManager.Instance.MotionBlur.DisableShader();
        }

        protected override void OnStop()
        {
            StoryEffectManager.Instance.MotionBlur.DisableShader();
        }

        public override void RecordKeyFrame()
        {
            RecordKeyFrame(StoryEffectManager.Instance.MotionBlur.Strength);
        }

        protected override float OnGetValueAt(float frame, FKeyFrameFloat leftKeyFrame, FKeyFrameFloat rightKeyFrame)
        {
            // The strength is blended by the eased percent: going from -1 to 1 at an eased percent
            // of 0.25, it is -0.5.
            return Mathf.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, GetEasingPercent(frame, leftKeyFrame, rightKeyFrame));
        }

        protected override void OnUpdateUsingValue(float value)
        {
            StoryEffectManager.Instance.MotionBlur.Strength = value;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonMotionBlueEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonMotionBlueEvent json = target as JsonMotionBlueEvent;
            json.ForceEnable = ForceEnable;
            // Each float key frame is appended to the JSON list as a JsonKeyFrameFloat.
            for (int i = 0; i < KeyFrames.Count; i++)
            {
                json.KeyFrames.Add(new JsonKeyFrameFloat(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonMotionBlueEvent json = source as JsonMotionBlueEvent;
            ForceEnable = json.ForceEnable;
            for (int i = 0; i < json.KeyFrames.Count; i++)
            {
                // The key frames are rebuilt one at a time, each with its frame, value and easing
                // type.
                OnAddKeyFrameAt(json.KeyFrames[i].Frame, json.KeyFrames[i].Value, json.KeyFrames[i].EasingType);
            }
        }
    }
}
