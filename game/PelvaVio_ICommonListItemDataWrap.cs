/*
 * Registers PelvaVio.ICommonListItemData with a tolua LuaState so that Lua can create it with a
 * no-argument New and read or write its typedid and itemid as integers. Register ties each Lua
 * name to one of the static callbacks below. Lua calls them with the object at stack slot 1 and,
 * for setters, the new value at slot 2. Each callback returns how many values it pushed and turns
 * any .NET exception into a Lua error.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Exposes PelvaVio.ICommonListItemData to Lua as a plain object with read/write typedid and itemid
/// fields.
/// </summary>
public class PelvaVio_ICommonListItemDataWrap
{
	public static void Register(LuaState L)
	{
		// Lua sees the type as deriving from System.Object, and every RegFunction and RegVar call
		// must sit between BeginClass and EndClass.
		L.BeginClass(typeof(PelvaVio.ICommonListItemData), typeof(System.Object),null);
		L.RegFunction("New", _CreatePelvaVio_ICommonListItemData);
		L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("typedid", get_typedid, set_typedid);
        L.RegVar("itemid", get_itemid, set_itemid);
        L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_ICommonListItemData(IntPtr L)
	{
		try
		{
            int count = LuaDLL.lua_gettop(L);

            // Only a call with no arguments builds an object, so New(5) or any other argument
            // count raises a Lua error instead.
            if (count == 0)
            {
				PelvaVio.ICommonListItemData obj = new PelvaVio.ICommonListItemData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.ICommonListItemData.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_typedid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// A nil receiver makes the field read throw, and a receiver of another type makes this
			// cast throw; the catch passes o, which stays null if ToObject itself failed.
			PelvaVio.ICommonListItemData obj = (PelvaVio.ICommonListItemData)o;
			int ret = obj.typedid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index typedid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_itemid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemData obj = (PelvaVio.ICommonListItemData)o;
			int ret = obj.itemid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_typedid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemData obj = (PelvaVio.ICommonListItemData)o;
            // The Lua number is truncated toward zero, so 3.7 stores 3 and -2.9 stores -2, and a
            // non-number argument raises an error.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.typedid = arg0;
            return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index typedid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_itemid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemData obj = (PelvaVio.ICommonListItemData)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.itemid = arg0;
            return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemid on a nil value");
		}
	}
}
