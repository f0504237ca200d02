/*
 * Binds Lua functions to the pointer events of one GameUIComponent, keeping at most one bound
 * delegate per event kind. SetEventListener turns a Lua function into the delegate type that
 * matches the event: void delegates for click, double click, long press, press, enter and exit, a
 * Vector2 delegate for drag, and a vector delegate for drag start and end. It registers that
 * delegate with the component and stores it in a slot indexed by event id. Replacing a listener or
 * calling ClearLuaEvents passes the stored delegate back to the component, so the object removed
 * is the same one that was added.
 */
using System;
using UnityEngine;
using CALTATRA;

namespace PelvaVio
{
    class UILuaEventListener
    {
        public enum UIEvent
        {
            OnClick,
            OnPressDown,
            OnPressUp,
            OnDrag,
            OnBeginDrag,
            OnEndDrag,
            OnDoubleClick,		
            OnLongPress,
            OnEnter,				
            OnExit,
            /// <summary>
            /// Count is not an event; it sizes mFuncMap, so any new event must be added before it.
            /// </summary>
            Count,
        }

        private GameUIComponent mUI;
        /// <summary>
        /// Each slot holds the delegate registered for that event id, typed as object because three
        /// delegate types share the array; null means nothing is bound.
        /// </summary>
        private System.Object[] mFuncMap = new System.Object[(int)UIEvent.Count];

        public UILuaEventListener(GameUIComponent ui) 
        {
            mUI = ui;
        }

        /// <summary>
        /// Valid ids run from 0 to Count - 1; any other value, Count itself included, throws on the
        /// first array access. For example, id 10 indexes an array of length 10.
        /// </summary>
        public void SetEventListener(int event_id, LuaInterface.LuaFunction func)
        {
            // The old delegate is unregistered first, so setting a new function replaces the
            // handler instead of stacking a second one on the same event.
            if (mFuncMap[event_id] != null)
            {
                RemoveLuaFunc(event_id, mFuncMap[event_id]);
                mFuncMap[event_id] = null;
            }

            // A null function only clears the slot, which makes SetEventListener(id, null) the way
            // to unbind a single event.
            if (func == null)
                return;

            if (event_id == (int)UIEvent.OnClick)
            {
                EventTriggerListener.VoidDelegate del = CreateVoidDelegate(func);
                mUI.AddClickCallBack(del);
                mFuncMap[event_id] = del;
            }
            else if (event_id == (int)UIEvent.OnDoubleClick)
            {
                EventTriggerListener.VoidDelegate del = CreateVoidDelegate(func);
                mUI.AddDoubleClickCallBack(del);
                mFuncMap[event_id] = del;
            }
            else if (event_id == (int)UIEvent.OnLongPress)
            {
                EventTriggerListener.VoidDelegate del = CreateVoidDelegate(func);
                mUI.AddLongPressCallBack(del);
                mFuncMap[event_id] = del;
            }
            else if (event_id == (int)UIEvent.OnPressDown)
            {
                EventTriggerListener.VoidDelegate del = CreateVoidDelegate(func);
                mUI.AddPressDownCallBack(del);
                mFuncMap[event_id] = del;
            }
            else if (event_id == (int)UIEvent.OnPressUp)
            {
                EventTriggerListener.VoidDelegate del = CreateVoidDelegate(func);
                mUI.AddPressUpCallBack(del);
                mFuncMap[event_id] = del;
            }
            else if (event_id == (int)UIEvent.OnEnter)
            {
                EventTriggerListener.VoidDelegate del = CreateVoidDelegate(func);
                mUI.AddEnterCallBack(del);
                mFuncMap[event_id] = del;
            }
            else if (event_id == (int)UIEvent.OnExit)
            {
                EventTriggerListener.VoidDelegate del = CreateVoidDelegate(func);
                mUI.AddExitCallBack(del);
                mFuncMap[event_id] = del;
            }
            else if (event_id == (int)UIEvent.OnDrag)
            {
                EventTriggerListener.Vector2Delegate del = CreateVector2Delegate(func);
                mUI.AddDragCallBack(del);
                mFuncMap[event_id] = del;
            }
            else if (event_id == (int)UIEvent.OnBeginDrag)
            {
                EventTriggerListener.VectorDelegate del = CreateVectorDelegate(func);
                mUI.AddDragStartCallBack(del);
                mFuncMap[event_id] = del;
            }
            else if (event_id == (int)UIEvent.OnEndDrag)
            {
                EventTriggerListener.VectorDelegate del = CreateVectorDelegate(func);
                mUI.AddDragEndCallBack(del);
                mFuncMap[event_id] = del;
            }
        }

