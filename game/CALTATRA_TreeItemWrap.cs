/*
 * Exposes TreeItem to Lua through ToLua: Register opens the class, binds each field or property
 * name to a getter and, where one exists, a setter, then closes it. Every accessor reads its
 * TreeItem from stack slot 1; getters push one value and return 1, while setters read slot 2,
 * assign it and return 0. Any exception, including a nil or non-TreeItem self, is caught and
 * handed to toluaL_exception with the object and a message naming the member.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds CALTATRA.TreeItem, the node GameTree hands to Lua, as a class deriving from
/// MonoBehaviour: its title, check and fold state, and its place in the tree.
/// </summary>
public class CALTATRA_TreeItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CALTATRA.TreeItem), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("tree", get_tree, set_tree);
		L.RegVar("parentItem", get_parentItem, set_parentItem);
		// children and depth get a null setter, so Lua can read them but not assign them.
		L.RegVar("children", get_children, null);
		L.RegVar("templateId", get_templateId, set_templateId);
		L.RegVar("isExpand", get_isExpand, set_isExpand);
		L.RegVar("title", get_title, set_title);
		L.RegVar("isChecked", get_isChecked, set_isChecked);
		L.RegVar("depth", get_depth, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tree(IntPtr L)
	{
		// Declared before the try so that the catch can pass whatever was read, possibly null, to
		// the exception helper.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A wrong type in slot 1 fails this cast; a nil self passes it and fails on the member
			// access below, and both cases reach the catch.
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			CALTATRA.Tree ret = obj.tree;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tree on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_parentItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			CALTATRA.TreeItem ret = obj.parentItem;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parentItem on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_children(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			System.Collections.Generic.List<CALTATRA.TreeItem> ret = obj.children;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index children on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_templateId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			int ret = obj.templateId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index templateId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isExpand(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			bool ret = obj.isExpand;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isExpand on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_title(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			string ret = obj.title;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index title on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isChecked(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			// This is the stored flag, not the Toggle's current isOn, so the two can differ if the
			// Toggle is changed directly.
			bool ret = obj.isChecked;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isChecked on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_depth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			// depth is counted on each read by walking the parentItem links: a root gives 0, and a
			// child of a child of a root gives 2.
			int ret = obj.depth;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index depth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tree(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			CALTATRA.Tree arg0 = (CALTATRA.Tree)ToLua.CheckObject<CALTATRA.Tree>(L, 2);
			// Only the field changes; TreeItem.OnClick uses it to clear the checks and refresh,
			// and does nothing while it is null.
			obj.tree = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tree on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_parentItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			CALTATRA.TreeItem arg0 = (CALTATRA.TreeItem)ToLua.CheckObject<CALTATRA.TreeItem>(L, 2);
			// Only the back-link changes and no children list is updated, so depth follows the new
			// parent while Tree.Refresh, which walks the children lists, still places the item
			// where it was.
			obj.parentItem = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parentItem on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_templateId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			// The cast truncates the Lua number toward zero: 2.7 becomes 2, and -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.templateId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index templateId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isExpand(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The fold state is only stored; the layout shows it after the next Tree.Refresh.
			obj.isExpand = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isExpand on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_title(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			string arg0 = ToLua.CheckString(L, 2);
			// The title setter also writes into the first Text under the item, inactive ones
			// included.
			obj.title = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index title on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isChecked(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CALTATRA.TreeItem obj = (CALTATRA.TreeItem)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The setter also sets isOn of a Toggle on the item, but unlike a click it leaves the
			// other items' checks as they are.
			obj.isChecked = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isChecked on a nil value");
		}
	}
}
