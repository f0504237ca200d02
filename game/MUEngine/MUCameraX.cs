using System;
using System.Collections.Generic;
using UnityEngine;

namespace MUEngine
{
    public interface IMUCamera
    {
        Camera Camera { get; set; }
        bool EnableControl { get; set; }
        Vector3 Position { get; set; }
        Quaternion Rotation { get; set; }
    }

    /// <summary>
    /// Holds the Unity camera the engine drives (the main camera until one is given).
    /// </summary>
    public class MUCameraInstAgent : IMUCamera
    {
        Camera camera;
        public Action<Camera> OnMainCameraReseted;

        public Camera Camera
        {
            get { if (camera == null) camera = Camera.main; return camera; }
            set
            {
                if (camera == value)
                    return;
                camera = value;
                if (OnMainCameraReseted != null)
                    OnMainCameraReseted(value);
            }
        }

        /// <summary>Touch input (swipe, pinch) moves the camera, and it places itself; off while a story or AR camera drives it.</summary>
        public bool EnableControl { get; set; } = true;

        public virtual Vector3 Position
        {
            get { return Camera != null ? Camera.transform.position : Vector3.zero; }
            set { if (Camera != null) Camera.transform.position = value; }
        }

        public virtual Quaternion Rotation
        {
            get { return Camera != null ? Camera.transform.rotation : Quaternion.identity; }
            set { if (Camera != null) Camera.transform.rotation = value; }
        }
    }

    /// <summary>
    /// The game camera: it orbits the look-at target at Radius (horizontal distance), Y (height)
    /// and Angle (radians around the vertical, 0 behind the target on -z), looking at the target
    /// raised by LookAtOffset and moved by Offset. Each parameter can be moved smoothly over a
    /// time; touch input turns (swipe) and zooms (pinch) it while EnableControl is on. A follow
    /// mode (BeginCameraFollow) and timed parameter sets (SetCameraParam) put other values over
    /// the orbit ones for a while.
    /// </summary>
    public class MUCameraX : MUCameraInstAgent
    {
        public enum ECullingMaskLevel
        {
            Level_3 = 3,
            BlendEffect = 4,
        }

        const float DefaultRadius = 10f, DefaultY = 6f, DefaultAngle = 0f;
        const float MinRadius = 2f, MaxRadius = 30f;

        class Smooth
        {
            public float from, to, time, t;
            public float Value { get { return Mathf.Lerp(from, to, time > 0f ? Mathf.Clamp01(t / time) : 1f); } }
            public bool Done { get { return t >= time; } }
        }

        float angle = DefaultAngle, radius = DefaultRadius, y = DefaultY;
        Vector3 offset;
        Smooth sAngle, sRadius, sY, sOffsetX, sOffsetY, sOffsetZ;
        Entity lookAtTarget;
        Vector3? lookAtPoint;
        Vector3 lookAtUp = Vector3.up;
        Vector3 focus;
        bool focusSet;
        float changeSpeed = -1f;
        bool updateEnabled = true;
        float enableBlend = 1f, enableBlendSpeed;

        bool follow;
        float followPitch, followYaw, followDistance, followSpeed;

        float paramEndAt = -1f, paramRevertTime;
        float[] savedParams;

        float shakeForce, shakeSpring, shakeAttenuation, shakeUntil, shakeTime;

        readonly SortedDictionary<ECullingMaskLevel, int> cullingMasks = new SortedDictionary<ECullingMaskLevel, int>();
        int defaultCullingMask = -1;
        bool cullingMaskRead;

        public bool IsSmooth { get; set; }
        public float LookAtOffset { get; set; }
        public float Near { get { return Camera != null ? Camera.nearClipPlane : 0f; } set { if (Camera != null) Camera.nearClipPlane = value; } }
        public float Far { get { return Camera != null ? Camera.farClipPlane : 0f; } set { if (Camera != null) Camera.farClipPlane = value; } }
        public float Fov { get { return Camera != null ? Camera.fieldOfView : 0f; } set { if (Camera != null) Camera.fieldOfView = value; } }

