using UnityEngine;
using UnityEngine.EventSystems;

namespace CALTATRA {
    /// <summary>
    /// Drag events of one object as delegates: onDragStart and onDragEnd get the pointer's screen
    /// position, onDrag gets the frame's movement and the position.
    /// </summary>
    public class DragEventTriggerListener : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {

        private GameObject go;

        public EventTriggerListener.Vector2Delegate onDrag;
        public EventTriggerListener.VectorDelegate onDragStart;
        public EventTriggerListener.VectorDelegate onDragEnd;

        public static DragEventTriggerListener Get(GameObject go) {
            DragEventTriggerListener listener = go.GetComponent<DragEventTriggerListener>();
            if (listener == null) listener = go.AddComponent<DragEventTriggerListener>();
            listener.go = go;
            return listener;
        }

        public void OnBeginDrag(PointerEventData eventData) {
            if (onDragStart != null) onDragStart(go, eventData.position);
        }

        public void OnDrag(PointerEventData eventData) {
            if (onDrag != null) onDrag(go, eventData.delta, eventData.position);
        }

        public void OnEndDrag(PointerEventData eventData) {
            if (onDragEnd != null) onDragEnd(go, eventData.position);
        }
    }
}
