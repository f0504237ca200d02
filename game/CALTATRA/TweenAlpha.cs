using System;
using UnityEngine;
using UnityEngine.UI;

namespace CALTATRA {
    /// <summary>
    /// Fades the object: the alpha of its CanvasGroup when it has one, otherwise of its Graphic.
    /// AlphaChange is raised with the object each time the alpha is set.
    /// </summary>
    public class TweenAlpha : UITweener {

        public float from = 1f;
        public float to = 1f;

        public event Action<GameObject> AlphaChange;

        private CanvasGroup mGroup;
        private Graphic mGraphic;
        private bool mCached;

        private void Cache() {
            if (mCached) return;
            mCached = true;
            mGroup = GetComponent<CanvasGroup>();
            if (mGroup == null) mGraphic = GetComponent<Graphic>();
        }

        public float alpha {
            get {
                Cache();
                if (mGroup != null) return mGroup.alpha;
                return mGraphic != null ? mGraphic.color.a : 1f;
            }
            set {
                Cache();
                if (mGroup != null) mGroup.alpha = value;
                else if (mGraphic != null) {
                    Color c = mGraphic.color;
                    c.a = value;
                    mGraphic.color = c;
                }
                if (AlphaChange != null) AlphaChange(gameObject);
            }
        }

        public float value {
            get { return alpha; }
            set { alpha = value; }
        }

        protected override void OnUpdate(float factor, bool isFinished) {
            value = from + (to - from) * factor;
        }
    }
}
