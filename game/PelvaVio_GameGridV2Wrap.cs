/*
 * Exposes GameGridV2 to Lua through ToLua: Register declares it as a class derived from
 * GameUIComponent and binds each Lua-visible name to one static callback here. Each callback reads
 * its arguments from the Lua stack at L, where index 1 is the grid instance for instance members.
 * It then calls the member of the same name, pushes any result and returns how many values it
 * pushed. Every callback catches C# exceptions and hands them to toluaL_exception, so a failure
 * reaches Lua as an error rather than crossing the native boundary. The callbacks share no state;
 * each works only on the stack it is given.
 */
using System;
using LuaInterface;
using PelvaVio;

/// <summary>
/// Only the callbacks and Register do any work; the empty constructor is never needed, because
/// every callback is static.
/// </summary>
public class PelvaVio_GameGridV2Wrap
{
	public PelvaVio_GameGridV2Wrap()
	{
	}

	/// <summary>
	/// BeginClass opens the GameGridV2 class table and EndClass closes it, so each registration
	/// must sit between the two calls. RegVar takes a getter and then a setter, and null leaves
	/// that side unbound: TEMPLATE, POOLOBJECT and ChildCount can be read but not assigned from
	/// Lua, while ClearChildWhenShow supports both.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameGridV2), typeof(GameUIComponent), null);
		L.RegFunction("OnShow", new LuaCSFunction(PelvaVio_GameGridV2Wrap.OnShow));
		L.RegFunction("Dispose", new LuaCSFunction(PelvaVio_GameGridV2Wrap.Dispose));
		L.RegFunction("SetOnCreateRawItemFunc", new LuaCSFunction(PelvaVio_GameGridV2Wrap.SetOnCreateRawItemFunc));
		L.RegFunction("SetOnDestroyRawItemFunc", new LuaCSFunction(PelvaVio_GameGridV2Wrap.SetOnDestroyRawItemFunc));
		L.RegFunction("SetUpdateListItemFunc", new LuaCSFunction(PelvaVio_GameGridV2Wrap.SetUpdateListItemFunc));
		L.RegFunction("SetDetachRawItemFunc", new LuaCSFunction(PelvaVio_GameGridV2Wrap.SetDetachRawItemFunc));
		L.RegFunction("AddItem", new LuaCSFunction(PelvaVio_GameGridV2Wrap.AddItem));
		L.RegFunction("RemoveItemByID", new LuaCSFunction(PelvaVio_GameGridV2Wrap.RemoveItemByID));
		L.RegFunction("Clear", new LuaCSFunction(PelvaVio_GameGridV2Wrap.Clear));
		L.RegFunction("New", new LuaCSFunction(PelvaVio_GameGridV2Wrap._CreatePelvaVio_GameGridV2));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("TEMPLATE", new LuaCSFunction(PelvaVio_GameGridV2Wrap.get_TEMPLATE), null);
		L.RegVar("POOLOBJECT", new LuaCSFunction(PelvaVio_GameGridV2Wrap.get_POOLOBJECT), null);
		L.RegVar("ClearChildWhenShow", new LuaCSFunction(PelvaVio_GameGridV2Wrap.get_ClearChildWhenShow), new LuaCSFunction(PelvaVio_GameGridV2Wrap.set_ClearChildWhenShow));
		L.RegVar("ChildCount", new LuaCSFunction(PelvaVio_GameGridV2Wrap.get_ChildCount), null);
		L.EndClass();
	}

	/// <summary>
	/// Backs New: only a call with no arguments builds a grid, which is pushed and counted as one
	/// result. Any argument makes luaL_throw raise a Lua error whose return value becomes the
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameGridV2(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				GameGridV2 o = new GameGridV2();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameGridV2.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnShow(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the grid at index 1, so exactly one data value must follow;
			// ToVarObject passes that value on without checking its type.
			ToLua.CheckArgsCount(L, 2);
			GameGridV2 gameGridV = (GameGridV2)ToLua.CheckObject<GameGridV2>(L, 1);
			object data = ToLua.ToVarObject(L, 2);
			gameGridV.OnShow(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameGridV2 gameGridV = (GameGridV2)ToLua.CheckObject<GameGridV2>(L, 1);
			gameGridV.Dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOnCreateRawItemFunc(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameGridV2 gameGridV = (GameGridV2)ToLua.CheckObject<GameGridV2>(L, 1);
			// CheckDelegate turns the Lua function at index 2 into an Action<GameUIComponent>, so
			// that Lua function is later called with one component argument.
			Action<GameUIComponent> act = ToLua.CheckDelegate<Action<GameUIComponent>>(L, 2);
			gameGridV.SetOnCreateRawItemFunc(act);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOnDestroyRawItemFunc(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameGridV2 gameGridV = (GameGridV2)ToLua.CheckObject<GameGridV2>(L, 1);
			// Here the Lua function is wrapped as Action<string> and receives a single string.
			Action<string> act = ToLua.CheckDelegate<Action<string>>(L, 2);
			gameGridV.SetOnDestroyRawItemFunc(act);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUpdateListItemFunc(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameGridV2 gameGridV = (GameGridV2)ToLua.CheckObject<GameGridV2>(L, 1);
			// The wrapped Lua function receives an int followed by a string, in that order.
			Action<int, string> act = ToLua.CheckDelegate<Action<int, string>>(L, 2);
			gameGridV.SetUpdateListItemFunc(act);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDetachRawItemFunc(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameGridV2 gameGridV = (GameGridV2)ToLua.CheckObject<GameGridV2>(L, 1);
			// The wrapped Lua function receives a single int.
			Action<int> act = ToLua.CheckDelegate<Action<int>>(L, 2);
			gameGridV.SetDetachRawItemFunc(act);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddItem(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameGridV2 gameGridV = (GameGridV2)ToLua.CheckObject<GameGridV2>(L, 1);
			string info = ToLua.CheckString(L, 2);
			// The int that AddItem returns is pushed as a Lua integer, so this callback yields one
			// result, unlike the other methods, which return 0.
			int id = gameGridV.AddItem(info);
			LuaDLL.lua_pushinteger(L, id);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveItemByID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameGridV2 gameGridV = (GameGridV2)ToLua.CheckObject<GameGridV2>(L, 1);
			// luaL_checknumber raises a Lua error for a non-number, and the double it returns is
			// cast to int, which truncates toward zero: 3.9 removes id 3 and -1.5 becomes -1.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			gameGridV.RemoveItemByID(id);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameGridV2 gameGridV = (GameGridV2)ToLua.CheckObject<GameGridV2>(L, 1);
			gameGridV.Clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TEMPLATE(IntPtr L)
	{
		int result;
		try
		{
			// Pushes a fixed literal without reading the stack, so Lua gets the same string
			// whether it indexes an instance or the class table.
			LuaDLL.lua_pushstring(L, "Template");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_POOLOBJECT(IntPtr L)
	{
		int result;
		try
		{
			// Like TEMPLATE, this is a constant string that does not depend on any instance.
			LuaDLL.lua_pushstring(L, "pool");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ClearChildWhenShow(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check, unlike CheckObject in the methods. If obj is null,
			// reading the property throws; if it is another type, the cast throws. Either way, the
			// catch passes obj and the nil-index message to toluaL_exception.
			obj = ToLua.ToObject(L, 1);
			GameGridV2 gameGridV = (GameGridV2)obj;
			bool clearChildWhenShow = gameGridV.ClearChildWhenShow;
			LuaDLL.lua_pushboolean(L, clearChildWhenShow);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ClearChildWhenShow on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ChildCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameGridV2 gameGridV = (GameGridV2)obj;
			// ChildCount is read-only from Lua and is pushed as an integer.
			int childCount = gameGridV.ChildCount;
			LuaDLL.lua_pushinteger(L, childCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ChildCount on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ClearChildWhenShow(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameGridV2 gameGridV = (GameGridV2)obj;
			// luaL_checkboolean raises a Lua error unless index 2 is a boolean, so numbers or
			// strings cannot stand in for true or false.
			bool clearChildWhenShow = LuaDLL.luaL_checkboolean(L, 2);
			gameGridV.ClearChildWhenShow = clearChildWhenShow;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ClearChildWhenShow on a nil value");
		}
		return result;
	}
}
