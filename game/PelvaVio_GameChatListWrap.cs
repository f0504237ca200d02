/*
 * Exposes PelvaVio.GameChatList to Lua as a subclass of GameUIComponent. It has a zero-argument
 * constructor and instance methods that mark the list dirty, bracket batched updates, add and
 * clear items, cap the item count, refresh, and take a listener built from a Lua function. A
 * numeric constant and a read-only static string are also published on the class table. Each
 * callback checks its argument count, converts the arguments, calls the C# member and maps
 * exceptions to Lua errors.
 */
using System;
using LuaInterface;

public class PelvaVio_GameChatListWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameChatList), typeof(PelvaVio.GameUIComponent));
		L.RegFunction("SetDirty", SetDirty);
		L.RegFunction("BeginUpdate", BeginUpdate);
		L.RegFunction("EndUpdate", EndUpdate);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("SetMaxItemsCount", SetMaxItemsCount);
		L.RegFunction("Clear", Clear);
		L.RegFunction("ForceRefreshToEnd", ForceRefreshToEnd);
		L.RegFunction("Refresh", Refresh);
		L.RegFunction("SetUICreateListener", SetUICreateListener);
		L.RegFunction("New", _CreatePelvaVio_GameChatList);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegConstant stores the value read at registration time as a number field of the class
		// table; Lua reads that stored number rather than calling back into C#.
		L.RegConstant("NUM_TEMPLATE", PelvaVio.GameChatList.NUM_TEMPLATE);
		// No setter is registered, so TEMPLATE is read-only from Lua.
		L.RegVar("TEMPLATE", get_TEMPLATE, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_GameChatList(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameChatList obj = new PelvaVio.GameChatList();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameChatList.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDirty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameChatList obj = (PelvaVio.GameChatList)ToLua.CheckObject<PelvaVio.GameChatList>(L, 1);
			obj.SetDirty();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BeginUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameChatList obj = (PelvaVio.GameChatList)ToLua.CheckObject<PelvaVio.GameChatList>(L, 1);
			// The binding keeps no state between BeginUpdate and EndUpdate, so pairing the two
			// calls is left to the Lua caller and the C# class.
			obj.BeginUpdate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EndUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameChatList obj = (PelvaVio.GameChatList)ToLua.CheckObject<PelvaVio.GameChatList>(L, 1);
			obj.EndUpdate();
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
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameChatList obj = (PelvaVio.GameChatList)ToLua.CheckObject<PelvaVio.GameChatList>(L, 1);
			// The cast truncates toward zero, so a first argument of 1.9 reaches AddItem as 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// AddItem is the only method in this binding whose result goes back to Lua. It is
			// pushed as an integer and the callback returns 1, so local r = list:AddItem(1,
			// "text") receives it.
			int ret = obj.AddItem(arg0, arg1);
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMaxItemsCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameChatList obj = (PelvaVio.GameChatList)ToLua.CheckObject<PelvaVio.GameChatList>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMaxItemsCount(arg0);
			return 0;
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
			PelvaVio.GameChatList obj = (PelvaVio.GameChatList)ToLua.CheckObject<PelvaVio.GameChatList>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ForceRefreshToEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameChatList obj = (PelvaVio.GameChatList)ToLua.CheckObject<PelvaVio.GameChatList>(L, 1);
			obj.ForceRefreshToEnd();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Refresh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameChatList obj = (PelvaVio.GameChatList)ToLua.CheckObject<PelvaVio.GameChatList>(L, 1);
			obj.Refresh();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetUICreateListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameChatList obj = (PelvaVio.GameChatList)ToLua.CheckObject<PelvaVio.GameChatList>(L, 1);
			// CheckDelegate wraps the Lua function as a UnityAction taking an int, a string and an
			// IGameChatUI, so the Lua function receives those three values whenever C# invokes the
			// listener.
			UnityEngine.Events.UnityAction<int, string, PelvaVio.IGameChatUI> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int, string, PelvaVio.IGameChatUI>>(L, 2);
			obj.SetUICreateListener(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TEMPLATE(IntPtr L)
	{
		try
		{
			// The getter reads a static member and never inspects the stack, so it works whether
			// or not a receiver is passed.
			string ret = PelvaVio.GameChatList.TEMPLATE;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
