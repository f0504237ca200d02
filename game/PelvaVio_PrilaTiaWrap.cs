/*
 * Registers three Lua callbacks for PrilaTia: a constructor that takes no arguments,
 * NotifyStateChange, and a read-only Enable getter. Each callback reads its inputs from the Lua
 * stack and calls the C# member. It then pushes any result and returns the number of values
 * pushed, and it turns exceptions into Lua errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.PrilaTia, the base of the game-state modules, into Lua with Utils.AbstractModule
/// as its base, so the wraps that name PrilaTia reach Start, Update, Dispose and Enable.
/// </summary>
public class PelvaVio_PrilaTiaWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.PrilaTia), typeof(Utils.AbstractModule), null);
		L.RegFunction("NotifyStateChange", NotifyStateChange);
		L.RegFunction("New", _CreatePelvaVio_PrilaTia);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// No setter is passed, so Lua can read Enable through this binding but cannot assign it.
		L.RegVar("Enable", get_Enable, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_PrilaTia(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an instance, and any argument, even an explicit
			// nil, is rejected.
			if (count == 0)
			{
				PelvaVio.PrilaTia obj = new PelvaVio.PrilaTia();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.PrilaTia.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int NotifyStateChange(IntPtr L)
	{
		try
		{
			// The one expected slot is the instance itself, so scripts call it with the colon
			// form, obj:NotifyStateChange().
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PrilaTia obj = (PelvaVio.PrilaTia)ToLua.CheckObject<PelvaVio.PrilaTia>(L, 1);
			obj.NotifyStateChange();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Enable(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PrilaTia obj = (PelvaVio.PrilaTia)o;
			bool ret = obj.Enable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
		}
	}
}
