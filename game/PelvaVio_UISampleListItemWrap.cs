/*
 * Lets Lua scripts create UISampleListItem objects and read or write two of their fields. Register
 * declares the class under the GameUIComponent base type and attaches each callback. Each callback
 * reads its arguments from the Lua stack and returns the number of results it pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.UISampleListItem to Lua, exposing only a constructor, tostring and the sortOrder
/// and templateName fields.
/// </summary>
public class PelvaVio_UISampleListItemWrap
{
    public static void Register(LuaState L)
    {
        // Every RegFunction and RegVar below attaches to the class opened here until EndClass
        // closes it, so they must stay between these two calls.
        L.BeginClass(typeof(PelvaVio.UISampleListItem), typeof(PelvaVio.GameUIComponent));
        L.RegFunction("New", _CreatePelvaVio_UISampleListItem);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.RegVar("sortOrder", get_sortOrder, set_sortOrder);
        L.RegVar("templateName", get_templateName, set_templateName);
        L.EndClass();
    }

	/// <summary>
	/// The attribute lets native Lua code call this static method under ahead-of-time compilation.
	/// Only a call with no arguments builds an object, and any other count, such as New(1), raises
	/// the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_UISampleListItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.UISampleListItem obj = new PelvaVio.UISampleListItem();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.UISampleListItem.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_sortOrder(IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read at slot 1 to the error
		// path along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.UISampleListItem obj = (PelvaVio.UISampleListItem)o;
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
			PelvaVio.UISampleListItem obj = (PelvaVio.UISampleListItem)o;
			string ret = obj.templateName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index templateName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_sortOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.UISampleListItem obj = (PelvaVio.UISampleListItem)o;
			// The cast truncates the Lua number toward zero, so assigning 2.9 stores 2.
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
			PelvaVio.UISampleListItem obj = (PelvaVio.UISampleListItem)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.templateName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index templateName on a nil value");
		}
	}
}