        public float Angle { get { return angle; } set { angle = value; sAngle = null; } }
        public float Radius { get { return radius; } set { radius = value; sRadius = null; } }
        public float Y { get { return y; } set { y = value; sY = null; } }
        public Vector3 Offset { get { return offset; } set { offset = value; sOffsetX = sOffsetY = sOffsetZ = null; } }
        /// <summary>Moves Offset there over a second.</summary>
        public Vector3 OffsetSmooth { set { SmoothOffset(value, offset, 1f); } }
        /// <summary>Raises the look-at point (LookAtOffset) by this much more.</summary>
        public float YOffset { set { LookAtOffset += value; } }

        public Entity LookAtTarget { get { return lookAtTarget; } }

        public LightFaceEffect LightFaceEffect
        {
            get { return Camera != null ? Camera.GetComponent<LightFaceEffect>() : null; }
        }

        #region targets

        public void LookAt(Entity entity)
        {
            lookAtTarget = entity;
            lookAtPoint = null;
            changeSpeed = -1f;
            focusSet = false;
        }

        public void LookAt(Vector3 pos, Vector3 up)
        {
            lookAtTarget = null;
            lookAtPoint = pos;
            lookAtUp = up;
        }

        /// <summary>Moves the look-at point to the new target at speed (the share of the way per frame).</summary>
        public void ChangeLookAt(Entity entity, float speed = 0.5f)
        {
            lookAtTarget = entity;
            lookAtPoint = null;
            changeSpeed = Mathf.Clamp01(speed);
        }

        #endregion

        #region smoothing

        static Smooth Start(float from, float to, float time)
        {
            return new Smooth { from = from, to = to, time = time };
        }

        public void SmoothAngle(float value, float begin, float time) { angle = begin; sAngle = Start(begin, value, time); }
        public void SmoothRadius(float value, float begin, float time) { radius = begin; sRadius = Start(begin, value, time); }
        public void SmoothY(float value, float begin, float time) { y = begin; sY = Start(begin, value, time); }

        public void SmoothOffset(Vector3 value, Vector3 begin, float time)
        {
            offset = begin;
            sOffsetX = Start(begin.x, value.x, time);
            sOffsetY = Start(begin.y, value.y, time);
            sOffsetZ = Start(begin.z, value.z, time);
        }

        public void InterruptSmooth()
        {
            sAngle = sRadius = sY = sOffsetX = sOffsetY = sOffsetZ = null;
        }

        static float Step(Smooth s, float value, out bool done)
        {
            done = false;
            if (s == null)
                return value;
            s.t += Time.deltaTime;
            done = s.Done;
            return s.Value;
        }

        #endregion

        #region parameter sets

        public void SetShift(float radius, float y, float angle)
        {
            Radius = radius;
            Y = y;
            Angle = angle;
        }

        public void ResetToDefault()
        {
            InterruptSmooth();
            follow = false;
            paramEndAt = -1f;
            savedParams = null;
            SetShift(DefaultRadius, DefaultY, DefaultAngle);
            offset = Vector3.zero;
            LookAtOffset = 0f;
        }

        /// <summary>Zooms to dis over time.</summary>
        public void EnterZoom(float time, float dis = 2)
        {
            SmoothRadius(Mathf.Max(dis, 0.1f), radius, time);
        }

        /// <summary>Starts from twice the distance and closes in over two seconds.</summary>
        public void PlayIntroAnimation()
        {
            SmoothRadius(radius, radius * 2f, 2f);
        }

        /// <summary>The parameters on entering a scene: a battle is seen from farther away.</summary>
        public void ForceSetEnterSceneParam(bool isBattle, bool isSmooth)
        {
            float r = isBattle ? DefaultRadius * 1.5f : DefaultRadius;
            float h = isBattle ? DefaultY * 1.5f : DefaultY;
            if (isSmooth)
            {
                SmoothRadius(r, radius, 1f);
                SmoothY(h, y, 1f);
            }
            else
                SetShift(r, h, angle);
        }

