/*
 * Exposes PelvaVio.LuaMUQualityMgr to Lua as a class whose base is
 * MUEngine.Implement.MUQualityMgr. Through it Lua can build a manager, switch between quality
 * presets, read the current quality as an integer and read the CanCacheObject flag. Register must
 * run on a LuaState before Lua can reach any of these members. After that, each static callback
 * checks the Lua stack, forwards to the C# object and returns how many values it pushed back. Any
 * C# exception is turned into a Lua error by toluaL_exception rather than left to cross the native
 * boundary.
 */
using System;
using LuaInterface;

public class PelvaVio_LuaMUQualityMgrWrap
{
	public static void Register(LuaState L)
	{
		// Giving the base type links this class's metatable to MUQualityMgr's, so Lua can reach
		// members registered for the base as well as the ones added below.
		L.BeginClass(typeof(PelvaVio.LuaMUQualityMgr), typeof(MUEngine.Implement.MUQualityMgr));
		L.RegFunction("Create", Create);
		L.RegFunction("OnDispose", OnDispose);
		L.RegFunction("CurQualityType", CurQualityType);
		L.RegFunction("WonderfulQuality", WonderfulQuality);
		L.RegFunction("HeightQuality", HeightQuality);
		L.RegFunction("LowQuality", LowQuality);
		L.RegFunction("MidQuality", MidQuality);
		// New takes no arguments; any argument makes the constructor callback raise a Lua error
		// instead of building an object.
		L.RegFunction("New", _CreatePelvaVio_LuaMUQualityMgr);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// No setter is registered, so from Lua CanCacheObject can only be read.
		L.RegVar("CanCacheObject", get_CanCacheObject, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_LuaMUQualityMgr(IntPtr L)
	{
		try
		{
			// lua_gettop is the number of arguments Lua passed; only zero selects the
			// parameterless constructor.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.LuaMUQualityMgr obj = new PelvaVio.LuaMUQualityMgr();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaMUQualityMgr.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			// Create is static, so slot 1 is the MUQualityMgr to pass in, not a self; CheckObject
			// raises a Lua error if slot 1 holds another type.
			ToLua.CheckArgsCount(L, 1);
			MUEngine.Implement.MUQualityMgr arg0 = (MUEngine.Implement.MUQualityMgr)ToLua.CheckObject<MUEngine.Implement.MUQualityMgr>(L, 1);
			PelvaVio.LuaMUQualityMgr o = PelvaVio.LuaMUQualityMgr.Create(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnDispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUQualityMgr obj = (PelvaVio.LuaMUQualityMgr)ToLua.CheckObject<PelvaVio.LuaMUQualityMgr>(L, 1);
			obj.OnDispose();
			return 0;
		}
		catch (Exception e)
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
			// With a colon call such as mgr:CurQualityType(), mgr sits in slot 1, so a count of 1
			// means no further arguments; the int result is pushed and 1 returned.
			PelvaVio.LuaMUQualityMgr obj = (PelvaVio.LuaMUQualityMgr)ToLua.CheckObject<PelvaVio.LuaMUQualityMgr>(L, 1);
			int o = obj.CurQualityType();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int WonderfulQuality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUQualityMgr obj = (PelvaVio.LuaMUQualityMgr)ToLua.CheckObject<PelvaVio.LuaMUQualityMgr>(L, 1);
			obj.WonderfulQuality();
			return 0;
		}
		catch (Exception e)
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
			PelvaVio.LuaMUQualityMgr obj = (PelvaVio.LuaMUQualityMgr)ToLua.CheckObject<PelvaVio.LuaMUQualityMgr>(L, 1);
			obj.HeightQuality();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LowQuality(IntPtr L)
	{
		try
		{
			// LowQuality is the only preset that takes an extra value: self plus a boolean in slot
			// 2, hence the count of 2. luaL_checkboolean accepts only a Lua boolean, so nil does
			// not count as false here.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUQualityMgr obj = (PelvaVio.LuaMUQualityMgr)ToLua.CheckObject<PelvaVio.LuaMUQualityMgr>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.LowQuality(arg0);
			return 0;
		}
		catch (Exception e)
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
			PelvaVio.LuaMUQualityMgr obj = (PelvaVio.LuaMUQualityMgr)ToLua.CheckObject<PelvaVio.LuaMUQualityMgr>(L, 1);
			obj.MidQuality();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanCacheObject(IntPtr L)
	{
		// o is declared outside the try so the catch can hand it to toluaL_exception; when slot 1
		// was nil, o stays null and the error carries the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUQualityMgr obj = (PelvaVio.LuaMUQualityMgr)o;
			bool ret = obj.CanCacheObject;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CanCacheObject on a nil value");
		}
	}
}
