using UnityEngine;
using UnityEngine.EventSystems;

namespace CALTATRA {
    /// <summary>
    /// A listener that also raises onLongPress once a press has been held for LongPressTime
    /// seconds (real time). After ForbidOnClick, the release of a long press raises no onClick.
    /// </summary>
    public class EventTriggerPressListener : EventTriggerListener {

        public float LongPressTime = 0.5f;

        private float downTime;
        private bool longPressed;
        private bool forbidOnClick;

        /// <summary>
        /// Replaces a plain EventTriggerListener on the object, taking over its handlers, so one
        /// listener serves the object.
        /// </summary>
        public static new EventTriggerPressListener Get(GameObject go) {
            EventTriggerPressListener listener = go.GetComponent<EventTriggerPressListener>();
            if (listener == null) {
                EventTriggerListener normal = go.GetComponent<EventTriggerListener>();
                listener = go.AddComponent<EventTriggerPressListener>();
                if (normal != null) {
                    listener.CopyFrom(normal);
                    GameObject.DestroyImmediate(normal);
                }
            }
            listener.go = go;
            return listener;
        }

        public void ForbidOnClick() {
            forbidOnClick = true;
        }

        public override void ResetState() {
            base.ResetState();
            longPressed = false;
        }

        public override void OnPointerDown(PointerEventData eventData) {
            longPressed = false;
            downTime = Time.realtimeSinceStartup;
            base.OnPointerDown(eventData);
        }

        public override void OnPointerClick(PointerEventData eventData) {
            if (longPressed && forbidOnClick) {
                longPressed = false;
                return;
            }
            base.OnPointerClick(eventData);
        }

        void Update() {
            if (isTouchDown && !longPressed && Time.realtimeSinceStartup - downTime >= LongPressTime) {
                longPressed = true;
                if (onLongPress != null) onLongPress(Target);
            }
        }
    }
}
