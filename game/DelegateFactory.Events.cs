/*
 * Turns a Lua function into the body of a C# delegate, with one nested wrapper class for each
 * delegate signature. Each wrapper is built from a function alone or from a function plus a table,
 * and the func and self fields it inherits from LuaDelegate are read by both entry points. Call
 * hands only the delegate's arguments to Lua, while CallWithSelf pushes the bound table first. A
 * call runs in a fixed order on one function object: BeginPCall, one Push per argument in
 * declaration order, PCall, any read of the return value, then EndPCall.
 */
using Aliyun.OSS.Helper;
using LuaInterface;

/// <summary>
/// The targets of the delegates made from Lua functions, one class per delegate type: Call hands
/// the arguments to the function, CallWithSelf hands the bound table first (as obj:method(...)).
/// A Lua error comes back as a LuaException.
/// </summary>
public partial class DelegateFactory
{
    /// <summary>
    /// Takes no arguments. Call can use the one-step func.Call() because there is nothing to push,
    /// but CallWithSelf still needs the full BeginPCall/PCall/EndPCall sequence so that it can pass
    /// the table.
    /// </summary>
    class System_Action_Event : LuaDelegate
    {
        public System_Action_Event(LuaFunction func) : base(func) { }
        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        /// <summary>
        /// Only the table is pushed, so the Lua function gets exactly one argument, the bound
        /// table. A function written as function T:m() finds it in its self parameter.
        /// </summary>
        public void CallWithSelf() { func.BeginPCall(); func.Push(self); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Arguments are pushed in the order they are declared. Call gives Lua (name, texture) and
    /// CallWithSelf gives (self, name, texture), so swapping two Push lines would swap the Lua
    /// parameters.
    /// </summary>
    class System_Action_string_UnityEngine_Texture2D_Event : LuaDelegate
    {
        public System_Action_string_UnityEngine_Texture2D_Event(LuaFunction func) : base(func) { }
        public System_Action_string_UnityEngine_Texture2D_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// BeginPCall opens the call on func, and each Push adds one positional Lua argument. PCall
        /// runs the function with everything pushed since BeginPCall, and EndPCall closes the call,
        /// so each BeginPCall here is matched by exactly one EndPCall.
        /// </summary>
        public void Call(string param0, UnityEngine.Texture2D param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, UnityEngine.Texture2D param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// A C# delegate instance has exactly one delegate type. An UnityAction and a System.Action
    /// with the same empty signature therefore each get their own wrapper, even though the bodies
    /// match System_Action_Event line for line.
    /// </summary>
    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.BeginPCall(); func.Push(self); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// This is the first wrapper that returns a value. The Lua function's result becomes the
    /// predicate's answer for the int it is given.
    /// </summary>
    class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func) : base(func) { }
        public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The result is read with CheckBoolean after PCall and before EndPCall, because the value
        /// belongs to this call's results. The read has to stay between those two steps.
        /// </summary>
        public bool Call(int param0) { func.BeginPCall(); func.Push(param0); func.PCall(); bool __ret = func.CheckBoolean(); func.EndPCall(); return __ret; }
        /// <summary>
        /// The table is pushed ahead of the int, so CallWithSelf(5) reaches Lua as (self, 5).
        /// CheckBoolean then reads the function's result, not the pushed table.
        /// </summary>
        public bool CallWithSelf(int param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); bool __ret = func.CheckBoolean(); func.EndPCall(); return __ret; }
    }

