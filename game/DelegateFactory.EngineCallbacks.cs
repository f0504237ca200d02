/*
 * Turns Lua functions into typed .NET delegates, and takes them back out of multicast delegates,
 * so that Lua functions can serve as callbacks. CreateDelegate looks up a factory for the
 * requested delegate type in the dict registry. It reuses a LuaDelegate target already cached in
 * the function's LuaState, or else calls the factory and caches the new target. Each factory wraps
 * the function, and optionally a self table, in an _Event object and binds that object's Call or
 * CallWithSelf method. The RemoveDelegate overloads find such a target in an invocation list,
 * unhook it and pass its Lua references to DelayDispose, while the Check_ and Push_ helpers test
 * and push delegate values on the Lua stack.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Object = UnityEngine.Object;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds a delegate of type t for a plain Lua function, with no self table. Repeated calls for
    /// the same func return delegates over one shared LuaDelegate target, which lets removal by
    /// value find the earlier entry.
    /// </summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func = null)
    {
        DelegateCreate create = null;

        // The registry maps each supported delegate type to its factory, so a type without an
        // entry fails here with a LuaException naming the type.
        if (!dict.TryGetValue(t, out create))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            LuaState state = func.GetLuaState();
            // Looks up a target already made for this exact function in the function's own
            // LuaState.
            LuaDelegate target = state.GetLuaDelegate(func);

            if (target != null)
            {                
                // Makes a new delegate instance of type t over the cached target and its recorded
                // method. Delegates with the same type, target and method compare equal, so this
                // result can later remove an earlier subscription with -=.
                return Delegate.CreateDelegate(t, target, target.method);
            }
            else
            {
                // A flag of false makes the factory bind Call, which runs the function without a
                // self table.
                Delegate d = create(func, null, false);
                target = d.Target as LuaDelegate;
                // Caches the new target under func, so the next request for the same function
                // takes the reuse branch above.
                state.AddLuaDelegate(target, func);
                return d;
            }
        }

        // With no function, the factory returns an empty delegate of the right type instead of
        // null, so callers can invoke it without a null check.
        return create(null, null, false);
    }

    /// <summary>
    /// Same flow as the overload above, but the target is tied to a function and a self table, and
    /// the factory binds CallWithSelf.
    /// </summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        DelegateCreate create = null;

        if (!dict.TryGetValue(t, out create))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }
        
        if (func != null)
        {
            LuaState state = func.GetLuaState();
            // The lookup key includes self, so one function paired with two different tables
            // yields two separate targets.
            LuaDelegate target = state.GetLuaDelegate(func, self);

            if (target != null)
            {
                return Delegate.CreateDelegate(t, target, target.method);
            }
            else
            {
                // A flag of true selects the factory branch that builds the _Event object with
                // self and binds CallWithSelf.
                Delegate d = create(func, self, true);
                target = d.Target as LuaDelegate;
                // Caches the target under both func and self, to match the lookup above.
                state.AddLuaDelegate(target, func, self);
                return d;
            }
        }

        // With no function, the self table is dropped and only the empty delegate comes back.
        return create(null, null, true);
    }

    /// <summary>
    /// Takes out of obj the first Lua-backed entry whose wrapped function is func. Returns the
    /// shortened chain, which is null when that entry was the only one.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
    {
        // The state is read from func before anything else, so func must not be null.
        LuaState state = func.GetLuaState();
        // Works on a snapshot of the invocation list, so reassigning obj inside the loop does not
        // disturb the iteration; obj must not be null.
        Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaDelegate d = ds[i].Target as LuaDelegate;

            // Entries that are not backed by a LuaDelegate are skipped, and the match is by
            // reference to the same LuaFunction.
            if (d != null && d.func == func)
            {
                // Delegate.Remove returns a new chain without an entry equal to ds[i]; the
                // original delegate object is not changed.
                obj = Delegate.Remove(obj, ds[i]);
                // Disposal of the function reference is deferred through the state instead of
                // happening right away.
                state.DelayDispose(d.func);
                // Only one entry is removed. For a list [A(f), B(g), C(f)], removing f drops A and
                // leaves B and C.
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Removes dg from obj. A Lua-backed dg is matched by its LuaDelegate target instance, and the
    /// function and self references of the removed entry are then queued for disposal.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
    {
        LuaDelegate target = dg.Target as LuaDelegate;

        // A delegate that does not point at a LuaDelegate is an ordinary .NET handler, so a plain
        // Delegate.Remove is enough and nothing needs disposal.
        if (target == null)
        {
            obj = Delegate.Remove(obj, dg);
            return obj;
        }

        // Once dg is known to be Lua-backed, its target's function supplies the state used for
        // deferred disposal.
        LuaState state = target.func.GetLuaState();
        Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaDelegate d = ds[i].Target as LuaDelegate;

            // The match is by target identity. Because CreateDelegate reuses cached targets, a
            // delegate freshly created for the same func, or func and self, still finds the
            // original subscription.
            if (d != null && d == target)
            {
                obj = Delegate.Remove(obj, ds[i]);
                state.DelayDispose(d.func);
                // The self table is queued for disposal as well as the function, since targets
                // from the self overload hold both.
                state.DelayDispose(d.self);
                break;
            }
        }
        
        // As in the other overload, at most one matching entry is removed, and the result is null
        // if the chain ends up empty.
        return obj;
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        // Factory registered for Action. A null func gives an empty action, a false flag binds
        // Call on a wrapper holding only func, and a true flag binds CallWithSelf on a wrapper
        // holding func and self.
        if (func == null)
        {            
            // Fallback used when CreateDelegate is called without a function.
            return () => { };
        }

        if (!flag)
        {            
            // The wrapper object becomes the delegate's Target, which CreateDelegate casts back to
            // LuaDelegate for caching.
            System_Action_Event target = new System_Action_Event(func);            
            Action d = null;
            d = target.Call;
            // Records the bound method on the target. CreateDelegate needs it to rebuild a
            // delegate over a cached target, and without it the reuse path would have no method to
            // bind.
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_Event target = new System_Action_Event(func, self);            
            Action d = null;
            // The self-carrying wrapper binds CallWithSelf, so a cached self target is later
            // rebuilt against that same method.
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at stack index pos of L can be taken as an Action; TypeChecker
    /// does the check for the given type.
    /// </summary>
    private bool Check_System_Action(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos); ;
    }

    /// <summary>
    /// Pushes the delegate onto the Lua stack of L through ToLua.Push.
    /// </summary>
    private void Push_System_Action(IntPtr L, System.Action o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public Action<System.String, UnityEngine.Texture2D> System_Action_string_UnityEngine_Texture2D(LuaFunction func, LuaTable self, bool flag)
    {
        // Two-argument factory; without a function it returns a handler that ignores both the
        // string and the texture.
        if (func == null)
        {            
            return (param0, param1) => { };
        }

        if (!flag)
        {            
            System_Action_string_UnityEngine_Texture2D_Event target = new System_Action_string_UnityEngine_Texture2D_Event(func);            
            Action<System.String, UnityEngine.Texture2D> d = null;
            d = target.Call;
            // Records Call as the method to rebind when this target is reused from the cache.
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_string_UnityEngine_Texture2D_Event target = new System_Action_string_UnityEngine_Texture2D_Event(func, self);            
            Action<System.String, UnityEngine.Texture2D> d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for the string and Texture2D action at stack index pos.
    /// </summary>
    private bool Check_System_Action_string_UnityEngine_Texture2D(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.String, UnityEngine.Texture2D>), L, pos); ;
    }

    private void Push_System_Action_string_UnityEngine_Texture2D(IntPtr L, System.Action<System.String, UnityEngine.Texture2D> o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        // UnityAction factory; without a function it returns a parameterless handler that does
        // nothing.
        if (func == null)
        {            
            return () => { };
        }

        if (!flag)
        {            
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);            
            UnityEngine.Events.UnityAction d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);            
            UnityEngine.Events.UnityAction d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for UnityAction at stack index pos of L.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos); ;
    }

    private void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public System.Predicate<System.Int32> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        // Without a function the predicate matches nothing. For example, List<int>.FindAll over
        // [1, 2, 3] returns an empty list, and Exists returns false.
        if (func == null)
        {            
            return (param0) => false;
        }

        if (!flag)
        {            
            // The wrapper's Call must return the bool result that the predicate type requires.
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);            
            System.Predicate<System.Int32> d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func, self);            
            System.Predicate<System.Int32> d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for Predicate of int at stack index pos.
    /// </summary>
    private bool Check_System_Predicate_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<System.Int32>), L, pos); ;
    }

    private void Push_System_Predicate_int(IntPtr L, System.Predicate<System.Int32> o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public Action<System.Int32> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        // Without a function the integer action ignores its argument.
        if (func == null)
        {            
            return (param0) => { };
        }

        if (!flag)
        {            
            System_Action_int_Event target = new System_Action_int_Event(func);            
            Action<System.Int32> d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_int_Event target = new System_Action_int_Event(func, self);            
            Action<System.Int32> d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for Action of int at stack index pos.
    /// </summary>
    private bool Check_System_Action_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.Int32>), L, pos); ;
    }

    private void Push_System_Action_int(IntPtr L, System.Action<System.Int32> o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public System.Comparison<System.Int32> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the comparison reports every pair as equal. Because List.Sort is
            // not stable, sorting with it does not promise to keep the original order.
            return (param0, param1) => 0;
        }

        if (!flag)
        {            
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);            
            System.Comparison<System.Int32> d = null;
            // Call has to return the int ordering result expected by Comparison.
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func, self);            
            System.Comparison<System.Int32> d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for Comparison of int at stack index pos.
    /// </summary>
    private bool Check_System_Comparison_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<System.Int32>), L, pos); ;
    }

    private void Push_System_Comparison_int(IntPtr L, System.Comparison<System.Int32> o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the camera callback receives the camera argument and does nothing
            // with it.
            return (param0) => { };
        }

        if (!flag)
        {            
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);            
            UnityEngine.Camera.CameraCallback d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func, self);            
            UnityEngine.Camera.CameraCallback d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for Camera.CameraCallback at stack index pos.
    /// </summary>
    private bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos); ;
    }

    private void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the low-memory callback is an empty parameterless handler.
            return () => { };
        }

        if (!flag)
        {            
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);            
            UnityEngine.Application.LowMemoryCallback d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);            
            UnityEngine.Application.LowMemoryCallback d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for Application.LowMemoryCallback at stack index pos.
    /// </summary>
    private bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos); ;
    }

    private void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the three-argument advertising identifier callback discards all
            // of its arguments.
            return (param0, param1, param2) => { };
        }

        if (!flag)
        {            
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);            
            UnityEngine.Application.AdvertisingIdentifierCallback d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);            
            UnityEngine.Application.AdvertisingIdentifierCallback d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for Application.AdvertisingIdentifierCallback at stack index pos.
    /// </summary>
    private bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos); ;
    }

    private void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the log callback ignores the message, stack trace and log type it
            // is given.
            return (param0, param1, param2) => { };
        }

        if (!flag)
        {            
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);            
            UnityEngine.Application.LogCallback d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);            
            UnityEngine.Application.LogCallback d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for Application.LogCallback at stack index pos.
    /// </summary>
    private bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos); ;
    }

    private void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the PCM reader callback leaves the float buffer it receives
            // exactly as it was passed in.
            return (param0) => { };
        }

        if (!flag)
        {            
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);            
            UnityEngine.AudioClip.PCMReaderCallback d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);            
            UnityEngine.AudioClip.PCMReaderCallback d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for AudioClip.PCMReaderCallback at stack index pos.
    /// </summary>
    private bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos); ;
    }

    private void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the set-position callback ignores the new sample position.
            return (param0) => { };
        }

        if (!flag)
        {            
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);            
            UnityEngine.AudioClip.PCMSetPositionCallback d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);            
            UnityEngine.AudioClip.PCMSetPositionCallback d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for AudioClip.PCMSetPositionCallback at stack index pos.
    /// </summary>
    private bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos); ;
    }

    private void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public CALTATRA.EventDelegate.Callback CALTATRA_EventDelegate_Callback(LuaFunction func, LuaTable self, bool flag)
    {
        // Same construction as System_Action, for CALTATRA.EventDelegate.Callback.
        if (func == null)
        {            
            // Fallback for the parameterless EventDelegate.Callback when no function is given.
            return () => { };
        }

        if (!flag)
        {            
            CALTATRA_EventDelegate_Callback_Event target = new CALTATRA_EventDelegate_Callback_Event(func);            
            CALTATRA.EventDelegate.Callback d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            CALTATRA_EventDelegate_Callback_Event target = new CALTATRA_EventDelegate_Callback_Event(func, self);            
            CALTATRA.EventDelegate.Callback d = null;
            // As with the other factories, the self variant binds CallWithSelf and records it for
            // reuse from the cache.
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for EventDelegate.Callback at stack index pos.
    /// </summary>
    private bool Check_CALTATRA_EventDelegate_Callback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CALTATRA.EventDelegate.Callback), L, pos); ;
    }

    private void Push_CALTATRA_EventDelegate_Callback(IntPtr L, CALTATRA.EventDelegate.Callback o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public System.AsyncCallback System_AsyncCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the async callback receives the IAsyncResult and does nothing.
            return (param0) => { };
        }

        if (!flag)
        {            
            System_AsyncCallback_Event target = new System_AsyncCallback_Event(func);            
            System.AsyncCallback d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_AsyncCallback_Event target = new System_AsyncCallback_Event(func, self);            
            System.AsyncCallback d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for AsyncCallback at stack index pos.
    /// </summary>
    private bool Check_System_AsyncCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.AsyncCallback), L, pos); ;
    }

    private void Push_System_AsyncCallback(IntPtr L, System.AsyncCallback o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public UnityEngine.Canvas.WillRenderCanvases UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the canvas pre-render callback is an empty parameterless handler.
            return () => { };
        }

        if (!flag)
        {            
            UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func);            
            UnityEngine.Canvas.WillRenderCanvases d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func, self);            
            UnityEngine.Canvas.WillRenderCanvases d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for Canvas.WillRenderCanvases at stack index pos.
    /// </summary>
    private bool Check_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Canvas.WillRenderCanvases), L, pos); ;
    }

    private void Push_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, UnityEngine.Canvas.WillRenderCanvases o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public Action<System.Collections.Generic.List<UnityEngine.Vector3>, UnityEngine.Vector3, UnityEngine.Vector3> System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the handler ignores the Vector3 list and both Vector3 arguments,
            // and leaves the list unchanged.
            return (param0, param1, param2) => { };
        }

        if (!flag)
        {            
            System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3_Event target = new System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3_Event(func);            
            Action<System.Collections.Generic.List<UnityEngine.Vector3>, UnityEngine.Vector3, UnityEngine.Vector3> d = null;
            // Call receives the list by reference, so any changes the wrapper makes to the list
            // are seen by the caller.
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3_Event target = new System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3_Event(func, self);            
            Action<System.Collections.Generic.List<UnityEngine.Vector3>, UnityEngine.Vector3, UnityEngine.Vector3> d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for the list-and-two-vectors action at stack index pos.
    /// </summary>
    private bool Check_System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.Collections.Generic.List<UnityEngine.Vector3>, UnityEngine.Vector3, UnityEngine.Vector3>), L, pos); ;
    }

    private void Push_System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3(IntPtr L, System.Action<System.Collections.Generic.List<UnityEngine.Vector3>, UnityEngine.Vector3, UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public Action<UnityEngine.Vector3> System_Action_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the handler ignores its single Vector3 argument.
            return (param0) => { };
        }

        if (!flag)
        {            
            System_Action_UnityEngine_Vector3_Event target = new System_Action_UnityEngine_Vector3_Event(func);            
            Action<UnityEngine.Vector3> d = null;
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_Vector3_Event target = new System_Action_UnityEngine_Vector3_Event(func, self);            
            Action<UnityEngine.Vector3> d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for Action of Vector3 at stack index pos.
    /// </summary>
    private bool Check_System_Action_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Vector3>), L, pos); ;
    }

    private void Push_System_Action_UnityEngine_Vector3(IntPtr L, System.Action<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }
    /*------------------------------Func Delegate--------------------------------*/   
    public Action<System.Single> System_Action_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {            
            // Without a function the float action ignores its argument.
            return (param0) => { };
        }

        if (!flag)
        {            
            System_Action_float_Event target = new System_Action_float_Event(func);            
            Action<System.Single> d = null;
            // Records Call as the method to rebind when this target is reused from the cache.
            d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_float_Event target = new System_Action_float_Event(func, self);            
            Action<System.Single> d = null;
            d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type test for Action of float at stack index pos.
    /// </summary>
    private bool Check_System_Action_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.Single>), L, pos); ;
    }

    /// <summary>
    /// Pushes the float action onto the Lua stack of L through ToLua.Push.
    /// </summary>
    private void Push_System_Action_float(IntPtr L, System.Action<System.Single> o)
    {
        ToLua.Push(L, o);
    }
}
