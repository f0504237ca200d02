/*
 * Starts the water-wave screen effect of ShaderMod on trigger and stops it when the event finishes
 * or is stopped. The start happens only if the effect is not already playing, the trigger time
 * lies inside LengthTime, and a LightFaceEffect exists in the scene. isPlaying blocks a second
 * start and makes the stop run only once. ForceEnable is only stored here and carried through
 * JSON.
 */
using System;
using PelvaVio;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Ripples the screen (the game's water-wave screen effect) over the event: the waves run
    /// until the last half second (or the last half of a shorter event), which fades them out.
    /// </summary>
    [FEvent(typeof(StoryEffect), "画面效果/水波纹 (仅高配)", 16)]
    public class FWaterWaveEvent : FEvent, IHighQualityOnlyEvent
    {
        [SerializeField]
        private bool _forceEnable;

        private bool isPlaying;

        public bool ForceEnable
        {
            get { return _forceEnable; }
            set { _forceEnable = value; }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // A trigger at or past LengthTime, for example after jumping beyond the event's end,
            // starts nothing.
            if (isPlaying || timeSinceTrigger >= LengthTime || UnityEngine.Object.FindObjectOfType<LightFaceEffect>() == null)
            {
                return;
            }
            // For LengthTime 3 the fade is 0.5 and the waves run 2.5 seconds. For LengthTime 0.6
            // the fade is 0.3 and the waves run 0.3 seconds.
            float fadeOutTime = Mathf.Min(0.5f, LengthTime * 0.5f);
            ShaderMod.Instance.SetWaterWaveProperty(LengthTime - fadeOutTime, fadeOutTime);
            ShaderMod.Instance.StartWaterWaveShader();
            isPlaying = true;
        }

        protected override void OnFinish()
        {
            StopEffect();
        }

        protected override void OnStop()
        {
            StopEffect();
        }

        private void StopEffect()
        {
            // When nothing was started, or the effect is already stopped, no stop call is made to
            // ShaderMod.
            if (isPlaying)
            {
                ShaderMod.Instance.StopWaterWaveEffect();
                isPlaying = false;
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonWaterWaveEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            (target as JsonWaterWaveEvent).ForceEnable = ForceEnable;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            ForceEnable = (source as JsonWaterWaveEvent).ForceEnable;
        }
    }
}
