using System;
using System.Collections.Generic;
using UnityEngine;

namespace CALTATRA {
    /// <summary>
    /// Easing applied to a tween's factor before its curve; the names follow the usual families
    /// (In starts slow, Out ends slow, InOut both, OutIn fast at both ends).
    /// </summary>
    public enum EaseType {
        linear,
        easeOutQuad, easeInQuad, easeInOutQuad, easeOutInQuad,
        easeOutExpo, easeInExpo, easeInOutExpo, easeOutInExpo,
        easeOutCubic, easeInCubic, easeInOutCubic, easeOutInCubic,
        easeOutQuart, easeInQuart, easeInOutQuart, easeOutInQuart,
        easeOutQuint, easeInQuint, easeInOutQuint, easeOutInQuint,
        easeOutCirc, easeInCirc, easeInOutCirc, easeOutInCirc,
        easeOutSine, easeInSine, easeInOutSine, easeOutInSine,
        easeOutElastic, easeInElastic, easeInOutElastic, easeOutInElastic,
        easeOutBounce, easeInBounce, easeInOutBounce, easeOutInBounce,
        easeOutBack, easeInBack, easeInOutBack, easeOutInBack,
    }

    /// <summary>
    /// Base of the tweens: drives a factor from 0 to 1 (forward) or 1 to 0 (reverse) over duration
    /// seconds of game time after delay, eases it, maps it through animationCurve and hands the
    /// result to OnUpdate. Once (and OnPress) tweens stop at the end, disable themselves and run
    /// onFinished; Loop restarts, PingPong turns round, and both run onFinished at each end.
    /// </summary>
    public abstract class UITweener : MonoBehaviour {

        public enum Style { Once, Loop, PingPong, OnPress }

        public Style style = Style.Once;
        public EaseType easeType = EaseType.linear;
        public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        public float delay = 0f;
        public float duration = 1f;
        public List<EventDelegate> onFinished = new List<EventDelegate>();

        private bool mStarted;
        private float mDelayLeft;
        private float mFactor;
        private float mAmountPerDelta = 1000f;
        private float mDuration;

        /// <summary>Change of the factor per second, signed by the direction of play.</summary>
        public float amountPerDelta {
            get {
                if (duration == 0f) return 1000f * Mathf.Sign(mAmountPerDelta);
                if (mDuration != duration) {
                    mDuration = duration;
                    mAmountPerDelta = Mathf.Abs(1f / duration) * Mathf.Sign(mAmountPerDelta);
                }
                return mAmountPerDelta;
            }
        }

        public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

        void Update() {
            float delta = Time.deltaTime;
            if (!mStarted) {
                mStarted = true;
                mDelayLeft = delay;
            }
            if (mDelayLeft > 0f) {
                mDelayLeft -= delta;
                if (mDelayLeft > 0f) return;
                delta = -mDelayLeft;
                mDelayLeft = 0f;
            }
            float apd = amountPerDelta;
            mFactor += apd * delta;
            bool finished = false;
            if (style == Style.Loop) {
                if (mFactor > 1f) { mFactor -= Mathf.Floor(mFactor); finished = true; }
                else if (mFactor < 0f) { mFactor += Mathf.Ceil(-mFactor); finished = true; }
            } else if (style == Style.PingPong) {
                if (mFactor > 1f) { mFactor = 1f - (mFactor - Mathf.Floor(mFactor)); mAmountPerDelta = -apd; finished = true; }
                else if (mFactor < 0f) { mFactor = -mFactor; mFactor -= Mathf.Floor(mFactor); mAmountPerDelta = -apd; finished = true; }
            } else {
                if (mFactor >= 1f || mFactor <= 0f) { mFactor = Mathf.Clamp01(mFactor); finished = true; }
            }
            bool stop = finished && (style == Style.Once || style == Style.OnPress);
            Sample(mFactor, stop);
            if (stop) enabled = false;
            if (finished) EventDelegate.Execute(onFinished);
        }

        /// <summary>Applies the value for a factor: eased, then through the curve.</summary>
        public void Sample(float factor, bool isFinished) {
            float val = Ease(easeType, Mathf.Clamp01(factor));
            if (animationCurve != null) val = animationCurve.Evaluate(val);
            OnUpdate(val, isFinished);
        }

        protected abstract void OnUpdate(float factor, bool isFinished);

        public void PlayForward() { Play(true); }

        public void PlayReverse() { Play(false); }

