/*
 * Animates the scene sun light's color, intensity and rotation between key frames. FSunLightParam
 * is the per-key-frame value: Create snapshots a Light, Lerp blends two snapshots and Apply writes
 * one back onto a Light. The event records key frames from MUInstance.SunLight, blends the two
 * bracketing key frames at the eased percent on each update and applies the result to that light.
 * A SunLightRecord holds the light state saved at OnSaveInitState and put back at
 * OnRestoreInitState, and key frames are serialized through JsonSunLightEvent.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    [Serializable]
    public struct FSunLightParam
    {
        [SerializeField]
        private Quaternion _rotation;
        [SerializeField]
        private Color _lightColor;
        [SerializeField]
        private float _intensity;

        public Quaternion Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public Color LightColor
        {
            get { return _lightColor; }
            set { _lightColor = value; }
        }

        public float Intensity
        {
            get { return _intensity; }
            set { _intensity = value; }
        }

        public static FSunLightParam Create(Light sourceLight)
        {
            // For a null light the struct stays at its defaults: an all-zero color, intensity 0
            // and an all-zero quaternion, which is not the identity rotation.
            FSunLightParam param = new FSunLightParam();
            if (sourceLight != null)
            {
                param.LightColor = sourceLight.color;
                param.Intensity = sourceLight.intensity;
                param.Rotation = sourceLight.transform.rotation;
            }

            return param;
        }

        /// <summary>
        /// Color.Lerp, Mathf.Lerp and Quaternion.Lerp all clamp t to [0, 1]; e.g. t = 0.5 between
        /// intensities 1 and 3 gives 2, and t = 1.4 gives 3.
        /// </summary>
        public static FSunLightParam Lerp(FSunLightParam param1, FSunLightParam param2, float t)
        {
            FSunLightParam param = new FSunLightParam();
            param.LightColor = Color.Lerp(param1.LightColor, param2.LightColor, t);
            param.Intensity = Mathf.Lerp(param1.Intensity, param2.Intensity, t);
            // A normalized linear blend of the two rotations rather than a spherical one.
            param.Rotation = Quaternion.Lerp(param1.Rotation, param2.Rotation, t);
            return param;
        }

        public void Apply(Light targetLight)
        {
            // A null light is ignored; rotation is written as a world rotation on the light's
            // transform.
            if (targetLight != null)
            {
                targetLight.color = LightColor;
                targetLight.transform.rotation = Rotation;
                targetLight.intensity = Intensity;
            }
        }
    }

    [FEvent(typeof(StoryEffect), typeof(FKeyFrameTrack), "环境/主光控制 (关键帧)", 24)]
    public class FSunLightEvent : FSimpleKeyFrameEvent<FKeyFrameSunLight, FSunLightParam>
    {
        private SunLightRecord initSunLight = new SunLightRecord();

        protected override void OnSaveInitState()
        {
            initSunLight.Save();
        }

        protected override void OnRestoreInitState()
        {
            initSunLight.Resume();
        }

        public override void RecordKeyFrame()
        {
            // Snapshots the sun light's current state as the new key frame's value.
            FSunLightParam param = FSunLightParam.Create(MUInstance.SunLight);
            RecordKeyFrame(param);
        }

        protected override FSunLightParam OnGetValueAt(float frame, FKeyFrameSunLight leftKeyFrame, FKeyFrameSunLight rightKeyFrame)
        {
            float easingPercent = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            // E.g. an eased percent of 0.25 between intensities 1 and 2 gives 1.25, with color and
            // rotation blended by the same amount.
            return FSunLightParam.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, easingPercent);
        }

        protected override void OnUpdateUsingValue(FSunLightParam value)
        {
            value.Apply(MUInstance.SunLight);
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonSunLightEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            // A direct cast, so a target of the wrong type throws InvalidCastException here
            // instead of yielding null.
            JsonSunLightEvent targetJE = (JsonSunLightEvent)target;
            for (int i = 0; i < KeyFrames.Count; i++)
            {
                targetJE.KeyFrames.Add(new JsonKeyFrameSunLight(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonSunLightEvent sourceJE = source as JsonSunLightEvent;
            for (int i = 0; i < sourceJE.KeyFrames.Count; i++)
            {
                // Key frames are rebuilt one by one from their frame, value and easing type.
                OnAddKeyFrameAt(sourceJE.KeyFrames[i].Frame, sourceJE.KeyFrames[i].Value, sourceJE.KeyFrames[i].EasingType);
            }
        }
    }
}
