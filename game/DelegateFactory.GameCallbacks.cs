/*
 * Turns Lua functions into typed C# delegates and moves those delegates across the Lua boundary,
 * with one set of three members per delegate type. Each factory method takes a LuaFunction, a
 * LuaTable and a flag. A null function yields an empty delegate. Otherwise a matching *_Event
 * wrapper is built around the function, its Call or CallWithSelf method is bound as the delegate,
 * and the bound MethodInfo is stored back on the wrapper. Each Check_ method asks TypeChecker
 * whether the Lua value at a stack slot fits the delegate type, and each Push_ method hands a
 * delegate to ToLua.Push as a plain System.Delegate. None of these members reads or writes fields,
 * so they can be called in any order.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Object = UnityEngine.Object;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds an Action&lt;Vector3, Vector3&gt; from a Lua function. The flag alone picks the
    /// binding, so a call with flag false and a non-null self still returns a delegate whose
    /// wrapper never received self.
    /// </summary>
    public System.Action<UnityEngine.Vector3, UnityEngine.Vector3> System_Action_UnityEngine_Vector3_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // A missing Lua function is not treated as an error. The caller gets a delegate that takes
        // two Vector3 values and does nothing, so code that invokes the result needs no null
        // check.
        if (func == null)
        {
            System.Action<UnityEngine.Vector3, UnityEngine.Vector3> dummy = delegate (UnityEngine.Vector3 param0, UnityEngine.Vector3 param1){};
            return dummy;
        }

        // With flag false the wrapper is built from func only, and the delegate is bound to its
        // Call method.
        if (!flag)
        {
            System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event target = new System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event(func);
            System.Action<UnityEngine.Vector3, UnityEngine.Vector3> result = target.Call;
            // result.Method is the MethodInfo of the bound Call method. Storing it on the wrapper
            // lets the wrapper carry the method its own delegate points at.
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag true the self table also goes into the wrapper and CallWithSelf is bound
            // instead. The two branches differ only in constructor arguments and in the method
            // chosen.
            System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event target = new System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event(func, self);
            System.Action<UnityEngine.Vector3, UnityEngine.Vector3> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Reports whether the value at stack position pos of Lua state L can serve as an
    /// Action&lt;Vector3, Vector3&gt;. The answer comes wholly from TypeChecker.CheckDelegateType,
    /// given that exact closed generic type.
    /// </summary>
    bool Check_System_Action_UnityEngine_Vector3_UnityEngine_Vector3(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Vector3, UnityEngine.Vector3>), L, pos);
    }

    void Push_System_Action_UnityEngine_Vector3_UnityEngine_Vector3(System.IntPtr L, System.Action<UnityEngine.Vector3, UnityEngine.Vector3> o)
    {
        // The as cast widens to System.Delegate so the call binds to the ToLua.Push overload for a
        // general delegate. The cast cannot fail for a delegate instance, and a null o stays null.
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for Action&lt;LuaEntity&gt;. Its only parameter is a PelvaVio.LuaEntity, and the
    /// flag chooses between the plain and self-bound wrapper methods.
    /// </summary>
    public System.Action<PelvaVio.LuaEntity> System_Action_PelvaVio_LuaEntity(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // A null func gives a one-argument no-op, so invoking the result with any LuaEntity, null
        // included, does nothing.
        if (func == null)
        {
            System.Action<PelvaVio.LuaEntity> dummy = delegate (PelvaVio.LuaEntity param0){};
            return dummy;
        }

        if (!flag)
        {
            System_Action_PelvaVio_LuaEntity_Event target = new System_Action_PelvaVio_LuaEntity_Event(func);
            System.Action<PelvaVio.LuaEntity> result = target.Call;
            // Recording result.Method before returning ties the wrapper to Call. The else branch
            // does the same for CallWithSelf.
            target.method = result.Method;
            return result;
        }
        else
        {
            // self reaches the wrapper only on this branch. When flag is false the table argument
            // is dropped.
            System_Action_PelvaVio_LuaEntity_Event target = new System_Action_PelvaVio_LuaEntity_Event(func, self);
            System.Action<PelvaVio.LuaEntity> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_PelvaVio_LuaEntity(System.IntPtr L, int pos)
    {
        // The type checked is the closed Action<PelvaVio.LuaEntity>, so the result depends on
        // TypeChecker's handling of that type alone.
        return TypeChecker.CheckDelegateType(typeof(System.Action<PelvaVio.LuaEntity>), L, pos);
    }

    void Push_System_Action_PelvaVio_LuaEntity(System.IntPtr L, System.Action<PelvaVio.LuaEntity> o)
    {
        // Converts the typed Action to System.Delegate before pushing. This lets one general push
        // routine serve every delegate type in this class.
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Wraps a Lua function as a four-argument Action taking an int, a string, a LuaMUEntityAct and
    /// an int, in that order. The wrapper's Call and CallWithSelf must have this parameter order
    /// for the method-group conversions below to compile.
    /// </summary>
    public System.Action<int, string, PelvaVio.LuaMUEntityAct, int> System_Action_int_string_PelvaVio_LuaMUEntityAct_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback lists all four parameters only to satisfy the delegate signature, and
            // none of them is read.
            System.Action<int, string, PelvaVio.LuaMUEntityAct, int> dummy = delegate (int param0, string param1, PelvaVio.LuaMUEntityAct param2, int param3){};
            return dummy;
        }

        if (!flag)
        {
            // The Event type here is specific to this four-parameter signature. A wrapper for a
            // different Action cannot be substituted, because its Call method would not convert.
            System_Action_int_string_PelvaVio_LuaMUEntityAct_int_Event target = new System_Action_int_string_PelvaVio_LuaMUEntityAct_int_Event(func);
            System.Action<int, string, PelvaVio.LuaMUEntityAct, int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_int_string_PelvaVio_LuaMUEntityAct_int_Event target = new System_Action_int_string_PelvaVio_LuaMUEntityAct_int_Event(func, self);
            System.Action<int, string, PelvaVio.LuaMUEntityAct, int> result = target.CallWithSelf;
            // target.method is assigned after the conversion because result.Method exists only
            // once the delegate has been created from the method group.
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_int_string_PelvaVio_LuaMUEntityAct_int(System.IntPtr L, int pos)
    {
        // Checks the Lua value at pos against the four-parameter Action type, with the parameter
        // types in the same order as in the factory above.
        return TypeChecker.CheckDelegateType(typeof(System.Action<int, string, PelvaVio.LuaMUEntityAct, int>), L, pos);
    }

    void Push_System_Action_int_string_PelvaVio_LuaMUEntityAct_int(System.IntPtr L, System.Action<int, string, PelvaVio.LuaMUEntityAct, int> o)
    {
        // Pushes the four-parameter Action onto the stack of L through the general delegate
        // overload.
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for Action&lt;Camera&gt;. As in the other factories, the Event wrapper is created on
    /// every call, so two calls with the same func return delegates with separate targets.
    /// </summary>
    public System.Action<UnityEngine.Camera> System_Action_UnityEngine_Camera(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no Lua function, the returned Action ignores the Camera it is given.
            System.Action<UnityEngine.Camera> dummy = delegate (UnityEngine.Camera param0){};
            return dummy;
        }

        if (!flag)
        {
            System_Action_UnityEngine_Camera_Event target = new System_Action_UnityEngine_Camera_Event(func);
            System.Action<UnityEngine.Camera> result = target.Call;
            // The MethodInfo stored here is that of Call, because the binding on the line above
            // uses the plain method.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_UnityEngine_Camera_Event target = new System_Action_UnityEngine_Camera_Event(func, self);
            System.Action<UnityEngine.Camera> result = target.CallWithSelf;
            // Here the stored MethodInfo is that of CallWithSelf, matching the binding on the line
            // above.
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_UnityEngine_Camera(System.IntPtr L, int pos)
    {
        // Delegates the check for Action<UnityEngine.Camera> to TypeChecker, passing the Lua state
        // and stack position unchanged.
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Camera>), L, pos);
    }

    void Push_System_Action_UnityEngine_Camera(System.IntPtr L, System.Action<UnityEngine.Camera> o)
    {
        // Widening to System.Delegate selects the general ToLua.Push overload rather than any
        // Camera-specific one.
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Produces an Action&lt;int, bool, bool&gt; that forwards to Lua. The two bools keep their
    /// order, so the wrapper's methods must take the int first and the bools second and third.
    /// </summary>
    public System.Action<int, bool, bool> System_Action_int_bool_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func yields a three-argument no-op. For example, invoking it as result(5,
            // true, false) has no effect.
            System.Action<int, bool, bool> dummy = delegate (int param0, bool param1, bool param2){};
            return dummy;
        }

        if (!flag)
        {
            System_Action_int_bool_bool_Event target = new System_Action_int_bool_bool_Event(func);
            System.Action<int, bool, bool> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // The self-bound wrapper is created with both func and self. Only this branch gives
            // CallWithSelf something to forward as self.
            System_Action_int_bool_bool_Event target = new System_Action_int_bool_bool_Event(func, self);
            System.Action<int, bool, bool> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_int_bool_bool(System.IntPtr L, int pos)
    {
        // The answer is for the closed Action<int, bool, bool> type, produced by TypeChecker for
        // the value at pos.
        return TypeChecker.CheckDelegateType(typeof(System.Action<int, bool, bool>), L, pos);
    }

    void Push_System_Action_int_bool_bool(System.IntPtr L, System.Action<int, bool, bool> o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Builds an Action&lt;string, UnityEngine.Object&gt;. The file's Object alias also names
    /// UnityEngine.Object, so the second parameter is a Unity object, not System.Object.
    /// </summary>
    public System.Action<string, UnityEngine.Object> System_Action_string_UnityEngine_Object(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op fallback accepts any string and Unity object, and reads neither.
            System.Action<string, UnityEngine.Object> dummy = delegate (string param0, UnityEngine.Object param1){};
            return dummy;
        }

        if (!flag)
        {
            System_Action_string_UnityEngine_Object_Event target = new System_Action_string_UnityEngine_Object_Event(func);
            System.Action<string, UnityEngine.Object> result = target.Call;
            // Storing the MethodInfo of Call on the wrapper follows the same order as everywhere
            // else: create the wrapper, convert to the delegate, then read the delegate's Method.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_string_UnityEngine_Object_Event target = new System_Action_string_UnityEngine_Object_Event(func, self);
            System.Action<string, UnityEngine.Object> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_string_UnityEngine_Object(System.IntPtr L, int pos)
    {
        // TypeChecker is given the Unity Object variant of the Action type, matching the factory's
        // signature.
        return TypeChecker.CheckDelegateType(typeof(System.Action<string, UnityEngine.Object>), L, pos);
    }

    void Push_System_Action_string_UnityEngine_Object(System.IntPtr L, System.Action<string, UnityEngine.Object> o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for Action&lt;string, string&gt;. Both arguments are strings, so a swapped pair
    /// compiles and is only caught by behaviour.
    /// </summary>
    public System.Action<string, string> System_Action_string_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Empty two-string delegate returned when no Lua function is supplied.
            System.Action<string, string> dummy = delegate (string param0, string param1){};
            return dummy;
        }

        if (!flag)
        {
            System_Action_string_string_Event target = new System_Action_string_string_Event(func);
            System.Action<string, string> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_string_string_Event target = new System_Action_string_string_Event(func, self);
            // With flag true, the same func and self pair is captured in a new wrapper on each
            // call, and the returned delegate targets that wrapper.
            System.Action<string, string> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_string_string(System.IntPtr L, int pos)
    {
        // Checks the Lua value at pos against Action<string, string>.
        return TypeChecker.CheckDelegateType(typeof(System.Action<string, string>), L, pos);
    }

    void Push_System_Action_string_string(System.IntPtr L, System.Action<string, string> o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for Action&lt;string, byte[]&gt;. The bytes part of the member name stands for the
    /// byte[] second parameter.
    /// </summary>
    public System.Action<string, byte[]> System_Action_string_bytes(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback ignores both the string and the byte array, so a null or empty array
            // passed to it causes no work.
            System.Action<string, byte[]> dummy = delegate (string param0, byte[] param1){};
            return dummy;
        }

        if (!flag)
        {
            System_Action_string_bytes_Event target = new System_Action_string_bytes_Event(func);
            System.Action<string, byte[]> result = target.Call;
            // Binds to Call and records its MethodInfo, leaving self out of the wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_string_bytes_Event target = new System_Action_string_bytes_Event(func, self);
            System.Action<string, byte[]> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_string_bytes(System.IntPtr L, int pos)
    {
        // The delegate type handed to TypeChecker uses byte[] as written in the factory signature.
        return TypeChecker.CheckDelegateType(typeof(System.Action<string, byte[]>), L, pos);
    }

    void Push_System_Action_string_bytes(System.IntPtr L, System.Action<string, byte[]> o)
    {
        // Passes the byte-array Action onward as a general delegate. A null o becomes a null
        // delegate reference.
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for Action&lt;string, AssetBundle&gt;, whose second parameter is a
    /// UnityEngine.AssetBundle.
    /// </summary>
    public System.Action<string, UnityEngine.AssetBundle> System_Action_string_UnityEngine_AssetBundle(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no Lua function, the returned delegate receives the string and bundle and does
            // nothing with either.
            System.Action<string, UnityEngine.AssetBundle> dummy = delegate (string param0, UnityEngine.AssetBundle param1){};
            return dummy;
        }

        if (!flag)
        {
            System_Action_string_UnityEngine_AssetBundle_Event target = new System_Action_string_UnityEngine_AssetBundle_Event(func);
            System.Action<string, UnityEngine.AssetBundle> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_string_UnityEngine_AssetBundle_Event target = new System_Action_string_UnityEngine_AssetBundle_Event(func, self);
            // CallWithSelf is bound only when flag is true, and self was handed to the wrapper's
            // constructor just above.
            System.Action<string, UnityEngine.AssetBundle> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_string_UnityEngine_AssetBundle(System.IntPtr L, int pos)
    {
        // Tests the stack value at pos against Action<string, UnityEngine.AssetBundle>.
        return TypeChecker.CheckDelegateType(typeof(System.Action<string, UnityEngine.AssetBundle>), L, pos);
    }

    void Push_System_Action_string_UnityEngine_AssetBundle(System.IntPtr L, System.Action<string, UnityEngine.AssetBundle> o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for Action&lt;int, float&gt;. The int and float reach the wrapper's methods in the
    /// same order the delegate receives them.
    /// </summary>
    public System.Action<int, float> System_Action_int_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Empty fallback for a null func. For example, result(3, 0.5f) returns without effect.
            System.Action<int, float> dummy = delegate (int param0, float param1){};
            return dummy;
        }

        if (!flag)
        {
            System_Action_int_float_Event target = new System_Action_int_float_Event(func);
            System.Action<int, float> result = target.Call;
            // The MethodInfo read here belongs to Call because of the plain binding above.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_int_float_Event target = new System_Action_int_float_Event(func, self);
            System.Action<int, float> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_int_float(System.IntPtr L, int pos)
    {
        // TypeChecker decides whether the value at pos fits Action<int, float>.
        return TypeChecker.CheckDelegateType(typeof(System.Action<int, float>), L, pos);
    }

    void Push_System_Action_int_float(System.IntPtr L, System.Action<int, float> o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for Action&lt;string, float&gt;. It mirrors the int/float factory but takes a string
    /// first.
    /// </summary>
    public System.Action<string, float> System_Action_string_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback takes a string and a float and discards both.
            System.Action<string, float> dummy = delegate (string param0, float param1){};
            return dummy;
        }

        if (!flag)
        {
            System_Action_string_float_Event target = new System_Action_string_float_Event(func);
            System.Action<string, float> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_string_float_Event target = new System_Action_string_float_Event(func, self);
            // Self-bound variant: CallWithSelf is used, and the wrapper holds self alongside func.
            System.Action<string, float> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_string_float(System.IntPtr L, int pos)
    {
        // Checks against Action<string, float>, not the int variant above.
        return TypeChecker.CheckDelegateType(typeof(System.Action<string, float>), L, pos);
    }

    void Push_System_Action_string_float(System.IntPtr L, System.Action<string, float> o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for CALTATRA.EventTriggerListener.VoidDelegate. The fallback's signature shows this
    /// delegate takes one GameObject, and because an empty body compiles, it returns nothing.
    /// </summary>
    public CALTATRA.EventTriggerListener.VoidDelegate CALTATRA_EventTriggerListener_VoidDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op receives the GameObject and ignores it. Assigning this delegate leaves a
            // handler in place that has no effect.
            CALTATRA.EventTriggerListener.VoidDelegate dummy = delegate (UnityEngine.GameObject param0){};
            return dummy;
        }

        if (!flag)
        {
            CALTATRA_EventTriggerListener_VoidDelegate_Event target = new CALTATRA_EventTriggerListener_VoidDelegate_Event(func);
            CALTATRA.EventTriggerListener.VoidDelegate result = target.Call;
            // The wrapper's Call must take a single GameObject and return void, or this
            // method-group conversion would not compile.
            target.method = result.Method;
            return result;
        }
        else
        {
            CALTATRA_EventTriggerListener_VoidDelegate_Event target = new CALTATRA_EventTriggerListener_VoidDelegate_Event(func, self);
            CALTATRA.EventTriggerListener.VoidDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_CALTATRA_EventTriggerListener_VoidDelegate(System.IntPtr L, int pos)
    {
        // The type passed to TypeChecker is the nested VoidDelegate of EventTriggerListener. It
        // differs from the identically named delegate in EventTriggerDargClickListener further
        // down.
        return TypeChecker.CheckDelegateType(typeof(CALTATRA.EventTriggerListener.VoidDelegate), L, pos);
    }

    void Push_CALTATRA_EventTriggerListener_VoidDelegate(System.IntPtr L, CALTATRA.EventTriggerListener.VoidDelegate o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for Action&lt;GameObject, float, bool&gt;. The GameObject comes first, then the
    /// float and the bool.
    /// </summary>
    public System.Action<UnityEngine.GameObject, float, bool> System_Action_UnityEngine_GameObject_float_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a three-argument no-op that does nothing with the GameObject,
            // float or bool.
            System.Action<UnityEngine.GameObject, float, bool> dummy = delegate (UnityEngine.GameObject param0, float param1, bool param2){};
            return dummy;
        }

        if (!flag)
        {
            System_Action_UnityEngine_GameObject_float_bool_Event target = new System_Action_UnityEngine_GameObject_float_bool_Event(func);
            System.Action<UnityEngine.GameObject, float, bool> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_UnityEngine_GameObject_float_bool_Event target = new System_Action_UnityEngine_GameObject_float_bool_Event(func, self);
            // Binds CallWithSelf after building the wrapper from both func and self.
            System.Action<UnityEngine.GameObject, float, bool> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_UnityEngine_GameObject_float_bool(System.IntPtr L, int pos)
    {
        // Checks the value at pos against the three-parameter Action type.
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject, float, bool>), L, pos);
    }

    void Push_System_Action_UnityEngine_GameObject_float_bool(System.IntPtr L, System.Action<UnityEngine.GameObject, float, bool> o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for CALTATRA.EventTriggerDargClickListener.VoidDelegate. Unlike
    /// EventTriggerListener.VoidDelegate, this one takes no parameters, as its empty fallback
    /// shows, so the two are not interchangeable.
    /// </summary>
    public CALTATRA.EventTriggerDargClickListener.VoidDelegate CALTATRA_EventTriggerDargClickListener_VoidDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The parameterless no-op is what a caller gets when func is null.
            CALTATRA.EventTriggerDargClickListener.VoidDelegate dummy = delegate (){};
            return dummy;
        }

        if (!flag)
        {
            CALTATRA_EventTriggerDargClickListener_VoidDelegate_Event target = new CALTATRA_EventTriggerDargClickListener_VoidDelegate_Event(func);
            CALTATRA.EventTriggerDargClickListener.VoidDelegate result = target.Call;
            // Call on this wrapper must be parameterless to match the delegate. The stored
            // MethodInfo is therefore of a method with no arguments.
            target.method = result.Method;
            return result;
        }
        else
        {
            CALTATRA_EventTriggerDargClickListener_VoidDelegate_Event target = new CALTATRA_EventTriggerDargClickListener_VoidDelegate_Event(func, self);
            CALTATRA.EventTriggerDargClickListener.VoidDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_CALTATRA_EventTriggerDargClickListener_VoidDelegate(System.IntPtr L, int pos)
    {
        // Checks against the parameterless VoidDelegate of EventTriggerDargClickListener.
        return TypeChecker.CheckDelegateType(typeof(CALTATRA.EventTriggerDargClickListener.VoidDelegate), L, pos);
    }

    void Push_CALTATRA_EventTriggerDargClickListener_VoidDelegate(System.IntPtr L, CALTATRA.EventTriggerDargClickListener.VoidDelegate o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for CALTATRA.EventTriggerListener.VectorDelegate. According to its fallback, this
    /// delegate takes a GameObject and one Vector2.
    /// </summary>
    public CALTATRA.EventTriggerListener.VectorDelegate CALTATRA_EventTriggerListener_VectorDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op fallback accepts the GameObject and Vector2 and reads neither.
            CALTATRA.EventTriggerListener.VectorDelegate dummy = delegate (UnityEngine.GameObject param0, UnityEngine.Vector2 param1){};
            return dummy;
        }

        if (!flag)
        {
            CALTATRA_EventTriggerListener_VectorDelegate_Event target = new CALTATRA_EventTriggerListener_VectorDelegate_Event(func);
            CALTATRA.EventTriggerListener.VectorDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            CALTATRA_EventTriggerListener_VectorDelegate_Event target = new CALTATRA_EventTriggerListener_VectorDelegate_Event(func, self);
            // With flag true the Vector2 callback is bound through CallWithSelf, so self is held
            // by the wrapper along with func.
            CALTATRA.EventTriggerListener.VectorDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_CALTATRA_EventTriggerListener_VectorDelegate(System.IntPtr L, int pos)
    {
        // Asks TypeChecker about the VectorDelegate type for the value at pos.
        return TypeChecker.CheckDelegateType(typeof(CALTATRA.EventTriggerListener.VectorDelegate), L, pos);
    }

    void Push_CALTATRA_EventTriggerListener_VectorDelegate(System.IntPtr L, CALTATRA.EventTriggerListener.VectorDelegate o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for CALTATRA.EventTriggerListener.Vector2Delegate. Despite the similar name, it
    /// takes a GameObject and two Vector2 values, one more than VectorDelegate.
    /// </summary>
    public CALTATRA.EventTriggerListener.Vector2Delegate CALTATRA_EventTriggerListener_Vector2Delegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Three-parameter no-op used when func is null.
            CALTATRA.EventTriggerListener.Vector2Delegate dummy = delegate (UnityEngine.GameObject param0, UnityEngine.Vector2 param1, UnityEngine.Vector2 param2){};
            return dummy;
        }

        if (!flag)
        {
            CALTATRA_EventTriggerListener_Vector2Delegate_Event target = new CALTATRA_EventTriggerListener_Vector2Delegate_Event(func);
            CALTATRA.EventTriggerListener.Vector2Delegate result = target.Call;
            // The MethodInfo stored is that of the three-parameter Call that the delegate was
            // bound to.
            target.method = result.Method;
            return result;
        }
        else
        {
            CALTATRA_EventTriggerListener_Vector2Delegate_Event target = new CALTATRA_EventTriggerListener_Vector2Delegate_Event(func, self);
            CALTATRA.EventTriggerListener.Vector2Delegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_CALTATRA_EventTriggerListener_Vector2Delegate(System.IntPtr L, int pos)
    {
        // Checks against Vector2Delegate, which is a separate type from VectorDelegate.
        return TypeChecker.CheckDelegateType(typeof(CALTATRA.EventTriggerListener.Vector2Delegate), L, pos);
    }

    void Push_CALTATRA_EventTriggerListener_Vector2Delegate(System.IntPtr L, CALTATRA.EventTriggerListener.Vector2Delegate o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for UnityEngine.Events.UnityAction&lt;bool&gt;, a single-bool callback type from
    /// Unity's event system.
    /// </summary>
    public UnityEngine.Events.UnityAction<bool> UnityEngine_Events_UnityAction_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback takes the bool and does nothing, for either true or false.
            UnityEngine.Events.UnityAction<bool> dummy = delegate (bool param0){};
            return dummy;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func);
            UnityEngine.Events.UnityAction<bool> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func, self);
            // Binds the self-aware CallWithSelf when flag is true.
            UnityEngine.Events.UnityAction<bool> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_UnityEngine_Events_UnityAction_bool(System.IntPtr L, int pos)
    {
        // The check uses UnityAction<bool>, not System.Action<bool>. The two delegate types are
        // distinct even with the same parameter list.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<bool>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_bool(System.IntPtr L, UnityEngine.Events.UnityAction<bool> o)
    {
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for PelvaVio.GameDragDropImage.OneDataDelegate. Its fallback shows a single object
    /// parameter, so any value can be passed, and value types arrive boxed.
    /// </summary>
    public PelvaVio.GameDragDropImage.OneDataDelegate PelvaVio_GameDragDropImage_OneDataDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a one-object no-op that ignores whatever it receives.
            PelvaVio.GameDragDropImage.OneDataDelegate dummy = delegate (object param0){};
            return dummy;
        }

        if (!flag)
        {
            PelvaVio_GameDragDropImage_OneDataDelegate_Event target = new PelvaVio_GameDragDropImage_OneDataDelegate_Event(func);
            PelvaVio.GameDragDropImage.OneDataDelegate result = target.Call;
            // Records the MethodInfo of Call, whose single parameter must be of type object for
            // the conversion above to compile.
            target.method = result.Method;
            return result;
        }
        else
        {
            PelvaVio_GameDragDropImage_OneDataDelegate_Event target = new PelvaVio_GameDragDropImage_OneDataDelegate_Event(func, self);
            PelvaVio.GameDragDropImage.OneDataDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_PelvaVio_GameDragDropImage_OneDataDelegate(System.IntPtr L, int pos)
    {
        // Checks the value at pos against OneDataDelegate.
        return TypeChecker.CheckDelegateType(typeof(PelvaVio.GameDragDropImage.OneDataDelegate), L, pos);
    }

    void Push_PelvaVio_GameDragDropImage_OneDataDelegate(System.IntPtr L, PelvaVio.GameDragDropImage.OneDataDelegate o)
    {
        // Pushes OneDataDelegate through the general delegate overload.
        ToLua.Push(L, o as System.Delegate);
    }

    /// <summary>
    /// Factory for PelvaVio.GameDragDropImage.TwoDataDelegate, which takes two object parameters.
    /// </summary>
    public PelvaVio.GameDragDropImage.TwoDataDelegate PelvaVio_GameDragDropImage_TwoDataDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Two-object no-op returned when no Lua function is given.
            PelvaVio.GameDragDropImage.TwoDataDelegate dummy = delegate (object param0, object param1){};
            return dummy;
        }

        if (!flag)
        {
            PelvaVio_GameDragDropImage_TwoDataDelegate_Event target = new PelvaVio_GameDragDropImage_TwoDataDelegate_Event(func);
            PelvaVio.GameDragDropImage.TwoDataDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            PelvaVio_GameDragDropImage_TwoDataDelegate_Event target = new PelvaVio_GameDragDropImage_TwoDataDelegate_Event(func, self);
            // Self-bound branch: the wrapper gets func and self, and CallWithSelf becomes the
            // delegate's method.
            PelvaVio.GameDragDropImage.TwoDataDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_PelvaVio_GameDragDropImage_TwoDataDelegate(System.IntPtr L, int pos)
    {
        // Checks the value at pos against TwoDataDelegate, the two-object counterpart of
        // OneDataDelegate.
        return TypeChecker.CheckDelegateType(typeof(PelvaVio.GameDragDropImage.TwoDataDelegate), L, pos);
    }

    void Push_PelvaVio_GameDragDropImage_TwoDataDelegate(System.IntPtr L, PelvaVio.GameDragDropImage.TwoDataDelegate o)
    {
        // Widens TwoDataDelegate to System.Delegate before handing it to ToLua.Push.
        ToLua.Push(L, o as System.Delegate);
    }
}
