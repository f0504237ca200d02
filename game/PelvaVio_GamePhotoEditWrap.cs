/*
 * Registers PelvaVio.GamePhotoEdit with Lua so scripts can create the editor, add text items, read
 * and change their text by index, set font size and colour, delete the last item, cancel an edit
 * and dispose it. Every method follows the same path: check the exact stack size, check that slot
 * 1 is a GamePhotoEdit, convert the remaining slots, call through, and push any result. AddItem,
 * GetCount and GetInputText report one value to Lua; the rest report none.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.GamePhotoEdit into Lua as a class deriving from GameUIComponent: text stickers
/// added, edited and removed, and the tool bar callback.
/// </summary>
public class PelvaVio_GamePhotoEditWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GamePhotoEdit), typeof(PelvaVio.GameUIComponent), null);
		L.RegFunction("Clear", Clear);
		L.RegFunction("AddOnShowTool", AddOnShowTool);
		L.RegFunction("SetFontSize", SetFontSize);
		L.RegFunction("DelLastOne", DelLastOne);
		L.RegFunction("SetFontColor", SetFontColor);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("GetCount", GetCount);
		L.RegFunction("GetInputText", GetInputText);
		L.RegFunction("SetInputText", SetInputText);
		L.RegFunction("CancelEdit", CancelEdit);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("New", _CreatePelvaVio_GamePhotoEdit);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_GamePhotoEdit(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any argument at all, nil included, is rejected, because only the parameterless
			// constructor is exposed.
			if (count == 0)
			{
				PelvaVio.GamePhotoEdit obj = new PelvaVio.GamePhotoEdit();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GamePhotoEdit.New");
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
			// Exactly one slot, the editor, is accepted; calling with extra arguments raises a Lua
			// error.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddOnShowTool(IntPtr L)
	{
		try
		{
			// The handler gets (show, font size, font colour) when a sticker enters or leaves edit mode.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			// The converted delegate is passed to AddOnShowTool; a non-function in slot 2 raises a
			// Lua error before that call.
			System.Action<bool, int, UnityEngine.Color> arg0 = ToLua.CheckDelegate<System.Action<bool, int, UnityEngine.Color>>(L, 2);
			obj.AddOnShowTool(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetFontSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			// Fractional sizes are truncated toward zero, so 18.9 becomes 18 and -2.5 becomes -2;
			// no range is checked here.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetFontSize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DelLastOne(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			// DelLastOne takes no index; which item is removed is decided entirely inside
			// GamePhotoEdit.
			obj.DelLastOne();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetFontColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			// Slot 2 holds the Lua colour value, which is read with ToColor; the count check above
			// guarantees that the slot exists.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.SetFontColor(arg0);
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
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The string that AddItem returns is handed back to the script as the call's single
			// result.
			string o = obj.AddItem(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			// The count goes back unchanged as one Lua integer; no offset is applied between C#
			// and Lua numbering.
			int o = obj.GetCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInputText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			// The index is passed through unchanged, so a script must use the numbering
			// GamePhotoEdit uses; a fractional index such as 2.6 becomes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string o = obj.GetInputText(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetInputText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			// Three slots are required: the editor, the item index (truncated like GetInputText's)
			// and the new text, passed to SetInputText in that order.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetInputText(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CancelEdit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			// Only the editor is accepted; CancelEdit takes nothing else.
			obj.CancelEdit();
			return 0;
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
			PelvaVio.GamePhotoEdit obj = (PelvaVio.GamePhotoEdit)ToLua.CheckObject<PelvaVio.GamePhotoEdit>(L, 1);
			// Nothing in this wrapper releases the Lua-side reference, so the script still holds
			// the disposed editor after the call.
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
