/*
 * Exposes PelvaVio.LuaRealtime to Lua through ToLua. Register declares the class with a
 * constructor, a factory and three read-only properties. Each callback reads its arguments from
 * the Lua stack, calls the C# object and pushes one result. Exceptions are caught and reported to
 * Lua as errors.
 */
using System;
using UnityEngine;
using LuaInterface;

public class PelvaVio_LuaRealtimeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof (PelvaVio.LuaRealtime), typeof (object), null);
		L.RegFunction("Create", new LuaCSFunction(PelvaVio_LuaRealtimeWrap.Create));
		L.RegFunction("New", new LuaCSFunction(PelvaVio_LuaRealtimeWrap._CreatePelvaVio_LuaRealtime));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// The null setter makes each of these properties read-only from Lua.
		L.RegVar("DeltaTime", new LuaCSFunction(PelvaVio_LuaRealtimeWrap.get_DeltaTime), null);
		L.RegVar("RealTime", new LuaCSFunction(PelvaVio_LuaRealtimeWrap.get_RealTime), null);
		L.RegVar("RealTimeMill", new LuaCSFunction(PelvaVio_LuaRealtimeWrap.get_RealTimeMill), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	private static int _CreatePelvaVio_LuaRealtime(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// New takes no arguments, so any call with one or more arguments raises the ctor
			// error.
			if (count == 0)
			{
				PelvaVio.LuaRealtime obj = new PelvaVio.LuaRealtime();
				ToLua.PushObject(L, obj);
				// The returned 1 tells Lua how many values were pushed onto the stack.
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaRealtime.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		int result;
		try
		{
			// Create needs exactly one argument, and CheckObject raises a Lua error unless it is
			// an IRealtime.
			ToLua.CheckArgsCount(L, 1);
			MUEngine.IRealtime arg = (MUEngine.IRealtime)ToLua.CheckObject<MUEngine.IRealtime>(L, 1);
			PelvaVio.LuaRealtime luaRealtime = PelvaVio.LuaRealtime.Create(arg);
			ToLua.PushObject(L, luaRealtime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	private static int get_DeltaTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If self is nil or of another type, the exception is caught below and reported with
			// the nil-index message.
			PelvaVio.LuaRealtime luaRealtime = (PelvaVio.LuaRealtime)obj;
			float value = luaRealtime.DeltaTime;
			LuaDLL.lua_pushnumber(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index DeltaTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	private static int get_RealTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaRealtime luaRealtime = (PelvaVio.LuaRealtime)obj;
			float value = luaRealtime.RealTime;
			LuaDLL.lua_pushnumber(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RealTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	private static int get_RealTimeMill(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaRealtime luaRealtime = (PelvaVio.LuaRealtime)obj;
			long value = luaRealtime.RealTimeMill;
			// The long is pushed as a 64-bit integer so millisecond values are not rounded by
			// converting them to a Lua number.
			LuaDLL.tolua_pushint64(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RealTimeMill on a nil value");
		}
		return result;
	}
}
