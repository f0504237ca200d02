/*
 * Exposes PelvaVio.GameCheckBox to Lua through ToLua. Each private static method is a Lua C
 * function: it reads its arguments from the Lua stack at L, calls the matching checkbox member,
 * pushes any result and returns how many values it pushed. Register binds these functions to their
 * Lua names inside one BeginClass/EndClass pair, and it must run on a LuaState before Lua code can
 * use the type. Every function turns a thrown exception into a Lua error with toluaL_exception, so
 * no managed exception crosses into native Lua.
 */
using System;
using LuaInterface;

public class PelvaVio_GameCheckBoxWrap
{
	/// <summary>
	/// The MonoPInvokeCallback attribute lets AOT-compiled builds hand this static method to native
	/// Lua as a callback, and every function here carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameCheckBox(IntPtr L)
	{
		try
		{
			// New accepts no arguments. With a count of 0 it pushes one fresh checkbox and returns
			// 1. Any other count, even a single extra nil, raises the ctor error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GameCheckBox o = new PelvaVio.GameCheckBox();
				ToLua.PushObject(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameCheckBox.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddChangeCallBack(IntPtr L)
	{
		try
		{
			// Two slots are required because a Lua colon call such as box:AddChangeCallBack(fn)
			// puts the checkbox in slot 1 and the function in slot 2. CheckObject and
			// CheckDelegate raise an error if either slot holds the wrong type.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)ToLua.CheckObject<PelvaVio.GameCheckBox>(L, 1);
			UnityEngine.Events.UnityAction<bool> action = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<bool>>(L, 2);
			gameCheckBox.AddChangeCallBack(action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveChangeCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)ToLua.CheckObject<PelvaVio.GameCheckBox>(L, 1);
			// Removal converts the Lua function into a delegate again. Whether that delegate
			// matches the one given to AddChangeCallBack is decided by ToLua's delegate conversion
			// and by the checkbox, not by this wrapper.
			UnityEngine.Events.UnityAction<bool> action = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<bool>>(L, 2);
			gameCheckBox.RemoveChangeCallBack(action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGray(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)ToLua.CheckObject<PelvaVio.GameCheckBox>(L, 1);
			// luaL_checkboolean requires an actual boolean in slot 2, so SetGray(nil) or
			// SetGray(1) raises a Lua error rather than being coerced.
			bool gray = LuaDLL.luaL_checkboolean(L, 2);
			gameCheckBox.SetGray(gray);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddClickCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)ToLua.CheckObject<PelvaVio.GameCheckBox>(L, 1);
			// Click handlers use the CALTATRA listener's VoidDelegate type, not UnityAction, so the
			// click and change signatures differ.
			CALTATRA.EventTriggerListener.VoidDelegate action = ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(L, 2);
			gameCheckBox.AddClickCallBack(action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveClickCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)ToLua.CheckObject<PelvaVio.GameCheckBox>(L, 1);
			CALTATRA.EventTriggerListener.VoidDelegate action = ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(L, 2);
			gameCheckBox.RemoveClickCallBack(action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			// Dispose takes only the checkbox itself, so exactly one stack slot is checked.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)ToLua.CheckObject<PelvaVio.GameCheckBox>(L, 1);
			gameCheckBox.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Checked(IntPtr L)
	{
		object obj = null;
		try
		{
			// Property getters use ToObject, which does no type check, so obj may be null. The
			// extra arguments to toluaL_exception let it report the nil-index message in that case
			// instead of a raw exception.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)obj;
			bool @checked = gameCheckBox.Checked;
			LuaDLL.lua_pushboolean(L, @checked);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Checked on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Enabled(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)obj;
			bool enabled = gameCheckBox.Enabled;
			LuaDLL.lua_pushboolean(L, enabled);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Enabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Activated(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)obj;
			bool activated = gameCheckBox.Activated;
			LuaDLL.lua_pushboolean(L, activated);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Activated on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Checked(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)obj;
			// Setters read the new value from slot 2, because a Lua property assignment such as
			// box.Checked = v passes both the object and the value.
			bool @checked = LuaDLL.luaL_checkboolean(L, 2);
			gameCheckBox.Checked = @checked;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Checked on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Enabled(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)obj;
			bool enabled = LuaDLL.luaL_checkboolean(L, 2);
			gameCheckBox.Enabled = enabled;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Enabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Activated(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameCheckBox gameCheckBox = (PelvaVio.GameCheckBox)obj;
			bool activated = LuaDLL.luaL_checkboolean(L, 2);
			gameCheckBox.Activated = activated;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Activated on a nil value");
		}
	}

	public static void Register(LuaState L)
	{
		// The second type is the base class, so members registered for GameTextComponent stay
		// reachable from a checkbox in Lua.
		L.BeginClass(typeof(PelvaVio.GameCheckBox), typeof(PelvaVio.GameTextComponent), (System.Type)null);
		L.RegFunction("AddChangeCallBack", (LuaCSFunction)AddChangeCallBack);
		L.RegFunction("RemoveChangeCallBack", (LuaCSFunction)RemoveChangeCallBack);
		L.RegFunction("SetGray", (LuaCSFunction)SetGray);
		L.RegFunction("AddClickCallBack", (LuaCSFunction)AddClickCallBack);
		L.RegFunction("RemoveClickCallBack", (LuaCSFunction)RemoveClickCallBack);
		L.RegFunction("Dispose", (LuaCSFunction)Dispose);
		L.RegFunction("New", (LuaCSFunction)_CreatePelvaVio_GameCheckBox);
		// __tostring routes Lua's tostring(box) to ToLua's shared object formatter.
		L.RegFunction("__tostring", (LuaCSFunction)ToLua.op_ToString);
		// RegVar pairs each getter with its setter, so all three properties are both readable and
		// writable from Lua.
		L.RegVar("Checked", (LuaCSFunction)get_Checked, (LuaCSFunction)set_Checked);
		L.RegVar("Enabled", (LuaCSFunction)get_Enabled, (LuaCSFunction)set_Enabled);
		L.RegVar("Activated", (LuaCSFunction)get_Activated, (LuaCSFunction)set_Activated);
		L.EndClass();
	}
}
