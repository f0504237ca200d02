using System;
using LuaInterface;

public class SQLiteLoadWrap
{
	public SQLiteLoadWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// Opens a Lua class table for SQLiteLoad with object as its base; each RegFunction call
		// until EndClass adds an entry to that table, so EndClass has to come last.
		L.BeginClass(typeof(SQLiteLoad), typeof(object), null);
		L.RegFunction("GetConfDBPath", new LuaCSFunction(SQLiteLoadWrap.GetConfDBPath));
		L.RegFunction("GetDBPath", new LuaCSFunction(SQLiteLoadWrap.GetDBPath));
		L.RegFunction("GetDBname", new LuaCSFunction(SQLiteLoadWrap.GetDBname));
		L.RegFunction("CheckDBUsed", new LuaCSFunction(SQLiteLoadWrap.CheckDBUsed));
		// Lua calls SQLiteLoad.New(), which goes to the constructor wrapper below rather than to a
		// static method of SQLiteLoad.
		L.RegFunction("New", new LuaCSFunction(SQLiteLoadWrap._CreateSQLiteLoad));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSQLiteLoad(IntPtr L)
	{
		int result;
		try
		{
			// The constructor accepts only a call with no arguments; any argument count above zero
			// raises a Lua error instead of pushing an object.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				ToLua.PushObject(L, new SQLiteLoad());
				// The return value tells Lua how many results were pushed; 1 here is the new
				// SQLiteLoad object.
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SQLiteLoad.New");
			}
		}
		catch (Exception ex)
		{
			// Each wrapper turns a managed exception into a Lua error here, so the exception does
			// not cross into native Lua code.
			result = LuaDLL.toluaL_exception(L, ex, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetConfDBPath(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string confDBPath = SQLiteLoad.GetConfDBPath();
			LuaDLL.lua_pushstring(L, confDBPath);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDBPath(IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument is required, and CheckString rejects a non-string first
			// argument before SQLiteLoad.GetDBPath runs.
			ToLua.CheckArgsCount(L, 1);
			string name = ToLua.CheckString(L, 1);
			string dBPath = SQLiteLoad.GetDBPath(name);
			LuaDLL.lua_pushstring(L, dBPath);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDBname(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string dBname = SQLiteLoad.GetDBname();
			LuaDLL.lua_pushstring(L, dBname);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckDBUsed(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string name = ToLua.CheckString(L, 1);
			bool used = SQLiteLoad.CheckDBUsed(name);
			// The result is pushed as a Lua boolean, so Lua sees true or false rather than a
			// number.
			LuaDLL.lua_pushboolean(L, used);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null, null);
		}
		return result;
	}
}
