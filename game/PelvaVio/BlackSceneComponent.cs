/*
 * Controls the global brightness of the camera's light-face effect to fade the scene.
 * SetBrightness applies a value at once and cancels any fade. FadeTo records a start value, a
 * clamped end value and a duration, and Update interpolates between them until the duration
 * elapses. Accesses to the effect are skipped while the camera has none.
 */
using UnityEngine;
using MUEngine;

namespace PelvaVio
{
    public class BlackSceneComponent : MonoBehaviour
    {
        private float fBegin;
        private float fEnd;
        /// <summary>
        /// Elapsed fade time, zeroed by SetBrightness and when a fade completes, but not by FadeTo.
        /// </summary>
        private float fNowTime;
        /// <summary>
        /// Fade duration; zero or less means no fade is running.
        /// </summary>
        private float fTotalTime;

        public void SetBrightness(float fValue)
        {
            fTotalTime = 0;
            fNowTime = 0;
            if (MURoot.MUCamera.LightFaceEffect != null)
            {
                MURoot.MUCamera.LightFaceEffect.GlobalBrightness = fValue;
            }
        }

        public void SetLightFaceEffectTarget(LuaEntity entity)
        {
            if (MURoot.MUCamera.LightFaceEffect != null)
            {
                // Points the effect at the entity's game object transform.
                MURoot.MUCamera.LightFaceEffect.LookAtTarget = entity.GameObject.transform;
            }

        }

        public void FadeTo(float fFadeTotalTime, float fTargetRate)
        {
            if (MURoot.MUCamera.LightFaceEffect == null)
            {
                return;
            }

            fBegin = MURoot.MUCamera.LightFaceEffect.GlobalBrightness;
            // The target is clamped to 0–1.
            fEnd = fTargetRate < 0 ? 0 : fTargetRate;
            fEnd = fEnd > 1 ? 1 : fEnd;
            // Duration scales with how far brightness must change, so fFadeTotalTime is the time
            // for a full 0-to-1 change. For example, from 1 to 0.25 with 2 seconds takes 1.5
            // seconds. When the start already equals the target, the duration is 0 and no fade
            // runs.
            fTotalTime = Mathf.Abs(fEnd - fBegin) * fFadeTotalTime;
        }

        private void Update()
        {
            if (fTotalTime <= 0)
            {
                return;
            }

            fNowTime += Time.deltaTime;
            float fPercent = fNowTime / fTotalTime;

            // On the last frame the percentage is clamped so brightness lands exactly on fEnd, and
            // the timers reset to stop the fade.
            if (fPercent > 1.0f)
            {
                fPercent = 1.0f;
                fNowTime = 0;
                fTotalTime = 0;
            }
            if (MURoot.MUCamera.LightFaceEffect != null)
            {
                MURoot.MUCamera.LightFaceEffect.GlobalBrightness = Mathf.Lerp(fBegin, fEnd, fPercent);
            }
        }
    }
}
