using UnityEngine;
using UnityEngine.EventSystems;

namespace CALTATRA {
    /// <summary>
    /// Turns the event system's pointer and selection events on one object into delegate calls.
    /// Every delegate gets the object the listener was fetched for (go). A second click within
    /// DoubleClickTime of the first also raises onDoubleClick; onClick still fires for both clicks.
    /// onLongPress is raised only by EventTriggerPressListener.
    /// </summary>
    public class EventTriggerListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IUpdateSelectedHandler, IDeselectHandler {

        public delegate void VoidDelegate(GameObject go);
        public delegate void VectorDelegate(GameObject go, Vector2 delta);
        public delegate void Vector2Delegate(GameObject go, Vector2 delta, Vector2 pos);
        public delegate void PointerEventData2Delegate(GameObject go, PointerEventData eventData);

        public const float DoubleClickTime = 0.3f;

        public VoidDelegate onClick;
        public VoidDelegate onDown;
        public VoidDelegate onEnter;
        public VoidDelegate onExit;
        public VoidDelegate onUp;
        public VoidDelegate onSelect;
        public VoidDelegate onUpdateSelect;
        public VoidDelegate onDeselect;
        public VoidDelegate onDoubleClick;
        public VoidDelegate onLongPress;
        /// <summary>Called on click with the pointer's screen position.</summary>
        public VectorDelegate onClickPosition;

        public object parameter;
        /// <summary>The data of the last pointer event received.</summary>
        public PointerEventData PointerEventData;

        protected GameObject go;
        protected bool isTouchDown;
        private float lastClickTime = -1f;

        /// <summary>
        /// Returns the listener on the object (a subclass counts), adding a plain one when there is
        /// none, and binds go to the object.
        /// </summary>
        public static EventTriggerListener Get(GameObject go) {
            EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
            if (listener == null) listener = go.AddComponent<EventTriggerListener>();
            listener.go = go;
            return listener;
        }

        /// <summary>Copies the handlers and state of another listener (used when one replaces another).</summary>
        protected void CopyFrom(EventTriggerListener other) {
            onClick = other.onClick; onDown = other.onDown; onEnter = other.onEnter; onExit = other.onExit;
            onUp = other.onUp; onSelect = other.onSelect; onUpdateSelect = other.onUpdateSelect;
            onDeselect = other.onDeselect; onDoubleClick = other.onDoubleClick; onLongPress = other.onLongPress;
            onClickPosition = other.onClickPosition; parameter = other.parameter; PointerEventData = other.PointerEventData;
        }

        protected GameObject Target { get { return go != null ? go : gameObject; } }

        /// <summary>Forgets a press in progress and a pending first click.</summary>
        public virtual void ResetState() {
            isTouchDown = false;
            lastClickTime = -1f;
        }

        public virtual void OnPointerClick(PointerEventData eventData) {
            PointerEventData = eventData;
            GameObject target = Target;
            if (onClick != null) onClick(target);
            if (onClickPosition != null) onClickPosition(target, eventData.position);
            float now = Time.realtimeSinceStartup;
            if (lastClickTime >= 0f && now - lastClickTime <= DoubleClickTime) {
                lastClickTime = -1f;
                if (onDoubleClick != null) onDoubleClick(target);
            } else {
                lastClickTime = now;
            }
        }

        public virtual void OnPointerDown(PointerEventData eventData) {
            PointerEventData = eventData;
            isTouchDown = true;
            if (onDown != null) onDown(Target);
        }

        public virtual void OnPointerUp(PointerEventData eventData) {
            PointerEventData = eventData;
            isTouchDown = false;
            if (onUp != null) onUp(Target);
        }

        public void OnPointerEnter(PointerEventData eventData) {
            PointerEventData = eventData;
            if (onEnter != null) onEnter(Target);
        }

        public void OnPointerExit(PointerEventData eventData) {
            PointerEventData = eventData;
            if (onExit != null) onExit(Target);
        }

        public void OnSelect(BaseEventData eventData) {
            if (onSelect != null) onSelect(Target);
        }

        public void OnUpdateSelected(BaseEventData eventData) {
            if (onUpdateSelect != null) onUpdateSelect(Target);
        }

        public void OnDeselect(BaseEventData eventData) {
            if (onDeselect != null) onDeselect(Target);
        }
    }
}