        /// <summary>
        /// DelegateFactory builds a delegate of the requested type that calls the Lua function; the
        /// three Create helpers differ only in that type.
        /// </summary>
        private EventTriggerListener.VoidDelegate CreateVoidDelegate(LuaInterface.LuaFunction func)
        {
            return DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), func) as EventTriggerListener.VoidDelegate;
        }

        private EventTriggerListener.Vector2Delegate CreateVector2Delegate(LuaInterface.LuaFunction func)
        {
            return DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Vector2Delegate), func) as EventTriggerListener.Vector2Delegate;
        }

        private EventTriggerListener.VectorDelegate CreateVectorDelegate(LuaInterface.LuaFunction func)
        {
            return DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VectorDelegate), func) as EventTriggerListener.VectorDelegate;
        }

        /// <summary>
        /// Every slot is unregistered and set to null, so the listener can be reused afterwards
        /// with fresh SetEventListener calls.
        /// </summary>
        public void ClearLuaEvents()
        {
            for (int i = 0; i < mFuncMap.Length; ++i)
            {
                System.Object func = mFuncMap[i];
                if (func != null)
                {
                    RemoveLuaFunc(i, func);
                }

                mFuncMap[i] = null;
            }
        }

        /// <summary>
        /// Each cast must match the delegate type SetEventListener created for the same id. An id
        /// with no matching branch does nothing.
        /// </summary>
        private void RemoveLuaFunc(int event_id, System.Object func)
        {
            if (event_id == (int)UIEvent.OnClick)
            {
                mUI.RemoveClickCallBack((EventTriggerListener.VoidDelegate)func);
            }
            else if (event_id == (int)UIEvent.OnDoubleClick)
            {
                mUI.RemoveDoubleClickCallBack((EventTriggerListener.VoidDelegate)func);
            }
            else if (event_id == (int)UIEvent.OnLongPress)
            {
                mUI.RemoveLongPressCallBack((EventTriggerListener.VoidDelegate)func);
            }
            else if (event_id == (int)UIEvent.OnPressDown)
            {
                mUI.RemovePressDownCallBack((EventTriggerListener.VoidDelegate)func);
            }
            else if (event_id == (int)UIEvent.OnPressUp)
            {
                mUI.RemovePressUpCallBack((EventTriggerListener.VoidDelegate)func);
            }
            else if (event_id == (int)UIEvent.OnEnter)
            {
                mUI.RemoveEnterCallBack((EventTriggerListener.VoidDelegate)func);
            }
            else if (event_id == (int)UIEvent.OnExit)
            {
                mUI.RemoveExitCallBack((EventTriggerListener.VoidDelegate)func);
            }
            else if (event_id == (int)UIEvent.OnDrag)
            {
                mUI.RemoveDragCallBack((EventTriggerListener.Vector2Delegate)func);
            }
            else if (event_id == (int)UIEvent.OnBeginDrag)
            {
                mUI.RemoveDragStartCallBack((EventTriggerListener.VectorDelegate)func);
            }
            else if (event_id == (int)UIEvent.OnEndDrag)
            {
                mUI.RemoveDragEndCallBack((EventTriggerListener.VectorDelegate)func);
            }
        }
    }
}
