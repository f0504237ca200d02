/*
 * Exposes PelvaVio.ShowSDKAndroid to Lua using the same stack layout, with the receiver in slot 1
 * and the later slots read as strings. GetInstance is the static entry that gives scripts an
 * object on which to call the rest. No constructor is registered. Every instance callback returns
 * 0, so the forwarded calls send no result back to Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua-facing wrapper for PelvaVio.ShowSDKAndroid. Because it is a MonoBehaviour, its Lua equality
/// goes through Unity's object comparison.
/// </summary>
public class PelvaVio_ShowSDKAndroidWrap
{
	/// <summary>
	/// Because no New entry is registered, scripts obtain an object only through GetInstance.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.ShowSDKAndroid), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Init", Init);
		L.RegFunction("doStart", doStart);
		L.RegFunction("doStop", doStop);
		L.RegFunction("getRoomList", getRoomList);
		L.RegFunction("getSchedule", getSchedule);
		L.RegFunction("sendGift", sendGift);
		L.RegFunction("sendChat", sendChat);
		// Routes Lua == on these objects to the op_Equality callback below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			PelvaVio.ShowSDKAndroid instance = PelvaVio.ShowSDKAndroid.GetInstance();
			ToLua.Push(L, (UnityEngine.Object)instance);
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
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShowSDKAndroid obj = (PelvaVio.ShowSDKAndroid)ToLua.CheckObject<PelvaVio.ShowSDKAndroid>(L, 1);
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// 开始
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int doStart(IntPtr L)
	{
		try
		{
			// Two forms are accepted: two slots pass only userModel, and four slots pass userId,
			// userName and userModel. A three-slot call such as obj:doStart(id, name) reaches the
			// throw.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PelvaVio.ShowSDKAndroid obj = (PelvaVio.ShowSDKAndroid)ToLua.CheckObject<PelvaVio.ShowSDKAndroid>(L, 1);
				string userModel = ToLua.CheckString(L, 2);
				obj.doStart(userModel);
				return 0;
			}
			if (count == 4)
			{
				PelvaVio.ShowSDKAndroid obj = (PelvaVio.ShowSDKAndroid)ToLua.CheckObject<PelvaVio.ShowSDKAndroid>(L, 1);
				string userId = ToLua.CheckString(L, 2);
				string userName = ToLua.CheckString(L, 3);
				string userModel = ToLua.CheckString(L, 4);
				obj.doStart(userId, userName, userModel);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.ShowSDKAndroid.doStart");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// 停止游戏
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int doStop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShowSDKAndroid obj = (PelvaVio.ShowSDKAndroid)ToLua.CheckObject<PelvaVio.ShowSDKAndroid>(L, 1);
			obj.doStop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// 获得房间列表
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getRoomList(IntPtr L)
	{
		try
		{
			// Takes the receiver plus three strings. index and size are also read as strings and
			// forwarded unconverted.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.ShowSDKAndroid obj = (PelvaVio.ShowSDKAndroid)ToLua.CheckObject<PelvaVio.ShowSDKAndroid>(L, 1);
			string courseId = ToLua.CheckString(L, 2);
			string index = ToLua.CheckString(L, 3);
			string size = ToLua.CheckString(L, 4);
			obj.getRoomList(courseId, index, size);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// 获得课程表
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getSchedule(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.ShowSDKAndroid obj = (PelvaVio.ShowSDKAndroid)ToLua.CheckObject<PelvaVio.ShowSDKAndroid>(L, 1);
			string courseId = ToLua.CheckString(L, 2);
			string index = ToLua.CheckString(L, 3);
			string size = ToLua.CheckString(L, 4);
			obj.getSchedule(courseId, index, size);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// 发送礼物
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int sendGift(IntPtr L)
	{
		try
		{
			// Takes nine slots, the receiver followed by eight strings, read in the same order as
			// the method's parameters. Reordering one side without the other shifts every value.
			ToLua.CheckArgsCount(L, 9);
			PelvaVio.ShowSDKAndroid obj = (PelvaVio.ShowSDKAndroid)ToLua.CheckObject<PelvaVio.ShowSDKAndroid>(L, 1);
			string tag = ToLua.CheckString(L, 2);
			string count = ToLua.CheckString(L, 3);
			string userArray = ToLua.CheckString(L, 4);
			string stageArray = ToLua.CheckString(L, 5);
			string range = ToLua.CheckString(L, 6);
			string type = ToLua.CheckString(L, 7);
			string message = ToLua.CheckString(L, 8);
			string effects = ToLua.CheckString(L, 9);
			obj.sendGift(tag, count, userArray, stageArray, range, type, message, effects);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// 发送聊天
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int sendChat(IntPtr L)
	{
		try
		{
			// Takes two slots: the receiver and the message string.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.ShowSDKAndroid obj = (PelvaVio.ShowSDKAndroid)ToLua.CheckObject<PelvaVio.ShowSDKAndroid>(L, 1);
			string message = ToLua.CheckString(L, 2);
			obj.sendChat(message);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject performs no type check, so a value that is not a UnityEngine.Object fails
			// at this cast. The catch below then reports it as a Lua error.
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses Unity's overloaded ==, under which a destroyed object compares equal to null.
			bool equal = left == right;
			LuaDLL.lua_pushboolean(L, equal);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
