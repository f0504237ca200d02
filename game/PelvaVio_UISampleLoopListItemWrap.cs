/*
 * Lets Lua scripts create UISampleLoopListItem objects and read or write four of their fields.
 * Register attaches a getter and setter pair for each field under the GameUIComponent base type. A
 * getter takes the object at slot 1, and a setter also takes the new value at slot 2. The three
 * integer fields go through lua_pushinteger and a truncating number cast, and the name goes
 * through a string push and CheckString.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.UISampleLoopListItem to Lua with sortOrder, templateName, itemId and itemIndex
/// readable and writable.
/// </summary>
public class PelvaVio_UISampleLoopListItemWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(PelvaVio.UISampleLoopListItem), typeof(PelvaVio.GameUIComponent));
        L.RegFunction("New", _CreatePelvaVio_UISampleLoopListItem);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.RegVar("sortOrder", get_sortOrder, set_sortOrder);
        L.RegVar("templateName", get_templateName, set_templateName);
        L.RegVar("itemId", get_itemId, set_itemId);
        L.RegVar("itemIndex", get_itemIndex, set_itemIndex);
        L.EndClass();
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_UISampleLoopListItem(IntPtr L)
	{
		try
		{
			// Only an argument count of zero creates the object; passing any value to New reaches
			// luaL_throw.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.UISampleLoopListItem obj = new PelvaVio.UISampleLoopListItem();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.UISampleLoopListItem.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_sortOrder(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does not check the type. A value of another type fails the cast below, and
			// if the slot holds no object, obj is null and reading the field throws, which the
			// catch reports.
			o = ToLua.ToObject(L, 1);
			PelvaVio.UISampleLoopListItem obj = (PelvaVio.UISampleLoopListItem)o;
			int ret = obj.sortOrder;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sortOrder on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_templateName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.UISampleLoopListItem obj = (PelvaVio.UISampleLoopListItem)o;
			string ret = obj.templateName;
			// The name is pushed as a Lua string, so the getter returns exactly one result.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index templateName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_itemId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// itemId and itemIndex are separate fields, each read and written on its own, and
			// nothing here keeps them in step.
			PelvaVio.UISampleLoopListItem obj = (PelvaVio.UISampleLoopListItem)o;
			int ret = obj.itemId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_itemIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.UISampleLoopListItem obj = (PelvaVio.UISampleLoopListItem)o;
			int ret = obj.itemIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_sortOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.UISampleLoopListItem obj = (PelvaVio.UISampleLoopListItem)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.sortOrder = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sortOrder on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_templateName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.UISampleLoopListItem obj = (PelvaVio.UISampleLoopListItem)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.templateName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index templateName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_itemId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.UISampleLoopListItem obj = (PelvaVio.UISampleLoopListItem)o;
			// Truncating cast: item.itemId = 12.8 stores 12, and -1.5 stores -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.itemId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_itemIndex(IntPtr L)
	{
		object o = null;

		try
		{
			// Like every setter here, it returns 0 because an assignment gives Lua no value back.
			o = ToLua.ToObject(L, 1);
			PelvaVio.UISampleLoopListItem obj = (PelvaVio.UISampleLoopListItem)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.itemIndex = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemIndex on a nil value");
		}
	}
}
