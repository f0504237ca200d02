/*
 * Shakes the active story camera in steps whose strength comes from key frames of
 * FShakeCameraParam, blended field by field. On each update the base class passes the blended
 * value to OnUpdateUsingValue. That method counts seconds and, once the interval has passed,
 * undoes the previous shake and applies a new random rotation and position offset. An interval of
 * zero or less gives a new shake on every update. Each offset is stored together with the camera
 * it was applied to, so an undo hits that camera even if another one has become active.
 * Separately, OnSaveInitState and OnRestoreInitState snapshot and write back one camera's pose.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// One key of a camera shake: the swing ranges in degrees (yaw, pitch, roll), the radius of
    /// the position jitter, the motion blur during the shake and the seconds between shakes.
    /// </summary>
    [Serializable]
    public struct FShakeCameraParam
    {
        public float HorizonSwingRange;
        public float VerticalSwingRange;
        public float RotationSwingRange;
        public float PositionMoveRange;
        public float MotionBlurStrength;
        public float ShakeFrequence;

        /// <summary>
        /// Mathf.Lerp clamps t to 0..1, so easing values outside that range do not extrapolate. For
        /// example, t = 0.5 between swing ranges 0 and 2 gives 1.
        /// </summary>
        public static FShakeCameraParam Lerp(FShakeCameraParam a, FShakeCameraParam b, float t)
        {
            return new FShakeCameraParam
            {
                HorizonSwingRange = Mathf.Lerp(a.HorizonSwingRange, b.HorizonSwingRange, t),
                VerticalSwingRange = Mathf.Lerp(a.VerticalSwingRange, b.VerticalSwingRange, t),
                RotationSwingRange = Mathf.Lerp(a.RotationSwingRange, b.RotationSwingRange, t),
                PositionMoveRange = Mathf.Lerp(a.PositionMoveRange, b.PositionMoveRange, t),
                MotionBlurStrength = Mathf.Lerp(a.MotionBlurStrength, b.MotionBlurStrength, t),
                ShakeFrequence = Mathf.Lerp(a.ShakeFrequence, b.ShakeFrequence, t)
            };
        }
    }

    /// <summary>
    /// Shakes the active story camera as FShakeScreenEvent does, with every value (blur and
    /// frequency too) taken from the key frames. Each shake is undone before the next one, the
    /// last one when the event ends, and a stop puts the camera back where it was.
    /// </summary>
    [FEvent(typeof(StoryEffect), typeof(FKeyFrameTrack), "画面效果/镜头震动 (关键帧)", 12)]
    public class FShakeCameraEvent : FSimpleKeyFrameEvent<FKeyFrameShakeCamera, FShakeCameraParam>
    {
        /// <summary>
        /// These are the parameters RecordKeyFrame stores before any shake has run. Blur, position
        /// range and interval start at 0.
        /// </summary>
        private FShakeCameraParam curParam = new FShakeCameraParam { HorizonSwingRange = 0.5f, VerticalSwingRange = 0.5f, RotationSwingRange = 0.2f };
        /// <summary>
        /// Null means there is no offset to undo.
        /// </summary>
        private StoryCamera lastShakedCamera;
        /// <summary>
        /// This and lastDeltaPosition hold the exact deltas that RevertLastShake subtracts.
        /// </summary>
        private Vector3 lastEulerDelta;
        private Vector3 lastDeltaPosition;
        private float timeCount;

        /// <summary>
        /// The snapshot is tied to this camera, so a restore writes back to it even if another
        /// camera is active by then. If no camera was active at save time, nothing is stored and
        /// the restore does nothing.
        /// </summary>
        private StoryCamera initCamera;
        private Vector3 initPosition;
        private Quaternion initRotation;

        public override int UpdatePriority
        {
            get { return 300; }
        }

        protected override void OnSaveInitState()
        {
            initCamera = StoryCameraManager.Instance.ActiveCamera;
            if (initCamera != null)
            {
                initPosition = initCamera.Position;
                initRotation = initCamera.Rotation;
            }
        }

        protected override void OnRestoreInitState()
        {
            if (initCamera != null)
            {
                initCamera.Position = initPosition;
                initCamera.Rotation = initRotation;
            }
        }

        /// <summary>
        /// timeCount is set to float.MaxValue because adding a frame's deltaTime leaves it at
        /// MaxValue, which exceeds any finite interval.
        /// </summary>
        protected override void OnTrigger(float timeSinceTrigger)
        {
            // The first update shakes at once.
            timeCount = float.MaxValue;
        }

        protected override void OnFinish()
        {
            // The final offset is undone before blur is turned off, so the camera is not left
            // displaced when the event ends.
            RevertLastShake();
            SetMotionBlur(0f);
        }

        protected override void OnStop()
        {
            // A stop does not subtract the last offset. It only forgets the camera, so no later
            // RevertLastShake touches it.
            lastShakedCamera = null;
            SetMotionBlur(0f);
        }

        public override void RecordKeyFrame()
        {
            // curParam holds the parameters of the latest shake, or the defaults. Because it is a
            // struct, the key frame receives its own copy.
            RecordKeyFrame(curParam);
        }

        protected override FShakeCameraParam OnGetValueAt(float frame, FKeyFrameShakeCamera leftKeyFrame, FKeyFrameShakeCamera rightKeyFrame)
        {
            // The easing percent from the base class becomes the t of the blend.
            return FShakeCameraParam.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, GetEasingPercent(frame, leftKeyFrame, rightKeyFrame));
        }

        protected override void OnUpdateUsingValue(FShakeCameraParam value)
        {
            // Time.deltaTime is scaled frame time. For example, with an interval of 0.05 and a
            // deltaTime of 0.02, the count reaches 0.04 after two updates and 0.06 on the third,
            // which triggers a shake and resets the count to 0.
            timeCount += Time.deltaTime;
            if (value.ShakeFrequence <= 0.0f || timeCount > value.ShakeFrequence)
            {
                // Undoing first means every shake starts from the unshaken pose, so offsets never
                // pile up.
                RevertLastShake();
                ShakeOnce(value);
                timeCount = 0.0f;
            }
        }

        /// <summary>
        /// The ranges are clamped to 0..FShakeScreenEvent's maxima.
        /// </summary>
        private void ShakeOnce(FShakeCameraParam param)
        {
            // The unclamped values are stored, so a recorded key frame keeps what the keys
            // produced rather than the clamped ranges.
            curParam = param;
            // A negative range clamps to 0, and Random.Range(-0, 0) then gives 0 for that axis.
            float hor = Mathf.Clamp(param.HorizonSwingRange, 0f, FShakeScreenEvent.MaxHorizonRange);
            float ver = Mathf.Clamp(param.VerticalSwingRange, 0f, FShakeScreenEvent.MaxVerticalRange);
            float rot = Mathf.Clamp(param.RotationSwingRange, 0f, FShakeScreenEvent.MaxRotateRange);
            float radius = Mathf.Clamp(param.PositionMoveRange, 0f, FShakeScreenEvent.MaxRadius);

            // The active camera is read again on each shake. When there is none, no offset is
            // applied and lastShakedCamera stays null, so the next undo does nothing.
            lastShakedCamera = StoryCameraManager.Instance.ActiveCamera;
            if (lastShakedCamera == null)
            {
                SetMotionBlur(0f);
                return;
            }
            // Vertical swing turns about x (pitch), horizontal about y (yaw).
            lastEulerDelta = new Vector3(UnityEngine.Random.Range(-ver, ver), UnityEngine.Random.Range(-hor, hor), UnityEngine.Random.Range(-rot, rot));
            // The rotation delta is added in Euler angles, and RevertLastShake subtracts the same
            // delta the same way.
            lastShakedCamera.Rotation = Quaternion.Euler(lastShakedCamera.Rotation.eulerAngles + lastEulerDelta);
            // The result is an offset in any direction whose length is at most radius. A radius of
            // 0 gives no movement.
            lastDeltaPosition = UnityEngine.Random.insideUnitSphere * radius;
            lastShakedCamera.Position += lastDeltaPosition;
            // Blur is used only when some clamped range is above 0. With every range at 0, blur is
            // switched off whatever MotionBlurStrength says.
            SetMotionBlur(hor + ver + rot + radius > 0f ? param.MotionBlurStrength : 0f);
        }

        private void RevertLastShake()
        {
            if (lastShakedCamera == null)
            {
                return;
            }
            lastShakedCamera.Rotation = Quaternion.Euler(lastShakedCamera.Rotation.eulerAngles - lastEulerDelta);
            lastShakedCamera.Position -= lastDeltaPosition;
            // Clearing the camera makes a second undo do nothing.
            lastShakedCamera = null;
        }

        /// <summary>
        /// Motion blur only at high quality; a strength of 0 turns it off.
        /// </summary>
        private void SetMotionBlur(float strength)
        {
            // At lower quality the method returns at once, so blur is neither enabled nor
            // disabled.
            if (!StoryModule.ClientProxy.IsHighQuality)
            {
                return;
            }
            MotionBlurShader blur = StoryEffectManager.Instance.MotionBlur;
            // Any nonzero strength, a negative one included, sets the strength and enables the
            // shader.
            if (strength != 0f)
            {
                blur.Strength = strength;
                blur.EnableShader();
            }
            else
            {
                blur.DisableShader();
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonShakeCameraEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            // The target must be a JsonShakeCameraEvent, or the cast gives null.
            JsonShakeCameraEvent json = target as JsonShakeCameraEvent;
            for (int i = 0; i < KeyFrames.Count; i++)
            {
                // Each key frame is wrapped in a JsonKeyFrameShakeCamera and appended to the
                // target's list in the same order.
                json.KeyFrames.Add(new JsonKeyFrameShakeCamera(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonShakeCameraEvent json = source as JsonShakeCameraEvent;
            for (int i = 0; i < json.KeyFrames.Count; i++)
            {
                // Key frames are rebuilt through OnAddKeyFrameAt from each saved frame, value and
                // easing type.
                OnAddKeyFrameAt(json.KeyFrames[i].Frame, json.KeyFrames[i].Value, json.KeyFrames[i].EasingType);
            }
        }
    }
}
