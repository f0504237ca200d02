/*
 * Colors the object's Graphic over a tween: UITweener passes the eased, curved factor to OnUpdate,
 * which blends from and to per channel, alpha included, and writes the result through value.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CALTATRA {
    /// <summary>Blends the color of the object's Graphic from from to to.</summary>
    public class TweenColor : UITweener {

        public Color from = Color.white;
        public Color to = Color.white;

        private Graphic mGraphic;
        private bool mCached;

        private Graphic graphic {
            get {
                // The Graphic is looked up only once; without one, value reads white and writes do
                // nothing.
                if (!mCached) { mCached = true; mGraphic = GetComponent<Graphic>(); }
                return mGraphic;
            }
        }

        public Color value {
            get { return graphic != null ? graphic.color : Color.white; }
            set { if (graphic != null) graphic.color = value; }
        }

        protected override void OnUpdate(float factor, bool isFinished) {
            value = from * (1f - factor) + to * factor;
        }
    }
}
