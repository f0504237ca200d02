/*
 * Lets Lua scripts create and drive a PelvaVio.UISampleLoopList list view. Register must run
 * against a LuaState before any script uses the type, because it binds each Lua-visible name to a
 * static callback. Each callback reads its arguments from the Lua stack, with the target object at
 * index 1, and forwards them to the instance method. Only the constructor pushes a result back to
 * Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes PelvaVio.UISampleLoopList to Lua; each wrapper checks arguments, calls the instance method
/// and turns any exception into a Lua error.
/// </summary>
public class PelvaVio_UISampleLoopListWrap
{
	private static LuaCSFunction onShowDelegate;
	private static LuaCSFunction disposeDelegate;
	private static LuaCSFunction onScrollRectValueChangedDelegate;
	private static LuaCSFunction initListViewDelegate;
	private static LuaCSFunction clearDelegate;
	private static LuaCSFunction resetPanelPosDelegate;
	private static LuaCSFunction movePanelByItemCountDelegate;
	private static LuaCSFunction setViewSizeByItemCountDelegate;
	private static LuaCSFunction createDelegate;
	private static LuaCSFunction toStringDelegate;

	/// <summary>
	/// Scripts call these exact names, including the spelling OnSrollRectValueChanged, so changing
	/// a string here breaks existing Lua callers.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.UISampleLoopList), typeof(PelvaVio.GameUIComponent), null);
		L.RegFunction("OnShow", (LuaCSFunction)OnShow);
		L.RegFunction("Dispose", (LuaCSFunction)Dispose);
		L.RegFunction("OnSrollRectValueChanged", (LuaCSFunction)OnSrollRectValueChanged);
		L.RegFunction("InitListView", (LuaCSFunction)InitListView);
		L.RegFunction("Clear", (LuaCSFunction)Clear);
		L.RegFunction("ResetPanelPos", (LuaCSFunction)ResetPanelPos);
		L.RegFunction("MovePanelByItemCount", (LuaCSFunction)MovePanelByItemCount);
		L.RegFunction("SetViewSizeByItemCount", (LuaCSFunction)SetViewSizeByItemCount);

		// New goes to the constructor wrapper, and __tostring goes to the shared ToLua string
		// conversion.
		L.RegFunction("New", _CreatePelvaVio_UISampleLoopList);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_UISampleLoopList(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. Only a call with none builds an
			// object, so New(x) raises a Lua error instead of ignoring x.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.UISampleLoopList obj = new PelvaVio.UISampleLoopList();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, is on the stack.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.UISampleLoopList.New");
			}
		}
		catch (Exception e)
		{
			// Any C# exception becomes a Lua error here instead of escaping across the native call
			// boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnShow(IntPtr L)
	{
		try
		{
			// The count includes the object itself at index 1, so 2 means one real argument.
			// ToVarObject accepts a Lua value of any type for it.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.UISampleLoopList obj = (PelvaVio.UISampleLoopList)ToLua.CheckObject<PelvaVio.UISampleLoopList>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);

			obj.OnShow(arg0);
			// Returning 0 means the call gives nothing back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.UISampleLoopList obj = (PelvaVio.UISampleLoopList)ToLua.CheckObject<PelvaVio.UISampleLoopList>(L, 1);

			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSrollRectValueChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.UISampleLoopList obj = (PelvaVio.UISampleLoopList)ToLua.CheckObject<PelvaVio.UISampleLoopList>(L, 1);

			obj.OnSrollRectValueChanged();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitListView(IntPtr L)
	{
		try
		{
			// Six stack slots are expected: the list object, a string, two numbers, and two Lua
			// functions that are wrapped as C# delegates.
			ToLua.CheckArgsCount(L, 6);
			PelvaVio.UISampleLoopList obj = (PelvaVio.UISampleLoopList)ToLua.CheckObject<PelvaVio.UISampleLoopList>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, and the cast truncates toward zero, so 3.7 becomes
			// 3 and -2.5 becomes -2. A non-number raises a Lua error.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			// CheckDelegate turns the Lua function in slot 5 into an Action that takes a list
			// item. Slot 6 becomes an Action of two ints.
			System.Action<PelvaVio.UISampleLoopListItem> arg3 = ToLua.CheckDelegate<System.Action<PelvaVio.UISampleLoopListItem>>(L, 5);
			System.Action<System.Int32, System.Int32> arg4 = ToLua.CheckDelegate<System.Action<System.Int32, System.Int32>>(L, 6);

			obj.InitListView(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.UISampleLoopList obj = (PelvaVio.UISampleLoopList)ToLua.CheckObject<PelvaVio.UISampleLoopList>(L, 1);

			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetPanelPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.UISampleLoopList obj = (PelvaVio.UISampleLoopList)ToLua.CheckObject<PelvaVio.UISampleLoopList>(L, 1);

			obj.ResetPanelPos();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MovePanelByItemCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.UISampleLoopList obj = (PelvaVio.UISampleLoopList)ToLua.CheckObject<PelvaVio.UISampleLoopList>(L, 1);
			// The same truncating conversion applies here, so passing 2.9 moves by 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);

			obj.MovePanelByItemCount(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetViewSizeByItemCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.UISampleLoopList obj = (PelvaVio.UISampleLoopList)ToLua.CheckObject<PelvaVio.UISampleLoopList>(L, 1);
			// A fractional count is truncated here too, so 4.5 sizes the view for 4 items.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);

			obj.SetViewSizeByItemCount(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