        /// <summary>Zoom stage 0 is the default distance; each further stage is closer.</summary>
        public void SetCameraToStage(int stage, bool smooth = true)
        {
            float r = DefaultRadius / (1f + 0.5f * Mathf.Max(stage, 0));
            float h = DefaultY / (1f + 0.5f * Mathf.Max(stage, 0));
            if (smooth)
            {
                SmoothRadius(r, radius, 0.5f);
                SmoothY(h, y, 0.5f);
            }
            else
            {
                Radius = r;
                Y = h;
            }
        }

        /// <summary>
        /// Puts the camera at pitch camX and yaw camY (degrees) and distance, with offset, over
        /// smoothTime; after effectiveTime it goes back over revertTime.
        /// </summary>
        public void SetCameraParam(float camX, float camY, float distance, Vector3 offset, float acceleration, float smoothTime, float effectiveTime, float revertTime)
        {
            if (savedParams == null)
                savedParams = new[] { radius, y, angle, this.offset.x, this.offset.y, this.offset.z };
            float pitch = camX * Mathf.Deg2Rad;
            SmoothRadius(distance * Mathf.Cos(pitch), radius, smoothTime);
            SmoothY(distance * Mathf.Sin(pitch), y, smoothTime);
            SmoothAngle(camY * Mathf.Deg2Rad, angle, smoothTime);
            SmoothOffset(offset, this.offset, smoothTime);
            paramEndAt = effectiveTime > 0f ? Time.time + smoothTime + effectiveTime : -1f;
            paramRevertTime = revertTime;
        }

        public void RevertCameraParam(float smoothTime)
        {
            paramEndAt = -1f;
            if (savedParams == null)
                return;
            float[] p = savedParams;
            savedParams = null;
            SmoothRadius(p[0], radius, smoothTime);
            SmoothY(p[1], y, smoothTime);
            SmoothAngle(p[2], angle, smoothTime);
            SmoothOffset(new Vector3(p[3], p[4], p[5]), offset, smoothTime);
        }

        /// <summary>Follows the target from pitch camX and yaw camY (degrees) at distance, catching up at followSpeed.</summary>
        public void BeginCameraFollow(float camX = 25, float camY = 0, float distance = 14, float followSpeed = 2)
        {
            follow = true;
            followPitch = camX;
            followYaw = camY;
            followDistance = distance;
            this.followSpeed = followSpeed;
        }

        public void EndCameraFollow()
        {
            follow = false;
        }

        /// <summary>Stops the follow mode and the timed parameter sets, keeping the camera where it is.</summary>
        public void DisableMoveCameras()
        {
            follow = false;
            paramEndAt = -1f;
            savedParams = null;
            InterruptSmooth();
        }

        /// <summary>Lets the camera be driven or holds it; when driving again it blends back over smoothTime.</summary>
        public void EnableUpdate(bool enable, float smoothTime = 1)
        {
            if (enable && !updateEnabled)
            {
                enableBlend = 0f;
                enableBlendSpeed = smoothTime > 0f ? 1f / smoothTime : float.MaxValue;
            }
            updateEnabled = enable;
        }

        /// <summary>A damped shake of force, oscillating at spring, fading by attenuation, for existTime.</summary>
        public void Shake(float force, float spring, float attenuation, float existTime)
        {
            shakeForce = force;
            shakeSpring = spring;
            shakeAttenuation = attenuation;
            shakeTime = 0f;
            shakeUntil = Time.time + existTime;
        }

        #endregion

        #region input

        public void Swipe(Vector2 delta)
        {
            if (!EnableControl)
                return;
            Angle = angle + delta.x * 0.01f;
            Y = Mathf.Clamp(y - delta.y * 0.02f, 0.5f, MaxRadius);
        }

        public void PinchIn(float delta)
        {
            if (EnableControl)
                Radius = Mathf.Clamp(radius + Mathf.Abs(delta) * 0.02f, MinRadius, MaxRadius);
        }

        public void PinchOut(float delta)
        {
            if (EnableControl)
                Radius = Mathf.Clamp(radius - Mathf.Abs(delta) * 0.02f, MinRadius, MaxRadius);
        }

        #endregion

        #region culling

        public int GetDefaultCullingMask()
        {
            if (!cullingMaskRead && Camera != null)
            {
                defaultCullingMask = Camera.cullingMask;
                cullingMaskRead = true;
            }
            return defaultCullingMask;
        }

