/*
 * Extends EventTriggerListener to report touch pressure every frame while the inherited
 * isTouchDown flag is set. Get swaps a plain EventTriggerListener on the object for this subclass,
 * copying its handlers and state so earlier subscriptions keep working. Update then polls the
 * first touch and passes the pressure and a force flag to onPressurePress.
 */
using UnityEngine;
using UnityEngine.EventSystems;


namespace CALTATRA {

    public class EventTriggerPressurePressListener : EventTriggerListener {

       

        /// <summary>
        /// Receives the listener's GameObject, the pressure reading and whether that reading is
        /// above 5.
        /// </summary>
        public System.Action<GameObject,float,bool> onPressurePress;

        public static EventTriggerPressurePressListener Get(GameObject go)
        {
            EventTriggerPressurePressListener listener = go.GetComponent<EventTriggerPressurePressListener>();
            // Only runs when no pressure listener exists yet, so each object keeps a single
            // instance.
            if (listener == null) {
                EventTriggerListener normal = go.GetComponent<EventTriggerListener>();
                listener = go.AddComponent<EventTriggerPressurePressListener>();

                // Copies every handler, the parameter and the pointer data before DestroyImmediate
                // removes the old component within this same call, so the object does not end up
                // with both.
                if (normal != null)
                {
                    listener.onClick = normal.onClick;
                    listener.onDown = normal.onDown;
                    listener.onEnter = normal.onEnter;
                    listener.onExit = normal.onExit;
                    listener.onUp = normal.onUp;
                    listener.onSelect = normal.onSelect;
                    listener.onUpdateSelect = normal.onUpdateSelect;
                    listener.onDeselect = normal.onDeselect;
                    listener.onDoubleClick = normal.onDoubleClick;
                    listener.onClickPosition = normal.onClickPosition;
                    listener.parameter = normal.parameter;
                    listener.PointerEventData = normal.PointerEventData;
                    GameObject.DestroyImmediate(normal);
                }
            }
            listener.go = go;
            return listener;
        }

        void Update()
        {
            if (isTouchDown)
            {
                
                bool isForce = false;

                // Without pressure support, pressure stays 1 and isForce stays false, so handlers
                // receive a constant reading.
                float pressure = 1f;
                if(Input.touchPressureSupported){
                     // Reads touch index 0 only. For example, a reading of 6 sets isForce, while
                     // exactly 5 does not.
                     pressure = Input.GetTouch(0).pressure;
                     if (pressure > 5f) {
                        isForce = true;
                    }

                }
                if (null != onPressurePress) {
                    onPressurePress(go, pressure, isForce);
                }
            }

        }
        
    }

}
