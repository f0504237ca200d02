using UnityEngine;

namespace CALTATRA {
    /// <summary>Moves the object from from to to (local position, or world position when worldSpace is set).</summary>
    public class TweenPosition : UITweener {

        public Vector3 from;
        public Vector3 to;
        public bool worldSpace = false;

        public Vector3 value {
            get { return worldSpace ? transform.position : transform.localPosition; }
            set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
        }

        protected override void OnUpdate(float factor, bool isFinished) {
            value = from * (1f - factor) + to * factor;
        }

        /// <summary>Starts a move from where the object is now to pos; a duration of 0 moves it at once.</summary>
        public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) {
            TweenPosition comp = UITweener.Begin<TweenPosition>(go, duration);
            comp.from = comp.value;
            comp.to = pos;
            if (duration <= 0f) {
                comp.Sample(1f, true);
                comp.enabled = false;
            }
            return comp;
        }
    }
}
