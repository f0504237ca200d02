/*
 * Exposes PelvaVio.GameCircleScrollView to Lua through ToLua. Static Lua C functions read the view
 * and its arguments from the Lua stack, call the view, and return the number of values pushed.
 * Register installs them under their Lua names as a subclass of GameUIComponent. Callbacks come in
 * three pairs, for drag start, drag end and item click; each Add takes a parameterless
 * UnityAction, while each Remove takes only the view. CurrentCenterIndex is read and written as an
 * integer, and Select takes an index.
 */
using System;
using LuaInterface;

public class PelvaVio_GameCircleScrollViewWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameCircleScrollView(IntPtr L)
	{
		try
		{
			// As in the other wrappers, New succeeds only with no arguments and pushes exactly one
			// new view.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GameCircleScrollView o = new PelvaVio.GameCircleScrollView();
				ToLua.PushObject(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameCircleScrollView.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Select(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCircleScrollView gameCircleScrollView = (PelvaVio.GameCircleScrollView)ToLua.CheckObject<PelvaVio.GameCircleScrollView>(L, 1);
			// luaL_checknumber returns a double and the cast truncates toward zero, so Select(2.9)
			// selects index 2 and Select(-0.5) selects 0. A non-number argument raises a Lua
			// error.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			gameCircleScrollView.Select(index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddOnStartDragCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCircleScrollView gameCircleScrollView = (PelvaVio.GameCircleScrollView)ToLua.CheckObject<PelvaVio.GameCircleScrollView>(L, 1);
			// The drag-start handler is a parameterless UnityAction, so this binding passes no
			// arguments to the Lua function.
			UnityEngine.Events.UnityAction action = ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			gameCircleScrollView.AddOnStartDragCallBack(action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveOnStartDragCallBack(IntPtr L)
	{
		try
		{
			// Only the view is checked because the Remove calls take no delegate. Passing the
			// function that was added counts as a second argument and fails CheckArgsCount.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCircleScrollView gameCircleScrollView = (PelvaVio.GameCircleScrollView)ToLua.CheckObject<PelvaVio.GameCircleScrollView>(L, 1);
			gameCircleScrollView.RemoveOnStartDragCallBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddOnDragEndCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCircleScrollView gameCircleScrollView = (PelvaVio.GameCircleScrollView)ToLua.CheckObject<PelvaVio.GameCircleScrollView>(L, 1);
			UnityEngine.Events.UnityAction action = ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			gameCircleScrollView.AddOnDragEndCallBack(action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveOnDragEndCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCircleScrollView gameCircleScrollView = (PelvaVio.GameCircleScrollView)ToLua.CheckObject<PelvaVio.GameCircleScrollView>(L, 1);
			gameCircleScrollView.RemoveOnDragEndCallBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddOnItemClickedCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCircleScrollView gameCircleScrollView = (PelvaVio.GameCircleScrollView)ToLua.CheckObject<PelvaVio.GameCircleScrollView>(L, 1);
			// Item-click handlers use the same parameterless UnityAction type as the drag
			// handlers.
			UnityEngine.Events.UnityAction action = ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			gameCircleScrollView.AddOnItemClickedCallBack(action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveOnItemClickedCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCircleScrollView gameCircleScrollView = (PelvaVio.GameCircleScrollView)ToLua.CheckObject<PelvaVio.GameCircleScrollView>(L, 1);
			gameCircleScrollView.RemoveOnItemClickedCallBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurrentCenterIndex(IntPtr L)
	{
		object obj = null;
		try
		{
			// As with the other getters, ToObject is unchecked, and a nil view ends in the
			// index-on-nil error below.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameCircleScrollView gameCircleScrollView = (PelvaVio.GameCircleScrollView)obj;
			int currentCenterIndex = gameCircleScrollView.CurrentCenterIndex;
			// lua_pushinteger hands the value to Lua as an integer, so CurrentCenterIndex reads
			// back without a fractional part.
			LuaDLL.lua_pushinteger(L, currentCenterIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CurrentCenterIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CurrentCenterIndex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameCircleScrollView gameCircleScrollView = (PelvaVio.GameCircleScrollView)obj;
			// The assigned value is truncated in the same way as Select's argument, so
			// view.CurrentCenterIndex = 3.7 stores 3.
			int currentCenterIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			gameCircleScrollView.CurrentCenterIndex = currentCenterIndex;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CurrentCenterIndex on a nil value");
		}
	}

	public static void Register(LuaState L)
	{
		// GameUIComponent is the Lua base class here, the same one GameCircleScrollItem registers
		// under.
		L.BeginClass(typeof(PelvaVio.GameCircleScrollView), typeof(PelvaVio.GameUIComponent), (System.Type)null);
		L.RegFunction("Select", (LuaCSFunction)Select);
		L.RegFunction("AddOnStartDragCallBack", (LuaCSFunction)AddOnStartDragCallBack);
		L.RegFunction("RemoveOnStartDragCallBack", (LuaCSFunction)RemoveOnStartDragCallBack);
		L.RegFunction("AddOnDragEndCallBack", (LuaCSFunction)AddOnDragEndCallBack);
		L.RegFunction("RemoveOnDragEndCallBack", (LuaCSFunction)RemoveOnDragEndCallBack);
		L.RegFunction("AddOnItemClickedCallBack", (LuaCSFunction)AddOnItemClickedCallBack);
		L.RegFunction("RemoveOnItemClickedCallBack", (LuaCSFunction)RemoveOnItemClickedCallBack);
		L.RegFunction("New", (LuaCSFunction)_CreatePelvaVio_GameCircleScrollView);
		L.RegFunction("__tostring", (LuaCSFunction)ToLua.op_ToString);
		// CurrentCenterIndex is the only property this wrapper registers, and it has both
		// accessors.
		L.RegVar("CurrentCenterIndex", (LuaCSFunction)get_CurrentCenterIndex, (LuaCSFunction)set_CurrentCenterIndex);
		L.EndClass();
	}
}
