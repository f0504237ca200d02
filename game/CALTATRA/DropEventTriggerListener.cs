/*
 * Relays Unity EventSystem drop, pointer-enter and pointer-exit callbacks to subscribed handlers
 * with the owning GameObject and pointer data. Get attaches or reuses one component per object and
 * records that object before handlers are subscribed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace CALTATRA {
    public class DropEventTriggerListener : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler {

        /// <summary>
        /// Gates enter and exit as well as drop, so while false no hover notifications reach
        /// subscribers either.
        /// </summary>
        public bool canDrop = true;
        private GameObject go;
        public object parameter;

        public static DropEventTriggerListener Get(GameObject go)
        {
            DropEventTriggerListener listener = go.GetComponent<DropEventTriggerListener>();
            if (listener == null) listener = go.AddComponent<DropEventTriggerListener>();
            listener.go = go;
            return listener;
        }
        /// <summary>
        /// Same as the GameObject overload, resolving the object through transform.gameObject.
        /// </summary>
        public static DropEventTriggerListener Get(Transform transform)
        {
            DropEventTriggerListener listener = transform.GetComponent<DropEventTriggerListener>();
            if (listener == null) listener = transform.gameObject.AddComponent<DropEventTriggerListener>();
            listener.go = transform.gameObject;
            return listener;
        }
        public void OnDrop(PointerEventData eventData)
        {
            if (!canDrop) return;
            if (onDrop != null) onDrop(go, eventData);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (!canDrop) return;
            if (onPointerEnter != null) onPointerEnter(go, eventData);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (!canDrop) return;
            if (onPointerExit != null) onPointerExit(go, eventData);
        }

        /// <summary>
        /// Each event stays null until subscribed, which is why every callback checks it first.
        /// </summary>
        public event EventTriggerListener.PointerEventData2Delegate onDrop;
        public event EventTriggerListener.PointerEventData2Delegate onPointerEnter;
        public event EventTriggerListener.PointerEventData2Delegate onPointerExit;
    }
}
