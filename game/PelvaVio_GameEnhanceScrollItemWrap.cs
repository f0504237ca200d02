/*
 * Exposes GameEnhanceScrollItem to Lua. Methods check their arguments and forward to the item,
 * while property accessors cast slot 1 directly and report failures through toluaL_exception. Lua
 * can install or clear a bool change callback, read RealIndex and UIIndex, and read or write
 * IsEnable.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for PelvaVio.GameEnhanceScrollItem, one entry of the enhanced scroll list, derived
/// from GameUIComponent.
/// </summary>
public class PelvaVio_GameEnhanceScrollItemWrap
{
	/// <summary>
	/// RealIndex and UIIndex are registered with a null setter, so IsEnable is the only property
	/// Lua can assign.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameEnhanceScrollItem), typeof(PelvaVio.GameUIComponent), null);
		L.RegFunction("SetChangeCallBack", SetChangeCallBack);
		L.RegFunction("RemoveChangeCallBack", RemoveChangeCallBack);
		L.RegFunction("New", _CreatePelvaVio_GameEnhanceScrollItem);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("RealIndex", get_RealIndex, null);
		L.RegVar("IsEnable", get_IsEnable, set_IsEnable);
		L.RegVar("UIIndex", get_UIIndex, null);
		L.EndClass();
	}

	/// <summary>
	/// New() takes no arguments. A call such as New(x) reaches the else branch and raises a Lua
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameEnhanceScrollItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GameEnhanceScrollItem toReturn = new PelvaVio.GameEnhanceScrollItem();
				ToLua.PushObject(L, toReturn);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameEnhanceScrollItem.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChangeCallBack(fn) passes slot 2 through CheckDelegate, which turns the Lua value into a
	/// UnityAction&lt;bool&gt; before it reaches the item.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChangeCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameEnhanceScrollItem obj = (PelvaVio.GameEnhanceScrollItem)ToLua.CheckObject<PelvaVio.GameEnhanceScrollItem>(L, 1);
			UnityEngine.Events.UnityAction<bool> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<bool>>(L, 2);
			obj.SetChangeCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// RemoveChangeCallBack takes only self, so a call with any extra argument fails the count
	/// check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RemoveChangeCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameEnhanceScrollItem obj = (PelvaVio.GameEnhanceScrollItem)ToLua.CheckObject<PelvaVio.GameEnhanceScrollItem>(L, 1);
			obj.RemoveChangeCallBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_RealIndex(IntPtr L)
	{
		object obj = null;

		try
		{
			// ToObject does no type check. A wrong object or nil in slot 1 throws in the cast or
			// on member access, and the catch reports it with the RealIndex message.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEnhanceScrollItem self = (PelvaVio.GameEnhanceScrollItem)obj;
			int ret = self.RealIndex;
			// RealIndex is an int and is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RealIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsEnable(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEnhanceScrollItem self = (PelvaVio.GameEnhanceScrollItem)obj;
			bool ret = self.IsEnable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsEnable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_UIIndex(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEnhanceScrollItem self = (PelvaVio.GameEnhanceScrollItem)obj;
			// UIIndex is read the same way as RealIndex and is also read-only from Lua.
			int ret = self.UIIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UIIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsEnable(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEnhanceScrollItem self = (PelvaVio.GameEnhanceScrollItem)obj;
			// A non-boolean in slot 2, such as 1 or nil, is rejected by luaL_checkboolean instead
			// of being read by Lua truthiness.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.IsEnable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsEnable on a nil value");
		}
	}
}
