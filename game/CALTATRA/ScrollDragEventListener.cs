/*
 * Passes drag begin, drag and end events received on its object to the nearest ScrollRect, found
 * on the object itself or a parent during Awake, so that dragging the object scrolls the view. It
 * also calls an optional delegate every frame with that frame's delta time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
namespace CALTATRA
{
    public class ScrollDragEventListener : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
    {
        GameObject go;

        ScrollRect scrollRect;
        public delegate void FloatDelegate(float delta);

        public FloatDelegate mUpdateDelegate;
        private void Awake()
        {
            scrollRect = gameObject.GetComponentInParent<ScrollRect>();
        }

        /// <summary>
        /// Returns the existing listener or adds a new one; only this overload stores the object in
        /// go.
        /// </summary>
        public static ScrollDragEventListener Get(GameObject go)
        {
            ScrollDragEventListener listener = go.GetComponent<ScrollDragEventListener>();
            if (listener == null) listener = go.AddComponent<ScrollDragEventListener>();
            listener.go = go;

            return listener;
        }
        public static ScrollDragEventListener Get(Transform transform)
        {
            ScrollDragEventListener listener = transform.GetComponent<ScrollDragEventListener>();
            if (listener == null) listener = transform.gameObject.AddComponent<ScrollDragEventListener>();

            return listener;
        }
        public void OnDrag(PointerEventData eventData)
        {
            // With no ScrollRect found during Awake, drag events are silently dropped.
            if (scrollRect != null)
            {
                scrollRect.OnDrag(eventData);
            }
        }
        public void OnBeginDrag(PointerEventData eventData)
        {
            if (scrollRect != null)
            {
                scrollRect.OnBeginDrag(eventData);
            }
        }
        public void OnEndDrag(PointerEventData eventData)
        {
            if (scrollRect != null)
            {
                scrollRect.OnEndDrag(eventData);
            }
        }



        void Update()
        {
            if (mUpdateDelegate != null)
                mUpdateDelegate(Time.deltaTime);
        }
    }
}
