/*
 * Exposes a static C# class D to Lua through ToLua. Register opens a static library table named
 * "D" and maps each Lua-visible name to a callback in this class. Each callback reads its
 * arguments from the Lua stack by index and returns how many values it pushed back. A C# exception
 * is turned into a Lua error by toluaL_exception rather than crossing the native boundary.
 */
using System;
using UnityEngine;
using LuaInterface;

public class DWrap
{
	/// <summary>
	/// Must be called on a LuaState before scripts reference D; the registrations sit between
	/// BeginStaticLibs and EndStaticLibs.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("D");
		L.RegFunction("InitLogCallback", InitLogCallback);
		L.RegFunction("logCallback", logCallback);
		L.RegFunction("log", log);
		L.RegFunction("warn", warn);
		L.RegFunction("error", error);
		L.RegFunction("assert", assert);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua code call this static method when the code
	/// is compiled ahead of time.
	/// </summary>
	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int InitLogCallback(IntPtr L)
	{
		try
		{
			// A call from Lua with any arguments fails this check and raises a Lua error.
			ToLua.CheckArgsCount(L, 0);
			D.InitLogCallback();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}


	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int logCallback(IntPtr L)
	{
		try
		{
			// Exactly three arguments are needed: two strings and a LogType value in stack slot 3.
			ToLua.CheckArgsCount(L, 3);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			UnityEngine.LogType arg2 = (UnityEngine.LogType)ToLua.CheckObject(L, 3, typeof(UnityEngine.LogType));
			D.logCallback(arg0,arg1,arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}


	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int log(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			System.Object arg0 = ToLua.ToVarObject(L, 1);
			// This reads count - 1 values starting at slot 2 into a params array, so a single
			// argument gives an empty array.
			System.Object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}


	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int warn(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			System.Object arg0 = ToLua.ToVarObject(L, 1);
			System.Object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}


	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int error(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			System.Object arg0 = ToLua.ToVarObject(L, 1);
			System.Object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}


	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int assert(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The overload is picked by argument count: D.assert(true) takes the first branch, and
			// D.assert(false, "msg") takes the second. A third boolean selects the third branch,
			// and zero or more than three arguments reach luaL_throw.
			if (count == 1)
			{
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
				return 0;
			}
			else if (count == 2)
			{
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				return 0;
			}
			else if (count == 3)
			{
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: D.assert");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}


}
