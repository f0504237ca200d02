/*
 * Relays Unity EventSystem begin-drag, drag and end-drag callbacks to subscribed handlers, passing
 * the GameObject the listener was fetched for along with the pointer data. Callers get the one
 * instance per object through Get and then subscribe to its events.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace CALTATRA {
    public class DragEventTriggerListener2 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler {
        
        /// <summary>
        /// When false, all three callbacks return early, so a drag that is disabled midway never
        /// raises onDragEnd.
        /// </summary>
        public bool canDrag = true;
        private GameObject go;
        public object parameter;

        /// <summary>
        /// Reuses an existing component so repeated calls share one set of subscribers; go is set
        /// on every call, whether the component is new or not.
        /// </summary>
        public static DragEventTriggerListener2 Get(GameObject go)
        {
            DragEventTriggerListener2 listener = go.GetComponent<DragEventTriggerListener2>();
            if (listener == null) listener = go.AddComponent<DragEventTriggerListener2>();
            listener.go = go;
            return listener;
        }
        public static DragEventTriggerListener2 Get(Transform transform)
        {
            DragEventTriggerListener2 listener = transform.GetComponent<DragEventTriggerListener2>();
            if (listener == null) listener = transform.gameObject.AddComponent<DragEventTriggerListener2>();
            listener.go = transform.gameObject;
            return listener;
        }
        public void OnDrag(PointerEventData eventData)
        {
            if (!canDrag) return;
            if (onDrag != null) onDrag(go, eventData);
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (!canDrag) return;
            if (onDragStart != null) onDragStart(go, eventData);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (!canDrag) return;
            if (onDragEnd != null) onDragEnd(go, eventData);
        }

        /// <summary>
        /// Events with no subscribers are null, hence the checks before each invoke.
        /// </summary>
        public event EventTriggerListener.PointerEventData2Delegate onDrag;
        public event EventTriggerListener.PointerEventData2Delegate onDragStart;
        public event EventTriggerListener.PointerEventData2Delegate onDragEnd;


    }
}
