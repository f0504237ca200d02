using System;
using LuaInterface;

public class SQLiteLoadWrap
{
	public SQLiteLoadWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SQLiteLoad), typeof(object), null);
		L.RegFunction("GetConfDBPath", new LuaCSFunction(SQLiteLoadWrap.GetConfDBPath));
		L.RegFunction("GetDBPath", new LuaCSFunction(SQLiteLoadWrap.GetDBPath));
		L.RegFunction("GetDBname", new LuaCSFunction(SQLiteLoadWrap.GetDBname));
		L.RegFunction("CheckDBUsed", new LuaCSFunction(SQLiteLoadWrap.CheckDBUsed));
		L.RegFunction("New", new LuaCSFunction(SQLiteLoadWrap._CreateSQLiteLoad));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute keeps this static method callable from native Lua under AOT builds; every
	/// callback here needs it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSQLiteLoad(IntPtr L)
	{
		int i;
		try
		{
			i = LuaDLL.lua_gettop(L);
			if (i == 0)
			{
				ToLua.PushObject(L, new SQLiteLoad());
				i = 1;
			}
			else
			{
				// Only the zero-argument form of New exists, so any argument count other than zero
				// raises a Lua error.
				i = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SQLiteLoad.New");
			}
		}
		catch (Exception ex)
		{
			// Turns the C# exception into a Lua error so it never unwinds across the native Lua
			// boundary.
			i = LuaDLL.toluaL_exception(L, ex, null, null);
		}
		return i;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetConfDBPath(IntPtr L)
	{
		int i;
		try
		{
			// The methods are static, so Lua calls them without self.
			ToLua.CheckArgsCount(L, 0);
			string confDBPath = SQLiteLoad.GetConfDBPath();
			LuaDLL.lua_pushstring(L, confDBPath);
			// The return value is the number of results pushed for Lua.
			i = 1;
		}
		catch (Exception ex)
		{
			i = LuaDLL.toluaL_exception(L, ex, null, null);
		}
		return i;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDBPath(IntPtr L)
	{
		int i;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string str = ToLua.CheckString(L, 1);
			string dBPath = SQLiteLoad.GetDBPath(str);
			LuaDLL.lua_pushstring(L, dBPath);
			i = 1;
		}
		catch (Exception ex)
		{
			i = LuaDLL.toluaL_exception(L, ex, null, null);
		}
		return i;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDBname(IntPtr L)
	{
		int i;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string dBname = SQLiteLoad.GetDBname();
			LuaDLL.lua_pushstring(L, dBname);
			i = 1;
		}
		catch (Exception ex)
		{
			i = LuaDLL.toluaL_exception(L, ex, null, null);
		}
		return i;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckDBUsed(IntPtr L)
	{
		int i;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string str = ToLua.CheckString(L, 1);
			bool flag = SQLiteLoad.CheckDBUsed(str);
			LuaDLL.lua_pushboolean(L, flag);
			i = 1;
		}
		catch (Exception ex)
		{
			i = LuaDLL.toluaL_exception(L, ex, null, null);
		}
		return i;
	}
}
