/*
 * Exposes GameEnhanceScrollView to Lua with a zero-argument constructor and checked methods that
 * set or clear an int selection callback. It also provides one read-write property,
 * StartCenterIndex. The getter and setter cast slot 1 without checking it, and the catch reports
 * any failure as a Lua error naming the property.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for PelvaVio.GameEnhanceScrollView, the list container whose selection callback
/// reports an int.
/// </summary>
public class PelvaVio_GameEnhanceScrollViewWrap
{
	/// <summary>
	/// StartCenterIndex is the only property registered here, and it has both a getter and a
	/// setter, so Lua can read and assign it.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameEnhanceScrollView), typeof(PelvaVio.GameUIComponent), null);
		L.RegFunction("SetSelectedCallBack", SetSelectedCallBack);
		L.RegFunction("RemoveSelectedCallBack", RemoveSelectedCallBack);
		L.RegFunction("New", _CreatePelvaVio_GameEnhanceScrollView);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("StartCenterIndex", get_StartCenterIndex, set_StartCenterIndex);
		L.EndClass();
	}

	/// <summary>
	/// Only New() with an empty stack builds a view, and any argument raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameEnhanceScrollView(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GameEnhanceScrollView toReturn = new PelvaVio.GameEnhanceScrollView();
				ToLua.PushObject(L, toReturn);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameEnhanceScrollView.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetSelectedCallBack(fn) needs exactly two stack values: self, and a function that
	/// CheckDelegate turns into a UnityAction&lt;int&gt;.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetSelectedCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameEnhanceScrollView obj = (PelvaVio.GameEnhanceScrollView)ToLua.CheckObject<PelvaVio.GameEnhanceScrollView>(L, 1);
			UnityEngine.Events.UnityAction<int> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
			obj.SetSelectedCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// RemoveSelectedCallBack needs only self, and any extra argument fails the count check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RemoveSelectedCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameEnhanceScrollView obj = (PelvaVio.GameEnhanceScrollView)ToLua.CheckObject<PelvaVio.GameEnhanceScrollView>(L, 1);
			obj.RemoveSelectedCallBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_StartCenterIndex(IntPtr L)
	{
		object obj = null;

		try
		{
			// A non-view or nil in slot 1 throws in the cast or on member access and ends in the
			// catch with the StartCenterIndex message.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEnhanceScrollView self = (PelvaVio.GameEnhanceScrollView)obj;
			int ret = self.StartCenterIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index StartCenterIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_StartCenterIndex(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEnhanceScrollView self = (PelvaVio.GameEnhanceScrollView)obj;
			// The Lua number is truncated toward zero, so 3.7 becomes 3, and a non-number in slot
			// 2 raises a Lua error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.StartCenterIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index StartCenterIndex on a nil value");
		}
	}
}
