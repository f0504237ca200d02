/*
 * Registers PelvaVio.GameUGUIGrid with Lua under its GameUIComponent base, exposing a
 * parameterless New, Clear, AddItem and LEnsureSize. Each method checks the exact argument count
 * and that slot 1 is a grid before calling through. AddItem and LEnsureSize return what they
 * produce as one Lua value.
 */
using System;
using LuaInterface;

public class PelvaVio_GameUGUIGridWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameUGUIGrid), typeof(PelvaVio.GameUIComponent));
		L.RegFunction("Clear", Clear);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("LEnsureSize", LEnsureSize);
		L.RegFunction("New", _CreatePelvaVio_GameUGUIGrid);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_GameUGUIGrid(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameUGUIGrid obj = new PelvaVio.GameUGUIGrid();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameUGUIGrid.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUGUIGrid obj = (PelvaVio.GameUGUIGrid)ToLua.CheckObject<PelvaVio.GameUGUIGrid>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUGUIGrid obj = (PelvaVio.GameUGUIGrid)ToLua.CheckObject<PelvaVio.GameUGUIGrid>(L, 1);
			PelvaVio.GameUIComponent ret = obj.AddItem();
			// Whatever AddItem returns is pushed as the call's single result.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LEnsureSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameUGUIGrid obj = (PelvaVio.GameUGUIGrid)ToLua.CheckObject<PelvaVio.GameUGUIGrid>(L, 1);
			// The requested size is truncated toward zero, so 5.9 asks for 5 entries; negative
			// numbers are not filtered here.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			PelvaVio.GameUIComponent[] ret = obj.LEnsureSize(arg0);
			// The whole array is pushed as one value, so a script receives a single array object
			// and not one result per item.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
