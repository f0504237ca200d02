/*
 * Turns a Lua function into a typed .NET delegate, picking the builder by the delegate's Type.
 * Register empties the shared static table and fills it with one builder per supported delegate
 * type, each bound to the single static factory instance, so entries can be found only after
 * Register has run. Each builder returns an empty delegate when no function is given. Otherwise it
 * wraps the function, and optionally a self table, in a per-type event object and binds that
 * object's Call or CallWithSelf as the delegate's target.
 */
using System;
using System.Collections.Generic;
using Aliyun.OSS.Helper;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Shape shared by every builder below: func is the Lua function to wrap, self is the table
    /// passed along when flag is true, and flag picks between the plain and the with-self call
    /// path.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);
    /// <summary>
    /// The factory of each delegate type a Lua function can become; filled by Register.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    /// <summary>
    /// The builders are instance methods, so Register needs an instance to bind them to; this one
    /// instance is shared by every entry in dict.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();

    /// <summary>
    /// Fills dict with one entry per supported delegate type. A lookup matches the exact Type only:
    /// a delegate type with no line here, such as an Action with other type arguments, gets no
    /// entry.
    /// </summary>
    public static void Register()
    {
        // Clearing first lets Register run more than once, because Dictionary.Add throws
        // ArgumentException when a key is already present. This also means no type may appear
        // twice in the list below.
        dict.Clear();
        // The value is a method group converted to DelegateCreate and bound to factory, so calling
        // dict[typeof(System.Action)](f, t, true) runs factory.System_Action(f, t, true).
        dict.Add(typeof(System.Action), factory.System_Action);
        dict.Add(typeof(System.Action<string, UnityEngine.Texture2D>), factory.System_Action_string_UnityEngine_Texture2D);
        dict.Add(typeof(UnityEngine.Events.UnityAction), factory.UnityEngine_Events_UnityAction);
        dict.Add(typeof(System.Predicate<int>), factory.System_Predicate_int);
        dict.Add(typeof(System.Action<int>), factory.System_Action_int);
        dict.Add(typeof(System.Comparison<int>), factory.System_Comparison_int);
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), factory.UnityEngine_Camera_CameraCallback);
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), factory.UnityEngine_Application_LowMemoryCallback);
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), factory.UnityEngine_Application_AdvertisingIdentifierCallback);
        dict.Add(typeof(UnityEngine.Application.LogCallback), factory.UnityEngine_Application_LogCallback);
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), factory.UnityEngine_AudioClip_PCMReaderCallback);
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), factory.UnityEngine_AudioClip_PCMSetPositionCallback);
        dict.Add(typeof(CALTATRA.EventDelegate.Callback), factory.CALTATRA_EventDelegate_Callback);
        dict.Add(typeof(System.AsyncCallback), factory.System_AsyncCallback);
        dict.Add(typeof(UnityEngine.Canvas.WillRenderCanvases), factory.UnityEngine_Canvas_WillRenderCanvases);
        dict.Add(typeof(System.Action<System.Collections.Generic.List<UnityEngine.Vector3>, UnityEngine.Vector3, UnityEngine.Vector3>), factory.System_Action_System_Collections_Generic_List_UnityEngine_Vector3_UnityEngine_Vector3_UnityEngine_Vector3);
        dict.Add(typeof(System.Action<UnityEngine.Vector3>), factory.System_Action_UnityEngine_Vector3);
        dict.Add(typeof(System.Action<float>), factory.System_Action_float);
        dict.Add(typeof(System.Action<UnityEngine.Vector3, UnityEngine.Vector3>), factory.System_Action_UnityEngine_Vector3_UnityEngine_Vector3);
        dict.Add(typeof(System.Action<PelvaVio.LuaEntity>), factory.System_Action_PelvaVio_LuaEntity);
        dict.Add(typeof(System.Action<int, string, PelvaVio.LuaMUEntityAct, int>), factory.System_Action_int_string_PelvaVio_LuaMUEntityAct_int);
        dict.Add(typeof(System.Action<UnityEngine.Camera>), factory.System_Action_UnityEngine_Camera);
        dict.Add(typeof(System.Action<int, bool, bool>), factory.System_Action_int_bool_bool);
        dict.Add(typeof(System.Action<string, UnityEngine.Object>), factory.System_Action_string_UnityEngine_Object);
        dict.Add(typeof(System.Action<string, string>), factory.System_Action_string_string);
        dict.Add(typeof(System.Action<string, byte[]>), factory.System_Action_string_bytes);
        dict.Add(typeof(System.Action<string, UnityEngine.AssetBundle>), factory.System_Action_string_UnityEngine_AssetBundle);
        dict.Add(typeof(System.Action<int, float>), factory.System_Action_int_float);
        dict.Add(typeof(System.Action<string, float>), factory.System_Action_string_float);
        dict.Add(typeof(CALTATRA.EventTriggerListener.VoidDelegate), factory.CALTATRA_EventTriggerListener_VoidDelegate);
        dict.Add(typeof(System.Action<UnityEngine.GameObject, float, bool>), factory.System_Action_UnityEngine_GameObject_float_bool);
        dict.Add(typeof(CALTATRA.EventTriggerDargClickListener.VoidDelegate), factory.CALTATRA_EventTriggerDargClickListener_VoidDelegate);
        dict.Add(typeof(CALTATRA.EventTriggerListener.VectorDelegate), factory.CALTATRA_EventTriggerListener_VectorDelegate);
        dict.Add(typeof(CALTATRA.EventTriggerListener.Vector2Delegate), factory.CALTATRA_EventTriggerListener_Vector2Delegate);
        dict.Add(typeof(UnityEngine.Events.UnityAction<bool>), factory.UnityEngine_Events_UnityAction_bool);
        dict.Add(typeof(PelvaVio.GameDragDropImage.OneDataDelegate), factory.PelvaVio_GameDragDropImage_OneDataDelegate);
        dict.Add(typeof(PelvaVio.GameDragDropImage.TwoDataDelegate), factory.PelvaVio_GameDragDropImage_TwoDataDelegate);
        dict.Add(typeof(UnityEngine.Events.UnityAction<string>), factory.UnityEngine_Events_UnityAction_string);
        dict.Add(typeof(UnityEngine.Events.UnityAction<int>), factory.UnityEngine_Events_UnityAction_int);
        dict.Add(typeof(System.Action<PelvaVio.GameUIComponent>), factory.System_Action_PelvaVio_GameUIComponent);
        dict.Add(typeof(System.Action<string>), factory.System_Action_string);
        dict.Add(typeof(System.Action<int, string>), factory.System_Action_int_string);
        dict.Add(typeof(UnityEngine.Events.UnityAction<int, string, PelvaVio.IGameChatUI>), factory.UnityEngine_Events_UnityAction_int_string_PelvaVio_IGameChatUI);
        dict.Add(typeof(UnityEngine.Events.UnityAction<PelvaVio.ItemUI>), factory.UnityEngine_Events_UnityAction_PelvaVio_ItemUI);
        dict.Add(typeof(UnityEngine.Events.UnityAction<int, int>), factory.UnityEngine_Events_UnityAction_int_int);
        dict.Add(typeof(UnityEngine.Events.UnityAction<PelvaVio.ItemData>), factory.UnityEngine_Events_UnityAction_PelvaVio_ItemData);
        dict.Add(typeof(System.Action<UnityEngine.GameObject>), factory.System_Action_UnityEngine_GameObject);
        dict.Add(typeof(System.Action<PelvaVio.UISampleLoopListItem>), factory.System_Action_PelvaVio_UISampleLoopListItem);
        dict.Add(typeof(System.Action<int, int>), factory.System_Action_int_int);
        dict.Add(typeof(UnityEngine.Events.UnityAction<string, string, string, string>), factory.UnityEngine_Events_UnityAction_string_string_string_string);
        // Delegate types declared outside the engine and the base library, such as these OSS
        // helper callbacks, are registered in the same way as the built-in Action and UnityAction
        // types.
        dict.Add(typeof(Aliyun.OSS.Helper.OnPutObject), factory.Aliyun_OSS_Helper_OnPutObject);
        dict.Add(typeof(UnityEngine.Events.UnityAction<string, string>), factory.UnityEngine_Events_UnityAction_string_string);
        dict.Add(typeof(UnityEngine.Events.UnityAction<bool, int>), factory.UnityEngine_Events_UnityAction_bool_int);
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), factory.UnityEngine_RectTransform_ReapplyDrivenProperties);
        dict.Add(typeof(System.Action<float, float>), factory.System_Action_float_float);
        dict.Add(typeof(System.Action<string, float, float>), factory.System_Action_string_float_float);
        dict.Add(typeof(System.Action<string, string, string>), factory.System_Action_string_string_string);
        dict.Add(typeof(System.EventHandler<Aliyun.OSS.StreamTransferProgressArgs>), factory.System_EventHandler_Aliyun_OSS_StreamTransferProgressArgs);
        dict.Add(typeof(PelvaVio.DownloadCallback), factory.PelvaVio_DownloadCallback);
        dict.Add(typeof(Aliyun.OSS.Helper.OnDeleteObject), factory.Aliyun_OSS_Helper_OnDeleteObject);
        dict.Add(typeof(Aliyun.OSS.Helper.OnDeleteObjects), factory.Aliyun_OSS_Helper_OnDeleteObjects);
        dict.Add(typeof(Aliyun.Green.Service.OnPronTaskObj), factory.Aliyun_Green_Service_OnPronTaskObj);
        dict.Add(typeof(System.Action<bool, int, UnityEngine.Color>), factory.System_Action_bool_int_UnityEngine_Color);
    }

    /// <summary>
    /// Builds the progress EventHandler, which takes a sender object and the transfer progress
    /// arguments. It follows the same three steps as every builder in this file: a null check,
    /// creation of the event object, and binding of the delegate.
    /// </summary>
    public System.EventHandler<Aliyun.OSS.StreamTransferProgressArgs> System_EventHandler_Aliyun_OSS_StreamTransferProgressArgs(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func does not produce a null delegate. It produces a no-op, so code that invokes
        // the result needs no null check, and self and flag are ignored.
        if (func == null)
        {
            // The empty anonymous method must declare the exact parameter list of the delegate
            // type, here object and StreamTransferProgressArgs, so that it converts to that type.
            System.EventHandler<Aliyun.OSS.StreamTransferProgressArgs> d = delegate(object param0, Aliyun.OSS.StreamTransferProgressArgs param1) { };
            return d;
        }

        // flag true passes self to the event object's two-argument constructor, and flag false
        // uses the one-argument constructor, which takes only func. The same flag then has to
        // choose the matching method on the next line.
        System_EventHandler_Aliyun_OSS_StreamTransferProgressArgs_Event target = flag ? new System_EventHandler_Aliyun_OSS_StreamTransferProgressArgs_Event(func, self) : new System_EventHandler_Aliyun_OSS_StreamTransferProgressArgs_Event(func);
        // CallWithSelf is paired with the object built with self, and Call with the one built
        // without it. Mixing the two would bind a method to an object that was not set up for it.
        System.EventHandler<Aliyun.OSS.StreamTransferProgressArgs> result = flag ? new System.EventHandler<Aliyun.OSS.StreamTransferProgressArgs>(target.CallWithSelf) : new System.EventHandler<Aliyun.OSS.StreamTransferProgressArgs>(target.Call);
        // Stores the MethodInfo of whichever method was bound, Call or CallWithSelf, on the event
        // object itself. This is the same for every builder.
        target.method = result.Method;
        return result;
    }

    /// <summary>
    /// Download callback builder; its no-op form takes a string and an int, matching the
    /// DownloadCallback signature.
    /// </summary>
    public PelvaVio.DownloadCallback PelvaVio_DownloadCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            PelvaVio.DownloadCallback d = delegate(string param0, int param1) { };
            return d;
        }

        PelvaVio_DownloadCallback_Event target = flag ? new PelvaVio_DownloadCallback_Event(func, self) : new PelvaVio_DownloadCallback_Event(func);
        PelvaVio.DownloadCallback result = flag ? new PelvaVio.DownloadCallback(target.CallWithSelf) : new PelvaVio.DownloadCallback(target.Call);
        target.method = result.Method;
        return result;
    }

    /// <summary>
    /// The no-op for OnDeleteObject takes a string and an OssAssistErrorCode. That type is the
    /// reason for the Aliyun.OSS.Helper using directive at the top.
    /// </summary>
    public Aliyun.OSS.Helper.OnDeleteObject Aliyun_OSS_Helper_OnDeleteObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Aliyun.OSS.Helper.OnDeleteObject d = delegate(string param0, OssAssistErrorCode param1) { };
            return d;
        }

        Aliyun_OSS_Helper_OnDeleteObject_Event target = flag ? new Aliyun_OSS_Helper_OnDeleteObject_Event(func, self) : new Aliyun_OSS_Helper_OnDeleteObject_Event(func);
        Aliyun.OSS.Helper.OnDeleteObject result = flag ? new Aliyun.OSS.Helper.OnDeleteObject(target.CallWithSelf) : new Aliyun.OSS.Helper.OnDeleteObject(target.Call);
        target.method = result.Method;
        return result;
    }

    /// <summary>
    /// OnDeleteObjects receives a List of strings, and its no-op ignores the list. A non-null func
    /// goes through the same flag choice as the other builders.
    /// </summary>
    public Aliyun.OSS.Helper.OnDeleteObjects Aliyun_OSS_Helper_OnDeleteObjects(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Aliyun.OSS.Helper.OnDeleteObjects d = delegate(System.Collections.Generic.List<string> param0) { };
            return d;
        }

        Aliyun_OSS_Helper_OnDeleteObjects_Event target = flag ? new Aliyun_OSS_Helper_OnDeleteObjects_Event(func, self) : new Aliyun_OSS_Helper_OnDeleteObjects_Event(func);
        Aliyun.OSS.Helper.OnDeleteObjects result = flag ? new Aliyun.OSS.Helper.OnDeleteObjects(target.CallWithSelf) : new Aliyun.OSS.Helper.OnDeleteObjects(target.Call);
        target.method = result.Method;
        return result;
    }

    /// <summary>
    /// Builder for the Green service callback, whose delegate takes two strings. The null, flag and
    /// method-recording steps match the other builders.
    /// </summary>
    public Aliyun.Green.Service.OnPronTaskObj Aliyun_Green_Service_OnPronTaskObj(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Aliyun.Green.Service.OnPronTaskObj d = delegate(string param0, string param1) { };
            return d;
        }

        Aliyun_Green_Service_OnPronTaskObj_Event target = flag ? new Aliyun_Green_Service_OnPronTaskObj_Event(func, self) : new Aliyun_Green_Service_OnPronTaskObj_Event(func);
        Aliyun.Green.Service.OnPronTaskObj result = flag ? new Aliyun.Green.Service.OnPronTaskObj(target.CallWithSelf) : new Aliyun.Green.Service.OnPronTaskObj(target.Call);
        target.method = result.Method;
        return result;
    }

    /// <summary>
    /// The last entry in Register. It handles an Action taking a bool, an int and a Color; for
    /// example, flag false with a non-null func binds target.Call.
    /// </summary>
    public System.Action<bool, int, UnityEngine.Color> System_Action_bool_int_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<bool, int, UnityEngine.Color> d = delegate(bool param0, int param1, UnityEngine.Color param2) { };
            return d;
        }

        System_Action_bool_int_UnityEngine_Color_Event target = flag ? new System_Action_bool_int_UnityEngine_Color_Event(func, self) : new System_Action_bool_int_UnityEngine_Color_Event(func);
        System.Action<bool, int, UnityEngine.Color> result = flag ? new System.Action<bool, int, UnityEngine.Color>(target.CallWithSelf) : new System.Action<bool, int, UnityEngine.Color>(target.Call);
        target.method = result.Method;
        return result;
    }
}
