/*
 * Drives the story camera's rotation from keyframes stored as Euler angles. GetValueAt samples
 * three per-axis curves that RebuildCurve builds from KeyFrames whenever IsDirty is set. Playback
 * tweening and editor scrubbing both go through GetValueAt. UniformKeyFrames respaces the keys in
 * a range by angular distance and marks the curves dirty.
 */
using UnityEngine;
using System.Collections.Generic;
using MUEngine;
using System;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryCamera), typeof(FCameraRotationTrack), "朝向 (关键帧)", 2)]
    public class FCameraRotationEvent : FKeyFrameEvent<FKeyFrameVector3, Vector3>, ICameraEvent, IRotationMoveable, IUniformKeyFrameEvent
    {
        /// <summary>
        /// Only RebuildCurve builds these curves and GetValueAt samples them; they reflect
        /// KeyFrames as of the last rebuild.
        /// </summary>
        protected FKeyFrameCurve xValueCurve;
        protected FKeyFrameCurve yValueCurve;
        protected FKeyFrameCurve zValueCurve;

        Quaternion initRotation;

        public StoryCamera CameraOwner { get { return Track.Timeline.StoryOwner as StoryCamera; } }

        public override int UpdatePriority { get { return FEventUpdateOrder.CameraRotation; } }

        #region Methods
        protected override void OnSaveInitState()
        {
            initRotation = CameraOwner.Rotation;
        }

        protected override void OnRestoreInitState()
        {
            CameraOwner.Rotation = initRotation;
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            // The current rotation is stored as Euler angles, formatted through
            // MUUtility.FormatRotation.
            RecordKeyFrame(MUUtility.FormatRotation(CameraOwner.Rotation.eulerAngles));
        }

        protected override void OnUpdateKeyFrame(FKeyFrameVector3 keyFrame)
        {
            CameraOwner.Rotation = Quaternion.Euler(keyFrame.Value);
        }

        protected override void OnUpdateKeyFrameTween(float frame, FKeyFrameVector3 leftKeyFrame, FKeyFrameVector3 rightKeyFrame)
        {
            Vector3 tweenValue = GetValueAt(frame);
            CameraOwner.Rotation = Quaternion.Euler(tweenValue);
        }

        protected override void OnEditorUpdate(int frame)
        {
            Vector3 tweenValue = GetValueAt(frame);
            CameraOwner.Rotation = Quaternion.Euler(tweenValue);
        }

        /// <summary>
        /// Curves are rebuilt only when keys have changed since the last build; otherwise the
        /// existing curves are sampled.
        /// </summary>
        public override Vector3 GetValueAt(float frame)
        {
            if (IsDirty)
            {
                RebuildCurve();
                IsDirty = false;
            }

            float x = xValueCurve.GetValue(frame);
            float y = yValueCurve.GetValue(frame);
            float z = zValueCurve.GetValue(frame);

            return new Vector3(x, y, z);
        }

        /// <summary>
        /// For each key after the first, every axis is adjusted against the previous key's already
        /// adjusted value through GetFormatedAngleValue. The curves therefore hold adjusted angles
        /// rather than the stored ones, each built on the one before. Every node keeps its key's
        /// frame and easing.
        /// </summary>
        private void RebuildCurve()
        {
            List<FCurveNode> tempXValues = new List<FCurveNode>();
            List<FCurveNode> tempYValues = new List<FCurveNode>();
            List<FCurveNode> tempZValues = new List<FCurveNode>();

            for (int i = 0; i < KeyFrames.Count; ++i)
            {
                float xValue = KeyFrames[i].Value.x;
                float yValue = KeyFrames[i].Value.y;
                float zValue = KeyFrames[i].Value.z;
                if (i >= 1)
                {
                    xValue = StoryUtility.GetFormatedAngleValue(tempXValues[i - 1].Value, xValue);
                    yValue = StoryUtility.GetFormatedAngleValue(tempYValues[i - 1].Value, yValue);
                    zValue = StoryUtility.GetFormatedAngleValue(tempZValues[i - 1].Value, zValue);
                }
                tempXValues.Add(new FCurveNode(KeyFrames[i].Frame, xValue, KeyFrames[i].EasingType));
                tempYValues.Add(new FCurveNode(KeyFrames[i].Frame, yValue, KeyFrames[i].EasingType));
                tempZValues.Add(new FCurveNode(KeyFrames[i].Frame, zValue, KeyFrames[i].EasingType));
            }

            xValueCurve = new FKeyFrameCurve(tempXValues);
            yValueCurve = new FKeyFrameCurve(tempYValues);
            zValueCurve = new FKeyFrameCurve(tempZValues);
        }

        /// <summary>
        /// The frames of keys start and end stay fixed, and the keys between them are respaced so
        /// each gap matches its share of the rotation, measured with Quaternion.Angle. For example,
        /// with start at frame 0, end at 60 and gaps of 30, 60 and 90 degrees (180 in total), the
        /// inner keys move to 0 + (int)(60*30/180) = 10 and 10 + (int)(60*60/180) = 30. Truncation
        /// leaves any remainder to the last gap.
        /// </summary>
        void IUniformKeyFrameEvent.UniformKeyFrames(int start, int end)
        {
            // With no key strictly between start and end there is nothing to move.
            if (end - start <= 1)
                return;

            // Out-of-range indices are ignored rather than thrown.
            if (start < 0 || end <= 0 || start >= KeyFrameCount || end >= KeyFrameCount)
            {
                return;
            }

            int totalFrames = KeyFrames[end].Frame - KeyFrames[start].Frame;
            float rotationAngle = 0f;
            for (int i = start; i < end; ++i)
            {
                Quaternion r1 = Quaternion.Euler(KeyFrames[i].Value);
                Quaternion r2 = Quaternion.Euler(KeyFrames[i + 1].Value);
                rotationAngle += Quaternion.Angle(r1, r2);
            }
            // A zero total means every key in the range faces the same way, and dividing by it
            // would divide by zero, so nothing is moved.
            if (rotationAngle == 0f)
                return;

            for (int i = start + 1; i < end; ++i)
            {
                Quaternion r1 = Quaternion.Euler(KeyFrames[i - 1].Value);
                Quaternion r2 = Quaternion.Euler(KeyFrames[i].Value);
                float angle = Quaternion.Angle(r1, r2);
                // Each key's frame builds on the previous key's already moved frame; a share that
                // truncates to 0 is raised to 1, so each inner key sits at least one frame after
                // the one before.
                int realFrames = (int)(totalFrames * angle / rotationAngle);

                realFrames = realFrames == 0 ? 1 : realFrames;
                KeyFrames[i].Frame = KeyFrames[i - 1].Frame + realFrames;
            }
            // The frames have changed, so the curves must be rebuilt before the next sample.
            IsDirty = true;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonCameraRotationEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            JsonCameraRotationEvent json = target as JsonCameraRotationEvent;
            for (int i = 0; i < KeyFrames.Count; ++i)
            {
                json.KeyFrames.Add(new JsonKeyFrameV3(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonCameraRotationEvent json = source as JsonCameraRotationEvent;
            // Each key is re-added with its stored frame, value and easing.
            for (int i = 0; i < json.KeyFrames.Count; ++i)
            {
                OnAddKeyFrameAt(json.KeyFrames[i].Frame, json.KeyFrames[i].Value, json.KeyFrames[i].EasingType);
            }
        }
        #endregion
    }
}