        /// <summary>Plays from the current factor in the given direction.</summary>
        public void Play(bool forward) {
            mAmountPerDelta = Mathf.Abs(amountPerDelta);
            if (!forward) mAmountPerDelta = -mAmountPerDelta;
            if (!enabled) {
                enabled = true;
                mStarted = false;
            }
        }

        /// <summary>Back to the start of the current direction (0 forward, 1 reverse), waiting for delay again.</summary>
        public void ResetToBeginning() {
            mStarted = false;
            mFactor = amountPerDelta < 0f ? 1f : 0f;
            Sample(mFactor, false);
        }

        /// <summary>Replaces every finish handler with this one.</summary>
        public void SetOnFinished(EventDelegate.Callback del) {
            onFinished.Clear();
            EventDelegate.Add(onFinished, del, false);
        }

        public void AddOnFinished(EventDelegate.Callback del) {
            EventDelegate.Add(onFinished, del, false);
        }

        /// <summary>Replaces the one-shot finish handler (if any) with this one; null only removes it.</summary>
        public void SetOnFinishedOneShot(EventDelegate.Callback del) {
            onFinished.RemoveAll(d => d.oneShot);
            EventDelegate.Add(onFinished, del, true);
        }

        public void AddOnFinishedEvent(EventDelegate del) {
            if (del != null && !onFinished.Contains(del)) onFinished.Add(del);
        }

        public void RemoveOnFinishedEvent(EventDelegate del) {
            onFinished.Remove(del);
        }

        /// <summary>
        /// Gets (or adds) the tween on the object and starts it forward from 0 with this duration,
        /// once, with a fresh curve and no finish handlers.
        /// </summary>
        public static T Begin<T>(GameObject go, float duration) where T : UITweener {
            T comp = go.GetComponent<T>();
            if (comp == null) comp = go.AddComponent<T>();
            comp.mStarted = false;
            comp.duration = duration;
            comp.mFactor = 0f;
            comp.mAmountPerDelta = Mathf.Abs(comp.amountPerDelta);
            comp.style = Style.Once;
            comp.easeType = EaseType.linear;
            comp.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
            comp.onFinished.Clear();
            comp.enabled = true;
            return comp;
        }

        /// <summary>The eased value of t in [0,1] for an ease type.</summary>
        public static float Ease(EaseType type, float t) {
            if (type == EaseType.linear) return t;
            int family = ((int)type - 1) / 4;
            int kind = ((int)type - 1) % 4; // 0 Out, 1 In, 2 InOut, 3 OutIn
            Func<float, float> ease;
            switch (family) {
                case 0: ease = x => x * x; break;
                case 1: ease = x => x <= 0f ? 0f : Mathf.Pow(2f, 10f * (x - 1f)); break;
                case 2: ease = x => x * x * x; break;
                case 3: ease = x => x * x * x * x; break;
                case 4: ease = x => x * x * x * x * x; break;
                case 5: ease = x => 1f - Mathf.Sqrt(1f - x * x); break;
                case 6: ease = x => 1f - Mathf.Cos(x * Mathf.PI * 0.5f); break;
                case 7: ease = x => x <= 0f || x >= 1f ? x : -Mathf.Pow(2f, 10f * (x - 1f)) * Mathf.Sin((x - 1.075f) * 2f * Mathf.PI / 0.3f); break;
                case 8: ease = x => 1f - BounceOut(1f - x); break;
                default: ease = x => x * x * (2.70158f * x - 1.70158f); break;
            }
            switch (kind) {
                case 0: return 1f - ease(1f - t);
                case 1: return ease(t);
                case 2: return t < 0.5f ? ease(t * 2f) * 0.5f : 1f - ease(2f - t * 2f) * 0.5f;
                default: return t < 0.5f ? (1f - ease(1f - t * 2f)) * 0.5f : 0.5f + ease(t * 2f - 1f) * 0.5f;
            }
        }

        static float BounceOut(float x) {
            if (x < 1f / 2.75f) return 7.5625f * x * x;
            if (x < 2f / 2.75f) { x -= 1.5f / 2.75f; return 7.5625f * x * x + 0.75f; }
            if (x < 2.5f / 2.75f) { x -= 2.25f / 2.75f; return 7.5625f * x * x + 0.9375f; }
            x -= 2.625f / 2.75f;
            return 7.5625f * x * x + 0.984375f;
        }
    }
}
