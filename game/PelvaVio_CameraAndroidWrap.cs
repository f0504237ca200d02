/*
 * Registers CameraAndroid's methods and its Uid property with the Lua state, each as a static
 * function that reads its arguments from the Lua stack, calls the component and pushes any result.
 * The return value is how many values were pushed back to Lua. Each function catches exceptions
 * and hands them to toluaL_exception, so a C# failure becomes a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.CameraAndroid into Lua: the device camera's picture and video, each file name
/// handed to the callback Lua gave Init.
/// </summary>
public class PelvaVio_CameraAndroidWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.CameraAndroid), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Init", Init);
		L.RegFunction("NotifyAlbum", NotifyAlbum);
		L.RegFunction("GetPicture", GetPicture);
		L.RegFunction("GetVideo", GetVideo);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Lua reads and writes of Uid go through get_Uid and set_Uid.
		L.RegVar("Uid", get_Uid, set_Uid);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// Takes no arguments, so Lua calls it on the class with a dot rather than on an
			// object.
			ToLua.CheckArgsCount(L, 0);
			PelvaVio.CameraAndroid o = PelvaVio.CameraAndroid.GetInstance();
			ToLua.Push(L, o);
			// One value is pushed: the instance, or nil if GetInstance returned null.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The picture callback, then the video callback; each gets the file name under AssistManager's path.
			ToLua.CheckArgsCount(L, 3);
			// Argument 1 is the object itself, so the count of 3 covers the object and two
			// callbacks.
			PelvaVio.CameraAndroid obj = (PelvaVio.CameraAndroid)ToLua.CheckObject<PelvaVio.CameraAndroid>(L, 1);
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			UnityEngine.Events.UnityAction<string> arg1 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 3);
			obj.Init(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int NotifyAlbum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.CameraAndroid obj = (PelvaVio.CameraAndroid)ToLua.CheckObject<PelvaVio.CameraAndroid>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.NotifyAlbum(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPicture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.CameraAndroid obj = (PelvaVio.CameraAndroid)ToLua.CheckObject<PelvaVio.CameraAndroid>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The cast drops the fraction of a Lua number, so 2.7 arrives as 2.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.GetPicture(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetVideo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.CameraAndroid obj = (PelvaVio.CameraAndroid)ToLua.CheckObject<PelvaVio.CameraAndroid>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.GetVideo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Uid(IntPtr L)
	{
		// Declared outside the try so the catch can pass it to toluaL_exception along with the
		// nil-value message.
		object o = null;

		try
		{
			// ToObject does no type check here. A nil argument makes obj null, so reading Uid
			// throws, and a wrong type fails at the cast. Either exception is caught below.
			o = ToLua.ToObject(L, 1);
			PelvaVio.CameraAndroid obj = (PelvaVio.CameraAndroid)o;
			string ret = obj.Uid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Uid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Uid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.CameraAndroid obj = (PelvaVio.CameraAndroid)o;
			// The new value must be a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Uid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Uid on a nil value");
		}
	}
}
