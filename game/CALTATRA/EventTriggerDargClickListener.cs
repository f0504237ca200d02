/*
 * Forwards UI pointer clicks to a parameterless onClick delegate, and lets code raise the same
 * delegate directly through DoClick. Get attaches or reuses one component per object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace CALTATRA {
    public class EventTriggerDargClickListener : MonoBehaviour, IPointerClickHandler {
        #region Delegates

        /// <summary>
        /// Nested delegate types for handler signatures; each one except VoidDelegate takes the
        /// source GameObject as its first argument.
        /// </summary>
        public delegate void BoolDelegate(GameObject go, bool state);
        public delegate void FloatDelegate(GameObject go, float delta);
        public delegate void KeyCodeDelegate(GameObject go, KeyCode key);
        public delegate void ObjectDelegate(GameObject go, GameObject obj);
        public delegate void VectorDelegate(GameObject go, Vector2 delta);

        public delegate void Vector2Delegate(GameObject go, Vector2 delta, Vector2 pos);

        public delegate void VoidDelegate();

        protected GameObject go;
        #endregion
        /// <summary>
        /// Reuses an existing component so that all callers share one onClick slot.
        /// </summary>
        public static EventTriggerDargClickListener Get(GameObject go)
        {
            EventTriggerDargClickListener listener = go.GetComponent<EventTriggerDargClickListener>();
            if (listener == null) listener = go.AddComponent<EventTriggerDargClickListener>();
            listener.go = go;
            return listener;
        }
        public static EventTriggerDargClickListener Get(Transform transform)
        {
            EventTriggerDargClickListener listener = transform.GetComponent<EventTriggerDargClickListener>();
            if (listener == null) listener = transform.gameObject.AddComponent<EventTriggerDargClickListener>();

            return listener;
        }
        /// <summary>
        /// Raises onClick without any pointer event, as for a click triggered by code; does nothing
        /// while no handler is assigned.
        /// </summary>
        public void DoClick()
        {
            if (onClick != null) onClick();
        }


        #region UGUI
        /// <summary>
        /// A public field rather than an event, so assigning to it replaces any earlier handler and
        /// outside code can invoke it directly.
        /// </summary>
        public VoidDelegate onClick;
       
        public void OnPointerClick(PointerEventData eventData)
        {
            if (onClick != null) onClick();
        }
        #endregion

        /// <summary>
        /// Caller-supplied data slot; this class never reads it.
        /// </summary>
        public object parameter;
        private Vector2 dragStartPos;

        private Vector2 pressPos;
    }
}
