/*
 * Exposes MUQualityMgr to Lua through tolua. Register declares the class and binds the
 * quality-switching methods, a constructor, a tostring handler and a read-only CanCacheObject
 * property. Each callback reads its arguments off the Lua stack, calls the managed object and
 * pushes any result. Each callback returns how many values it left on the Lua stack, and managed
 * exceptions are turned into Lua errors by toluaL_exception.
 */
using System;
using LuaInterface;

public class MUEngine_Implement_MUQualityMgrWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass so the names
		// attach to this class table.
		L.BeginClass(typeof(MUEngine.Implement.MUQualityMgr), typeof(System.Object));

		L.RegFunction("WonderfulQuality", WonderfulQuality);
		L.RegFunction("HeightQuality", HeightQuality);
		L.RegFunction("FakeMidQuality", FakeMidQuality);
		L.RegFunction("MidQuality", MidQuality);
		L.RegFunction("LowQuality", LowQuality);
		L.RegFunction("CurQualityType", CurQualityType);
		L.RegFunction("New", _CreateMUEngine_Implement_MUQualityMgr);
		L.RegFunction("__tostring", ToLua.op_ToString);

		// No setter is registered, so Lua can read CanCacheObject but has no bound way to assign
		// it.
		L.RegVar("CanCacheObject", get_CanCacheObject, null);

		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateMUEngine_Implement_MUQualityMgr(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a bare New() is accepted, and any argument makes the call raise a Lua error.
			if (count == 0)
			{
				MUEngine.Implement.MUQualityMgr obj = new MUEngine.Implement.MUQualityMgr();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MUEngine.Implement.MUQualityMgr.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int WonderfulQuality(IntPtr L)
	{
		try
		{
			// Arg 1 is the instance itself, as in mgr:WonderfulQuality(), so a count other than 1
			// is rejected before the object is checked.
			ToLua.CheckArgsCount(L, 1);
			MUEngine.Implement.MUQualityMgr obj = (MUEngine.Implement.MUQualityMgr)ToLua.CheckObject<MUEngine.Implement.MUQualityMgr>(L, 1);
			obj.WonderfulQuality();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HeightQuality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MUEngine.Implement.MUQualityMgr obj = (MUEngine.Implement.MUQualityMgr)ToLua.CheckObject<MUEngine.Implement.MUQualityMgr>(L, 1);
			obj.HeightQuality();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FakeMidQuality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MUEngine.Implement.MUQualityMgr obj = (MUEngine.Implement.MUQualityMgr)ToLua.CheckObject<MUEngine.Implement.MUQualityMgr>(L, 1);
			obj.FakeMidQuality();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MidQuality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MUEngine.Implement.MUQualityMgr obj = (MUEngine.Implement.MUQualityMgr)ToLua.CheckObject<MUEngine.Implement.MUQualityMgr>(L, 1);
			obj.MidQuality();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LowQuality(IntPtr L)
	{
		try
		{
			// LowQuality takes an optional boolean: mgr:LowQuality() has count 1 and passes false,
			// while mgr:LowQuality(true) has count 2 and reads slot 2.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MUEngine.Implement.MUQualityMgr obj = (MUEngine.Implement.MUQualityMgr)ToLua.CheckObject<MUEngine.Implement.MUQualityMgr>(L, 1);
				obj.LowQuality(false);
				return 0;
			}
			else if (count == 2)
			{
				MUEngine.Implement.MUQualityMgr obj = (MUEngine.Implement.MUQualityMgr)ToLua.CheckObject<MUEngine.Implement.MUQualityMgr>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.LowQuality(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MUEngine.Implement.MUQualityMgr.LowQuality");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CurQualityType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MUEngine.Implement.MUQualityMgr obj = (MUEngine.Implement.MUQualityMgr)ToLua.CheckObject<MUEngine.Implement.MUQualityMgr>(L, 1);
			MUEngine.QualityType o = obj.CurQualityType();
			// The QualityType enum value is pushed as the single return value.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanCacheObject(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject is used instead of CheckObject, and o is declared outside the try, so the
			// catch can pass it on with the nil-index message.
			o = ToLua.ToObject(L, 1);
			MUEngine.Implement.MUQualityMgr obj = (MUEngine.Implement.MUQualityMgr)o;
			System.Boolean ret = obj.CanCacheObject;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CanCacheObject on a nil value");
		}
	}
}
