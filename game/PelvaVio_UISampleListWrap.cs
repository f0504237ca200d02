/*
 * Lets Lua scripts build a UISampleList and call its list operations: creating items by name,
 * clearing, sorting, repositioning, and moving or sizing the panel by item index or count. Every
 * method callback checks the exact stack size, where the list itself at slot 1 counts as one
 * argument. It then converts the remaining values and forwards them to the C# method. Only
 * CreateItem and New push a result. Register attaches all names between BeginClass and EndClass
 * under the GameUIComponent base type.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.UISampleList to Lua; each method checks its exact argument count before calling
/// through.
/// </summary>
public class PelvaVio_UISampleListWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(PelvaVio.UISampleList), typeof(PelvaVio.GameUIComponent));
        L.RegFunction("OnShow", OnShow);
        L.RegFunction("Dispose", Dispose);
        L.RegFunction("CreateItem", CreateItem);
        L.RegFunction("Clear", Clear);
        L.RegFunction("ResetPanelPos", ResetPanelPos);
        L.RegFunction("MovePanelToItem", MovePanelToItem);
        L.RegFunction("MovePanelByItemCount", MovePanelByItemCount);
        L.RegFunction("SetViewSizeByItemCount", SetViewSizeByItemCount);
        L.RegFunction("SortAllItem", SortAllItem);
        L.RegFunction("Reposition", Reposition);
        L.RegFunction("UpdatePosition", UpdatePosition);
        L.RegFunction("New", _CreatePelvaVio_UISampleList);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.EndClass();
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_UISampleList(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values passed; only zero builds an object, and
			// anything else raises the error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.UISampleList obj = new PelvaVio.UISampleList();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.UISampleList.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnShow(IntPtr L)
	{
		try
		{
            // The count includes self. list:OnShow(data) passes the list and data, so the count is
            // 2, while a dot call without self gives 1 and fails.
            ToLua.CheckArgsCount(L, 2);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            // ToVarObject accepts any Lua value here, so no type is enforced on the OnShow
            // argument.
            object arg0 = ToLua.ToVarObject(L, 2);
            obj.OnShow(arg0);
			return 0;
		}
		catch(Exception e)
		{
			// Any exception from the checks or the call is turned into a Lua error instead of
			// escaping into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            obj.Dispose();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateItem(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 2);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            PelvaVio.UISampleListItem o = obj.CreateItem(arg0);
            // The new item is pushed back, and returning 1 tells Lua one result is on the stack,
            // so item = list:CreateItem(name) receives it.
            ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
            // Methods that take nothing besides self, like this one, need exactly one slot.
            ToLua.CheckArgsCount(L, 1);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetPanelPos(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            obj.ResetPanelPos();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MovePanelToItem(IntPtr L)
	{
		try
		{
            // Three slots are needed: the list, an item index and a Lua function, so
            // list:MovePanelToItem(5, fn) gives a count of 3.
            ToLua.CheckArgsCount(L, 3);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            // CheckDelegate wraps the Lua function at slot 3 as a System.Action so the C# method
            // can invoke it.
            System.Action arg1 = ToLua.CheckDelegate<System.Action>(L, 3);
            obj.MovePanelToItem(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MovePanelByItemCount(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 2);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            // The cast truncates toward zero, so a count of 3.7 from Lua is passed as 3.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.MovePanelByItemCount(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetViewSizeByItemCount(IntPtr L)
	{
		try
		{
            // Like MovePanelByItemCount, this takes the list plus one number, so
            // list:SetViewSizeByItemCount(4) gives a count of 2.
            ToLua.CheckArgsCount(L, 2);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetViewSizeByItemCount(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SortAllItem(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            obj.SortAllItem();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Reposition(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            obj.Reposition();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdatePosition(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            PelvaVio.UISampleList obj = (PelvaVio.UISampleList)ToLua.CheckObject<PelvaVio.UISampleList>(L, 1);
            obj.UpdatePosition();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