        /// <summary>
        /// Sets the culling mask asked for at a level; the highest level that has one is in force.
        /// With add, the mask is added to the one in force.
        /// </summary>
        public void SetNowCullingMask(int mask, ECullingMaskLevel level, bool add)
        {
            GetDefaultCullingMask();
            cullingMasks[level] = add ? CurrentMask() | mask : mask;
            ApplyCullingMask();
        }

        public void ResetCullingMask(ECullingMaskLevel level)
        {
            cullingMasks.Remove(level);
            ApplyCullingMask();
        }

        int CurrentMask()
        {
            int mask = GetDefaultCullingMask();
            foreach (var kv in cullingMasks)
                mask = kv.Value;
            return mask;
        }

        void ApplyCullingMask()
        {
            if (Camera != null)
                Camera.cullingMask = CurrentMask();
        }

        #endregion

        /// <summary>Places the camera for this frame (called by the engine after the entities moved).</summary>
        internal void LateUpdate()
        {
            Camera cam = Camera;
            CameraControlX.HasChangePosition = false;
            if (cam == null)
                return;
            bool done;
            angle = Step(sAngle, angle, out done); if (done) sAngle = null;
            radius = Step(sRadius, radius, out done); if (done) sRadius = null;
            y = Step(sY, y, out done); if (done) sY = null;
            offset = new Vector3(Step(sOffsetX, offset.x, out done), Step(sOffsetY, offset.y, out done), Step(sOffsetZ, offset.z, out done));
            if (done) sOffsetX = sOffsetY = sOffsetZ = null;
            if (paramEndAt > 0f && Time.time >= paramEndAt)
                RevertCameraParam(paramRevertTime);
            if (!updateEnabled || !EnableControl)
                return;

            Vector3 target;
            if (lookAtTarget != null && !lookAtTarget.Deleted)
                target = lookAtTarget.Position;
            else if (lookAtPoint.HasValue)
                target = lookAtPoint.Value;
            else
                return;
            if (!focusSet || (changeSpeed < 0f && !IsSmooth))
                focus = target;
            else
                focus = Vector3.Lerp(focus, target, changeSpeed >= 0f ? changeSpeed : Mathf.Clamp01(Time.deltaTime * 8f));
            focusSet = true;
            Vector3 look = focus + offset + Vector3.up * LookAtOffset;

            Vector3 pos;
            if (follow)
            {
                Quaternion q = Quaternion.Euler(followPitch, followYaw, 0f);
                Vector3 want = look - q * Vector3.forward * followDistance;
                pos = Vector3.Lerp(cam.transform.position, want, Mathf.Clamp01(followSpeed * Time.deltaTime));
            }
            else
                pos = look + new Vector3(-Mathf.Sin(angle) * radius, y, -Mathf.Cos(angle) * radius);

            if (Time.time < shakeUntil)
            {
                shakeTime += Time.deltaTime;
                float a = shakeForce * Mathf.Exp(-shakeAttenuation * shakeTime) * Mathf.Sin(shakeSpring * shakeTime * 2f * Mathf.PI);
                pos += cam.transform.right * a;
            }
            if (enableBlend < 1f)
            {
                enableBlend = Mathf.Min(1f, enableBlend + enableBlendSpeed * Time.deltaTime);
                pos = Vector3.Lerp(cam.transform.position, pos, enableBlend);
            }
            Vector3 was = cam.transform.position;
            Quaternion turned = cam.transform.rotation;
            cam.transform.position = pos;
            if ((look - pos).sqrMagnitude > 1e-8f)
                cam.transform.rotation = Quaternion.LookRotation(look - pos, lookAtTarget == null && lookAtPoint.HasValue ? lookAtUp : Vector3.up);
            CameraControlX.HasChangePosition = cam.transform.position != was || cam.transform.rotation != turned;
        }
    }

    /// <summary>
    /// The game camera's state that the labels over actors read.
    /// </summary>
    public static class CameraControlX
    {
        /// <summary>True when the game camera moved or turned in the last frame.</summary>
        public static bool HasChangePosition { get; internal set; }
    }
}
