/*
 * Shakes the active story camera with random rotation and position jitter whose ranges come from
 * Vector4 key frames interpolated over time, and drives motion blur on high-quality clients. Each
 * shake's offsets are remembered so the next shake first subtracts them, keeping every shake
 * relative to the unshaken pose. x, y and z bound the horizontal, vertical and roll jitter in
 * degrees and w bounds the displacement radius; ShakeFrequence spaces shakes in seconds. Camera
 * position and rotation are saved and restored through the init-state hooks, and blur strength,
 * frequency and key frames are serialized through JsonShakeScreenEvent.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryEffect), typeof(FKeyFrameTrack), "画面效果/屏幕震动 (关键帧)", 12)]
    public class FShakeScreenEvent : FSimpleKeyFrameEvent<FKeyFrameVector4, Vector4>
    {
        [SerializeField]
        private float _motionBlurStrength;
        [SerializeField]
        private float _shakeFrequence;

        /// <summary>
        /// Upper bounds ShakeOnce clamps each key-frame component to; negative components clamp to
        /// 0.
        /// </summary>
        public const float MaxHorizonRange = 5.0f;
        public const float MaxVerticalRange = 5.0f;
        public const float MaxRotateRange = 5.0f;
        public const float MaxRadius = 0.5f;

        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.ShakeScreen; }
        }

        public float MotionBlurStrength
        {
            get { return _motionBlurStrength; }
            // Values outside [-1, 1] are clamped; e.g. 2.5 is stored as 1.
            set { _motionBlurStrength = Mathf.Clamp(value, -1.0f, 1.0f); }
        }

        public float ShakeFrequence
        {
            get { return _shakeFrequence; }
            set { _shakeFrequence = value; }
        }

        /// <summary>
        /// Last clamped shake range; RecordKeyFrame stores this, so a new key frame copies the
        /// latest shake parameters, or (0.5, 0.5, 0.2, 0) before any shake.
        /// </summary>
        private Vector4 curShakeRange = new Vector4(0.5f, 0.5f, 0.2f, 0.0f);
        /// <summary>
        /// Camera moved by the latest shake; null means there is nothing to undo.
        /// </summary>
        private StoryCamera lastShakedCamera = null;
        /// <summary>
        /// This value and the three fields below hold the exact offsets of the last shake, which
        /// RevertLastShake subtracts.
        /// </summary>
        private float lastHorRange = 0.0f;
        private float lastVerRange = 0.0f;
        private float lastRotateRange = 0.0f;
        private Vector3 lastDeltaPosition = Vector3.zero;
        /// <summary>
        /// Seconds since the last shake, compared against ShakeFrequence.
        /// </summary>
        private float timeCount = 0.0f;

        private StoryCamera initCamera = null;
        private Vector3 initPosition;
        private Quaternion initRotation;

        protected override void OnSaveInitState()
        {
            // Captured even when null; restoring then leaves every camera alone.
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

        protected override void OnTrigger(float timeSinceTrigger)
        {
            base.OnTrigger(timeSinceTrigger);

            // Starting the counter at ShakeFrequence lets the first update, once deltaTime is
            // added, pass the threshold and shake at once instead of after a full period.
            timeCount = ShakeFrequence;

            if (StoryModule.ClientProxy.IsHighQuality)
            {
                StoryEffectManager.Instance.MotionBlur.Strength = MotionBlurStrength;
            }
        }

        protected override void OnFinish()
        {
            // The last offsets are undone so the camera is left at its unshaken pose when the
            // event finishes.
            RevertLastShake();

            if (StoryModule.ClientProxy.IsHighQuality)
            {
                StoryEffectManager.Instance.MotionBlur.DisableShader();
            }
        }

        protected override void OnStop()
        {
            if (StoryModule.ClientProxy.IsHighQuality)
            {
                StoryEffectManager.Instance.MotionBlur.DisableShader();
            }
        }

        public override void RecordKeyFrame()
        {
            RecordKeyFrame(curShakeRange);
        }

        protected override Vector4 OnGetValueAt(float frame, FKeyFrameVector4 leftKeyFrame, FKeyFrameVector4 rightKeyFrame)
        {
            float percent = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            return Vector4.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, percent);
        }

        protected override void OnUpdateUsingValue(Vector4 value)
        {
            timeCount += Time.deltaTime;

            // E.g. with ShakeFrequence 0.1 at 60 fps the counter grows about 0.0167 per frame, so
            // a new shake lands roughly every sixth or seventh frame; zero or negative shakes on
            // every update.
            if (ShakeFrequence <= 0.0f || timeCount > ShakeFrequence)
            {
                // Undoing before applying keeps offsets from piling up across shakes.
                RevertLastShake();
                ShakeOnce(value);
                timeCount = 0.0f;
            }
        }

        private void ShakeOnce(Vector4 shakeParam)
        {
            curShakeRange = shakeParam;
            // Clamps each component to [0, max]; e.g. (7, -1, 2, 0.8) becomes (5, 0, 2, 0.5).
            curShakeRange.x = curShakeRange.x < 0.0f ? 0.0f : curShakeRange.x;
            curShakeRange.x = curShakeRange.x > MaxHorizonRange ? MaxHorizonRange : curShakeRange.x;
            curShakeRange.y = curShakeRange.y < 0.0f ? 0.0f : curShakeRange.y;
            curShakeRange.y = curShakeRange.y > MaxVerticalRange ? MaxVerticalRange : curShakeRange.y;
            curShakeRange.z = curShakeRange.z < 0.0f ? 0.0f : curShakeRange.z;
            curShakeRange.z = curShakeRange.z > MaxRotateRange ? MaxRotateRange : curShakeRange.z;
            curShakeRange.w = curShakeRange.w < 0.0f ? 0.0f : curShakeRange.w;
            curShakeRange.w = curShakeRange.w > MaxRadius ? MaxRadius : curShakeRange.w;

            lastShakedCamera = StoryCameraManager.Instance.ActiveCamera;
            // With no active camera the offsets are zeroed and lastShakedCamera stays null, so the
            // next revert does nothing.
            if (lastShakedCamera == null)
            {
                lastHorRange = 0.0f;
                lastVerRange = 0.0f;
                lastRotateRange = 0.0f;
                lastDeltaPosition = Vector3.zero;
            }
            else
            {
                lastHorRange = UnityEngine.Random.Range(curShakeRange.x * -1.0f, curShakeRange.x);
                lastVerRange = UnityEngine.Random.Range(curShakeRange.y * -1.0f, curShakeRange.y);
                lastRotateRange = UnityEngine.Random.Range(curShakeRange.z * -1.0f, curShakeRange.z);
                Vector3 euler = lastShakedCamera.Rotation.eulerAngles;
                // Euler x (pitch) takes the vertical value, y (yaw) the horizontal and z the roll,
                // all in degrees.
                euler += new Vector3(lastVerRange, lastHorRange, lastRotateRange);
                lastShakedCamera.Rotation = Quaternion.Euler(euler);

                // A uniformly random point inside a sphere of radius w; w = 0 leaves the position
                // unchanged.
                lastDeltaPosition = UnityEngine.Random.insideUnitSphere * curShakeRange.w;
                lastShakedCamera.Position += lastDeltaPosition;
            }

            if (StoryModule.ClientProxy.IsHighQuality)
            {
                // Blur is enabled only when some range is non-zero and a camera was actually
                // shaken; otherwise it is switched off.
                if (curShakeRange != Vector4.zero && lastShakedCamera != null)
                {
                    StoryEffectManager.Instance.MotionBlur.EnableShader();
                }
                else
                {
                    StoryEffectManager.Instance.MotionBlur.DisableShader();
                }
            }
        }

        private void RevertLastShake()
        {
            if (lastShakedCamera == null)
            {
                return;
            }

            // Subtracts from the camera's current rotation and position, so changes made to the
            // camera between shakes are kept.
            Vector3 euler = lastShakedCamera.Rotation.eulerAngles;
            euler -= new Vector3(lastVerRange, lastHorRange, lastRotateRange);
            lastShakedCamera.Rotation = Quaternion.Euler(euler);

            lastShakedCamera.Position -= lastDeltaPosition;
            // Cleared so a second revert cannot subtract the same offsets twice.
            lastShakedCamera = null;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonShakeScreenEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            JsonShakeScreenEvent targetJE = target as JsonShakeScreenEvent;
            targetJE.MotionBlurStrength = MotionBlurStrength;
            targetJE.ShakeFrequence = ShakeFrequence;
            for (int i = 0; i < KeyFrames.Count; i++)
            {
                targetJE.KeyFrames.Add(new JsonKeyFrameV4(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonShakeScreenEvent sourceJE = source as JsonShakeScreenEvent;
            MotionBlurStrength = sourceJE.MotionBlurStrength;
            ShakeFrequence = sourceJE.ShakeFrequence;
            for (int i = 0; i < sourceJE.KeyFrames.Count; i++)
            {
                // Key frames are rebuilt one by one from their frame, value and easing type.
                OnAddKeyFrameAt(sourceJE.KeyFrames[i].Frame, sourceJE.KeyFrames[i].Value, sourceJE.KeyFrames[i].EasingType);
            }
        }
    }
}
