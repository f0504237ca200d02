/*
 * Exposes PelvaVio.GameCircleScrollItem to Lua with a no-argument New, a read-only Index property
 * and tostring support, registered as a subclass of GameUIComponent.
 */
using System;
using LuaInterface;

public class PelvaVio_GameCircleScrollItemWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameCircleScrollItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GameCircleScrollItem o = new PelvaVio.GameCircleScrollItem();
				ToLua.PushObject(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameCircleScrollItem.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Index(IntPtr L)
	{
		object obj = null;
		try
		{
			// ToObject does no type check, so a nil item is caught below and reported as an
			// index-on-nil error.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameCircleScrollItem gameCircleScrollItem = (PelvaVio.GameCircleScrollItem)obj;
			int index = gameCircleScrollItem.Index;
			LuaDLL.lua_pushinteger(L, index);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Index on a nil value");
		}
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameCircleScrollItem), typeof(PelvaVio.GameUIComponent), (System.Type)null);
		L.RegFunction("New", (LuaCSFunction)_CreatePelvaVio_GameCircleScrollItem);
		L.RegFunction("__tostring", (LuaCSFunction)ToLua.op_ToString);
		// The null setter makes Index read-only from Lua, because an assignment has no setter to
		// call.
		L.RegVar("Index", (LuaCSFunction)get_Index, (LuaCSFunction)null);
		L.EndClass();
	}
}
