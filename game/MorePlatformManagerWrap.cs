/*
 * Exposes MorePlatformManager to Lua through tolua. Register maps Lua names to the static
 * callbacks below. Each callback checks the Lua stack, calls the manager, pushes any result and
 * returns how many values it pushed, so Lua knows how many results to take. A C# exception is
 * caught and turned into a Lua error.
 */
using System;
using LuaInterface;


public class MorePlatformManagerWrap
{
	public static void Register(LuaState L)
	{
		// Passing object as the base gives Lua no extra base-class members to fall back on.
		L.BeginClass(typeof(MorePlatformManager), typeof(object), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Init", Init);
		L.RegFunction("GetAreaPlatformType", GetAreaPlatformType);
		L.RegFunction("GetAreaPlatformSubType", GetAreaPlatformSubType);
		L.RegFunction("New", _CreateMorePlatformManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMorePlatformManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object; passing any argument raises a Lua
			// error instead of ignoring the extra values.
			if (count == 0)
			{
				MorePlatformManager obj = new MorePlatformManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MorePlatformManager.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// The count must be zero, so Lua calls this with a dot,
			// MorePlatformManager.GetInstance(); a colon call passes self and fails this check.
			ToLua.CheckArgsCount(L, 0);
			MorePlatformManager o = MorePlatformManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The one argument is the receiver, so Lua calls mgr:Init(); CheckObject raises an
			// error if slot 1 is not a MorePlatformManager.
			ToLua.CheckArgsCount(L, 1);
			MorePlatformManager obj = (MorePlatformManager)ToLua.CheckObject<MorePlatformManager>(L, 1);
			obj.Init();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAreaPlatformType(IntPtr L)
	{
		try
		{
			// This is a static call with no receiver, so like GetInstance it takes no arguments;
			// the int result reaches Lua as an integer.
			ToLua.CheckArgsCount(L, 0);
			int o = MorePlatformManager.GetAreaPlatformType();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAreaPlatformSubType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = MorePlatformManager.GetAreaPlatformSubType();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
