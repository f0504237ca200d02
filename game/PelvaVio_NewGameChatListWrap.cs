/*
 * Exposes PelvaVio.NewGameChatList, whose base is PelvaVio.GameUIComponent, to Lua. Through it Lua
 * can add items at the end or head, modify, measure and remove them, clear the list, cap its
 * sizes, refresh it and hook a listener for each created item UI. Apart from New, every function
 * is an instance method. Lua calls them with a colon, so slot 1 is the list and each argument
 * count includes that self. The wrapper enforces no call order. BeginUpdate and EndUpdate, or
 * SetDirty and RefreshNow, are forwarded as separate calls, so any pairing they need is left to
 * the Lua caller and to NewGameChatList.
 */
using System;
using LuaInterface;

public class PelvaVio_NewGameChatListWrap
{
	public static void Register(LuaState L)
	{
		// Linking to GameUIComponent lets Lua reach members registered for that base on a chat
		// list too.
		L.BeginClass(typeof(PelvaVio.NewGameChatList), typeof(PelvaVio.GameUIComponent));
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Update", Update);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("AddItemAtHead", AddItemAtHead);
		L.RegFunction("Clear", Clear);
		L.RegFunction("ForceRefreshToEnd", ForceRefreshToEnd);
		L.RegFunction("SetMaxVisibleItemCount", SetMaxVisibleItemCount);
		L.RegFunction("ModifyItem", ModifyItem);
		L.RegFunction("RefreshNow", RefreshNow);
		L.RegFunction("GetHeight", GetHeight);
		L.RegFunction("Remove", Remove);
		L.RegFunction("SetDirty", SetDirty);
		L.RegFunction("SetMaxItemsCount", SetMaxItemsCount);
		L.RegFunction("SetUICreateListener", SetUICreateListener);
		L.RegFunction("GetLastItemVisiblity", GetLastItemVisiblity);
		L.RegFunction("BeginUpdate", BeginUpdate);
		L.RegFunction("EndUpdate", EndUpdate);
		L.RegFunction("New", _CreatePelvaVio_NewGameChatList);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_NewGameChatList(IntPtr L)
	{
		try
		{
			// Only a zero-argument New builds a list; passing anything raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.NewGameChatList obj = new PelvaVio.NewGameChatList();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.NewGameChatList.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises if slot 1 is not a NewGameChatList, for example when Lua used a
			// dot instead of a colon and so shifted the arguments.
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			obj.Update();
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
			// Three slots: the list, an integer and a string.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			// The Lua number is truncated toward zero, so 7.8 becomes 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			int ret = obj.AddItem(arg0, arg1);
			// AddItem's int result goes back as a Lua integer, so list:AddItem(3, "hi") returning
			// 4 gives Lua the value 4.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddItemAtHead(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// AddItemAtHead reads its arguments in the same order as AddItem and also returns an
			// int to Lua.
			int ret = obj.AddItemAtHead(arg0, arg1);
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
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
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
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
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			obj.ForceRefreshToEnd();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMaxVisibleItemCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// SetMaxVisibleItemCount returns an int that Lua receives. SetMaxItemsCount, below,
			// returns nothing.
			int ret = obj.SetMaxVisibleItemCount(arg0);
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ModifyItem(IntPtr L)
	{
		try
		{
			// ModifyItem needs four slots: the list, an integer, a string and, in slot 4, a
			// boolean that must be a real Lua boolean.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.ModifyItem(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshNow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			obj.RefreshNow();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetHeight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// GetHeight returns a float, pushed with lua_pushnumber as a Lua number.
			float ret = obj.GetHeight(arg0, arg1);
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			// Remove takes only the integer in slot 2, truncated like the other int arguments.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Remove(arg0);
			return 0;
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
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			obj.SetDirty();
			return 0;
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
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			// Nothing is returned here, so Lua gets no value back from this call.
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
	static int SetUICreateListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			// CheckDelegate wraps the Lua function in slot 2 as a UnityAction taking an int, a
			// string and an IGameChatUI, so the list can later call into Lua with those three
			// values.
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
	static int GetLastItemVisiblity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			// The bool is pushed as a Lua boolean and 1 returned.
			bool ret = obj.GetLastItemVisiblity();
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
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
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			// BeginUpdate and EndUpdate each take only the list; the wrapper keeps no state
			// between them.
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
			PelvaVio.NewGameChatList obj = (PelvaVio.NewGameChatList)ToLua.CheckObject<PelvaVio.NewGameChatList>(L, 1);
			obj.EndUpdate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