    /// <summary>
    /// Pushes one int. With a bound table, Lua sees it as its second parameter.
    /// </summary>
    class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func) : base(func) { }
        public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(int param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// A Comparison wrapper, so the Lua function decides the order of two ints. Its numeric result
    /// becomes the sign a sort acts on.
    /// </summary>
    class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func) : base(func) { }
        public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// CheckNumber gives a double, and the cast to int truncates toward zero. A Lua result of
        /// 1.7 becomes 1 and -0.5 becomes 0, which a sort reads as "equal", so only results of
        /// magnitude 1 or more keep their sign.
        /// </summary>
        public int Call(int param0, int param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); int __ret = (int)func.CheckNumber(); func.EndPCall(); return __ret; }
        /// <summary>
        /// Lua is called as f(self, x, y). Compare(3, 8) with a bound table therefore arrives as
        /// (self, 3, 8), and the same truncation applies to the returned number.
        /// </summary>
        public int CallWithSelf(int param0, int param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); int __ret = (int)func.CheckNumber(); func.EndPCall(); return __ret; }
    }

    /// <summary>
    /// Pushes the Camera it is handed as the single argument. Nothing is returned to the caller.
    /// </summary>
    class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// With no table bound, the Camera is Lua's first and only argument.
        /// </summary>
        public void Call(UnityEngine.Camera param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(UnityEngine.Camera param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Another empty-signature wrapper with the same body as System_Action_Event. It is kept
    /// separate because its delegate type differs.
    /// </summary>
    class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.BeginPCall(); func.Push(self); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Three arguments of mixed type (string, bool, string) are pushed in declaration order.
    /// CallWithSelf makes that four, with the table first.
    /// </summary>
    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Each Push overload is chosen by the static type of its argument: the string overload for
        /// the first and third values, the bool overload for the second.
        /// </summary>
        public void Call(string param0, bool param1, string param2) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, bool param1, string param2) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Its signature matches D.logCallback in this document: message, stack trace, then LogType. A
    /// Lua handler attached this way receives the same three values in the same order.
    /// </summary>
    class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The LogType value is pushed as the third argument, after the two strings.
        /// </summary>
        public void Call(string param0, string param1, UnityEngine.LogType param2) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// The float[] is pushed as a single argument rather than spread into separate Lua values. A
    /// buffer of 1024 samples still arrives as one parameter.
    /// </summary>
    class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(float[] param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(float[] param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes one int. The body is identical to System_Action_int_Event, but the delegate type
    /// differs.
    /// </summary>
    class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(int param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Takes no arguments. Call uses the one-step func.Call(), and CallWithSelf pushes only the
    /// table.
    /// </summary>
    class CALTATRA_EventDelegate_Callback_Event : LuaDelegate
    {
        public CALTATRA_EventDelegate_Callback_Event(LuaFunction func) : base(func) { }
        public CALTATRA_EventDelegate_Callback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.BeginPCall(); func.Push(self); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Passes the IAsyncResult through as the single Lua argument.
    /// </summary>
    class System_AsyncCallback_Event : LuaDelegate
    {
        public System_AsyncCallback_Event(LuaFunction func) : base(func) { }
        public System_AsyncCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(System.IAsyncResult param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(System.IAsyncResult param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Takes no arguments. CallWithSelf still runs the full protocol so that the table can be
    /// pushed.
    /// </summary>
    class UnityEngine_Canvas_WillRenderCanvases_Event : LuaDelegate
    {
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.BeginPCall(); func.Push(self); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// The list is pushed as one value, followed by two separate vectors. A list of 3 points still
    /// gives Lua 3 arguments (list, a, b), or 4 with the table.
    /// </summary>
    class System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3_Event : LuaDelegate
    {
        public System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Push order is list, then param1, then param2, which fixes the Lua parameter positions 1,
        /// 2 and 3.
        /// </summary>
        public void Call(System.Collections.Generic.List<UnityEngine.Vector3> param0, UnityEngine.Vector3 param1, UnityEngine.Vector3 param2) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(System.Collections.Generic.List<UnityEngine.Vector3> param0, UnityEngine.Vector3 param1, UnityEngine.Vector3 param2) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a single Vector3.
    /// </summary>
    class System_Action_UnityEngine_Vector3_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.Vector3 param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(UnityEngine.Vector3 param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes one float through the float overload of Push.
    /// </summary>
    class System_Action_float_Event : LuaDelegate
    {
        public System_Action_float_Event(LuaFunction func) : base(func) { }
        public System_Action_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(float param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(float param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Two vectors in declaration order. With a table bound, Lua receives (self, first, second).
    /// </summary>
    class System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.Vector3 param0, UnityEngine.Vector3 param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(UnityEngine.Vector3 param0, UnityEngine.Vector3 param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Passes the LuaEntity object through as the single argument.
    /// </summary>
    class System_Action_PelvaVio_LuaEntity_Event : LuaDelegate
    {
        public System_Action_PelvaVio_LuaEntity_Event(LuaFunction func) : base(func) { }
        public System_Action_PelvaVio_LuaEntity_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(PelvaVio.LuaEntity param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(PelvaVio.LuaEntity param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Four arguments of mixed type. CallWithSelf yields five Lua parameters, with the table at
    /// position 1 and the trailing int at position 5.
    /// </summary>
    class System_Action_int_string_PelvaVio_LuaMUEntityAct_int_Event : LuaDelegate
    {
        public System_Action_int_string_PelvaVio_LuaMUEntityAct_int_Event(LuaFunction func) : base(func) { }
        public System_Action_int_string_PelvaVio_LuaMUEntityAct_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, string param1, PelvaVio.LuaMUEntityAct param2, int param3) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.Push(param3); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(int param0, string param1, PelvaVio.LuaMUEntityAct param2, int param3) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.Push(param3); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Same parameter and body as UnityEngine_Camera_CameraCallback_Event. A
    /// System.Action&lt;Camera&gt; is a different delegate type, so it needs its own wrapper.
    /// </summary>
    class System_Action_UnityEngine_Camera_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Camera_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Camera_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.Camera param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(UnityEngine.Camera param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes an int followed by two bools. Keeping the two bools in the same order is what tells
    /// them apart on the Lua side.
    /// </summary>
    class System_Action_int_bool_bool_Event : LuaDelegate
    {
        public System_Action_int_bool_bool_Event(LuaFunction func) : base(func) { }
        public System_Action_int_bool_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, bool param1, bool param2) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(int param0, bool param1, bool param2) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a name and a UnityEngine.Object. The object overload of Push is chosen by the
    /// declared type, whatever subclass is passed in at runtime.
    /// </summary>
    class System_Action_string_UnityEngine_Object_Event : LuaDelegate
    {
        public System_Action_string_UnityEngine_Object_Event(LuaFunction func) : base(func) { }
        public System_Action_string_UnityEngine_Object_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, UnityEngine.Object param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, UnityEngine.Object param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Two strings, kept in their declared order.
    /// </summary>
    class System_Action_string_string_Event : LuaDelegate
    {
        public System_Action_string_string_Event(LuaFunction func) : base(func) { }
        public System_Action_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, string param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, string param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a string, then the byte[] as one value. An array of any length still counts as a
    /// single Lua argument.
    /// </summary>
    class System_Action_string_bytes_Event : LuaDelegate
    {
        public System_Action_string_bytes_Event(LuaFunction func) : base(func) { }
        public System_Action_string_bytes_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, byte[] param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, byte[] param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a string and an AssetBundle. With a table bound, the bundle lands in Lua's third
    /// parameter.
    /// </summary>
    class System_Action_string_UnityEngine_AssetBundle_Event : LuaDelegate
    {
        public System_Action_string_UnityEngine_AssetBundle_Event(LuaFunction func) : base(func) { }
        public System_Action_string_UnityEngine_AssetBundle_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, UnityEngine.AssetBundle param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, UnityEngine.AssetBundle param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes an int, then a float.
    /// </summary>
    class System_Action_int_float_Event : LuaDelegate
    {
        public System_Action_int_float_Event(LuaFunction func) : base(func) { }
        public System_Action_int_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, float param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(int param0, float param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a string, then a float.
    /// </summary>
    class System_Action_string_float_Event : LuaDelegate
    {
        public System_Action_string_float_Event(LuaFunction func) : base(func) { }
        public System_Action_string_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, float param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, float param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Unlike CALTATRA_EventTriggerDargClickListener_VoidDelegate_Event below, this VoidDelegate
    /// takes a GameObject. Go by the parameter list, not the shared name.
    /// </summary>
    class CALTATRA_EventTriggerListener_VoidDelegate_Event : LuaDelegate
    {
        public CALTATRA_EventTriggerListener_VoidDelegate_Event(LuaFunction func) : base(func) { }
        public CALTATRA_EventTriggerListener_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.GameObject param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(UnityEngine.GameObject param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a GameObject, a float and a bool in that order.
    /// </summary>
    class System_Action_UnityEngine_GameObject_float_bool_Event : LuaDelegate
    {
        public System_Action_UnityEngine_GameObject_float_bool_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_GameObject_float_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.GameObject param0, float param1, bool param2) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(UnityEngine.GameObject param0, float param1, bool param2) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Takes no arguments, although its name matches the GameObject-taking VoidDelegate above. Call
    /// uses the one-step func.Call().
    /// </summary>
    class CALTATRA_EventTriggerDargClickListener_VoidDelegate_Event : LuaDelegate
    {
        public CALTATRA_EventTriggerDargClickListener_VoidDelegate_Event(LuaFunction func) : base(func) { }
        public CALTATRA_EventTriggerDargClickListener_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.BeginPCall(); func.Push(self); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a GameObject and one Vector2.
    /// </summary>
    class CALTATRA_EventTriggerListener_VectorDelegate_Event : LuaDelegate
    {
        public CALTATRA_EventTriggerListener_VectorDelegate_Event(LuaFunction func) : base(func) { }
        public CALTATRA_EventTriggerListener_VectorDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.GameObject param0, UnityEngine.Vector2 param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.Vector2 param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a GameObject and two Vector2 values, which makes three Lua arguments, or four with
    /// the table.
    /// </summary>
    class CALTATRA_EventTriggerListener_Vector2Delegate_Event : LuaDelegate
    {
        public CALTATRA_EventTriggerListener_Vector2Delegate_Event(LuaFunction func) : base(func) { }
        public CALTATRA_EventTriggerListener_Vector2Delegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.GameObject param0, UnityEngine.Vector2 param1, UnityEngine.Vector2 param2) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.Vector2 param1, UnityEngine.Vector2 param2) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes one bool.
    /// </summary>
    class UnityEngine_Events_UnityAction_bool_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(bool param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(bool param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// The parameter is typed object, so the Push overload that takes object is chosen at compile
    /// time, whatever the runtime value is.
    /// </summary>
    class PelvaVio_GameDragDropImage_OneDataDelegate_Event : LuaDelegate
    {
        public PelvaVio_GameDragDropImage_OneDataDelegate_Event(LuaFunction func) : base(func) { }
        public PelvaVio_GameDragDropImage_OneDataDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(object param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(object param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Two object-typed values, each pushed through the object overload and in declaration order.
    /// </summary>
    class PelvaVio_GameDragDropImage_TwoDataDelegate_Event : LuaDelegate
    {
        public PelvaVio_GameDragDropImage_TwoDataDelegate_Event(LuaFunction func) : base(func) { }
        public PelvaVio_GameDragDropImage_TwoDataDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(object param0, object param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(object param0, object param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes one string. The body matches System_Action_string_Event, but the delegate type
    /// differs.
    /// </summary>
    class UnityEngine_Events_UnityAction_string_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_string_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes one int. The body is the same as System_Action_int_Event.
    /// </summary>
    class UnityEngine_Events_UnityAction_int_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_int_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(int param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Passes the GameUIComponent through as the single argument.
    /// </summary>
    class System_Action_PelvaVio_GameUIComponent_Event : LuaDelegate
    {
        public System_Action_PelvaVio_GameUIComponent_Event(LuaFunction func) : base(func) { }
        public System_Action_PelvaVio_GameUIComponent_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(PelvaVio.GameUIComponent param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(PelvaVio.GameUIComponent param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes one string.
    /// </summary>
    class System_Action_string_Event : LuaDelegate
    {
        public System_Action_string_Event(LuaFunction func) : base(func) { }
        public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes an int, then a string.
    /// </summary>
    class System_Action_int_string_Event : LuaDelegate
    {
        public System_Action_int_string_Event(LuaFunction func) : base(func) { }
        public System_Action_int_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, string param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(int param0, string param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// The third parameter is the IGameChatUI interface, so the Push overload is picked by that
    /// declared type. With a table bound, Lua receives four arguments.
    /// </summary>
    class UnityEngine_Events_UnityAction_int_string_PelvaVio_IGameChatUI_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_int_string_PelvaVio_IGameChatUI_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_int_string_PelvaVio_IGameChatUI_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, string param1, PelvaVio.IGameChatUI param2) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(int param0, string param1, PelvaVio.IGameChatUI param2) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Passes the ItemUI through as the single argument.
    /// </summary>
    class UnityEngine_Events_UnityAction_PelvaVio_ItemUI_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_PelvaVio_ItemUI_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_PelvaVio_ItemUI_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(PelvaVio.ItemUI param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(PelvaVio.ItemUI param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes two ints. The body matches System_Action_int_int_Event further down.
    /// </summary>
    class UnityEngine_Events_UnityAction_int_int_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_int_int_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, int param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(int param0, int param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Passes the ItemData through as the single argument.
    /// </summary>
    class UnityEngine_Events_UnityAction_PelvaVio_ItemData_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_PelvaVio_ItemData_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_PelvaVio_ItemData_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(PelvaVio.ItemData param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(PelvaVio.ItemData param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes one GameObject.
    /// </summary>
    class System_Action_UnityEngine_GameObject_Event : LuaDelegate
    {
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.GameObject param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(UnityEngine.GameObject param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Passes the UISampleLoopListItem through as the single argument.
    /// </summary>
    class System_Action_PelvaVio_UISampleLoopListItem_Event : LuaDelegate
    {
        public System_Action_PelvaVio_UISampleLoopListItem_Event(LuaFunction func) : base(func) { }
        public System_Action_PelvaVio_UISampleLoopListItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(PelvaVio.UISampleLoopListItem param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(PelvaVio.UISampleLoopListItem param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes two ints in declaration order. With a table bound, Lua receives (self, a, b).
    /// </summary>
    class System_Action_int_int_Event : LuaDelegate
    {
        public System_Action_int_int_Event(LuaFunction func) : base(func) { }
        public System_Action_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, int param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(int param0, int param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Four strings of the same type, so position alone tells them apart. Swapping two Push lines
    /// would silently swap their values in Lua.
    /// </summary>
    class UnityEngine_Events_UnityAction_string_string_string_string_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_string_string_string_string_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_string_string_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, string param1, string param2, string param3) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.Push(param3); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, string param1, string param2, string param3) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.Push(param3); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// OssAssistErrorCode is the one outside type in this file written without a namespace, and the
    /// using directive at the top is what lets that bare name resolve. The path string is pushed
    /// first, the code second.
    /// </summary>
    class Aliyun_OSS_Helper_OnPutObject_Event : LuaDelegate
    {
        public Aliyun_OSS_Helper_OnPutObject_Event(LuaFunction func) : base(func) { }
        public Aliyun_OSS_Helper_OnPutObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, OssAssistErrorCode param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, OssAssistErrorCode param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes two strings. The body matches System_Action_string_string_Event.
    /// </summary>
    class UnityEngine_Events_UnityAction_string_string_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_string_string_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, string param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, string param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a bool, then an int.
    /// </summary>
    class UnityEngine_Events_UnityAction_bool_int_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_bool_int_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_bool_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(bool param0, int param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(bool param0, int param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Passes the RectTransform through as the single argument.
    /// </summary>
    class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
    {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.RectTransform param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(UnityEngine.RectTransform param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes two floats in declaration order.
    /// </summary>
    class System_Action_float_float_Event : LuaDelegate
    {
        public System_Action_float_float_Event(LuaFunction func) : base(func) { }
        public System_Action_float_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(float param0, float param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(float param0, float param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a string and two floats. CallWithSelf places them at Lua positions 2, 3 and 4.
    /// </summary>
    class System_Action_string_float_float_Event : LuaDelegate
    {
        public System_Action_string_float_float_Event(LuaFunction func) : base(func) { }
        public System_Action_string_float_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, float param1, float param2) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, float param1, float param2) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Three strings, distinguished only by their position.
    /// </summary>
    class System_Action_string_string_string_Event : LuaDelegate
    {
        public System_Action_string_string_string_Event(LuaFunction func) : base(func) { }
        public System_Action_string_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, string param1, string param2) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, string param1, string param2) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// EventHandler order is kept: the sender object is pushed first and the progress arguments
    /// second, so Lua receives (sender, args).
    /// </summary>
    class System_EventHandler_Aliyun_OSS_StreamTransferProgressArgs_Event : LuaDelegate
    {
        public System_EventHandler_Aliyun_OSS_StreamTransferProgressArgs_Event(LuaFunction func) : base(func) { }
        public System_EventHandler_Aliyun_OSS_StreamTransferProgressArgs_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(object param0, Aliyun.OSS.StreamTransferProgressArgs param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(object param0, Aliyun.OSS.StreamTransferProgressArgs param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a string, then an int.
    /// </summary>
    class PelvaVio_DownloadCallback_Event : LuaDelegate
    {
        public PelvaVio_DownloadCallback_Event(LuaFunction func) : base(func) { }
        public PelvaVio_DownloadCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, int param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, int param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Same argument shape as Aliyun_OSS_Helper_OnPutObject_Event: a string, then an
    /// OssAssistErrorCode.
    /// </summary>
    class Aliyun_OSS_Helper_OnDeleteObject_Event : LuaDelegate
    {
        public Aliyun_OSS_Helper_OnDeleteObject_Event(LuaFunction func) : base(func) { }
        public Aliyun_OSS_Helper_OnDeleteObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, OssAssistErrorCode param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, OssAssistErrorCode param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// The List&lt;string&gt; is pushed as one value. A list of 10 names still reaches Lua as a
    /// single argument.
    /// </summary>
    class Aliyun_OSS_Helper_OnDeleteObjects_Event : LuaDelegate
    {
        public Aliyun_OSS_Helper_OnDeleteObjects_Event(LuaFunction func) : base(func) { }
        public Aliyun_OSS_Helper_OnDeleteObjects_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(System.Collections.Generic.List<string> param0) { func.BeginPCall(); func.Push(param0); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(System.Collections.Generic.List<string> param0) { func.BeginPCall(); func.Push(self); func.Push(param0); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes two strings in declaration order.
    /// </summary>
    class Aliyun_Green_Service_OnPronTaskObj_Event : LuaDelegate
    {
        public Aliyun_Green_Service_OnPronTaskObj_Event(LuaFunction func) : base(func) { }
        public Aliyun_Green_Service_OnPronTaskObj_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, string param1) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(string param0, string param1) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.PCall(); func.EndPCall(); }
    }

    /// <summary>
    /// Pushes a bool, an int and a Color. With a table bound, the Color is Lua's fourth argument.
    /// </summary>
    class System_Action_bool_int_UnityEngine_Color_Event : LuaDelegate
    {
        public System_Action_bool_int_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public System_Action_bool_int_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(bool param0, int param1, UnityEngine.Color param2) { func.BeginPCall(); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
        public void CallWithSelf(bool param0, int param1, UnityEngine.Color param2) { func.BeginPCall(); func.Push(self); func.Push(param0); func.Push(param1); func.Push(param2); func.PCall(); func.EndPCall(); }
    }
}
