/*
 * Exposes PelvaVio.GameDropDown to Lua as a subclass of GameTextComponent. Lua fills the options
 * with AddOption, AddOptions, SetTextOption or AddSpriteOption, calls LoadSpriteOptions, reads and
 * sets the selected index, and registers change callbacks. onSpriteOptionsLoadDone is a read-write
 * Action property and Enable a read-write boolean. Each callback checks argument count and types,
 * calls the C# member of the same name and turns managed exceptions into Lua errors. Only
 * GetSelectedValue and the getters push a result back.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.GameDropDown into Lua as a class deriving from GameTextComponent: its options,
/// the selected value and the value-changed callback.
/// </summary>
public class PelvaVio_GameDropDownWrap
{
	public static void Register(LuaState L)
	{
		// The class table is opened with GameTextComponent as base, so members not registered
		// below resolve through that base binding.
		L.BeginClass(typeof(PelvaVio.GameDropDown), typeof(PelvaVio.GameTextComponent), null);
		L.RegFunction("AddValueChangedCallBack", AddValueChangedCallBack);
		L.RegFunction("GetSelectedValue", GetSelectedValue);
		L.RegFunction("SetSelectedValue", SetSelectedValue);
		L.RegFunction("AddOptions", AddOptions);
		L.RegFunction("RefreshShownValue", RefreshShownValue);
		L.RegFunction("AddOption", AddOption);
		L.RegFunction("SetTextOption", SetTextOption);
		L.RegFunction("AddSpriteOption", AddSpriteOption);
		L.RegFunction("LoadSpriteOptions", LoadSpriteOptions);
		L.RegFunction("ClearOptions", ClearOptions);
		// onValueChanged is registered as a callable method, not a property: dd:onValueChanged(2)
		// runs the C# method with 2. Handlers are attached through AddValueChangedCallBack
		// instead.
		L.RegFunction("onValueChanged", onValueChanged);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("SetDropVerticalValue", SetDropVerticalValue);
		L.RegFunction("New", _CreatePelvaVio_GameDropDown);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Both accessors are registered, so Lua can read back the Action it assigned or replace
		// it.
		L.RegVar("onSpriteOptionsLoadDone", get_onSpriteOptionsLoadDone, set_onSpriteOptionsLoadDone);
		L.RegVar("Enable", get_Enable, set_Enable);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_GameDropDown(IntPtr L)
	{
		try
		{
			// Any argument, even nil, makes the count nonzero and sends New to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameDropDown obj = new PelvaVio.GameDropDown();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameDropDown.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddValueChangedCallBack(IntPtr L)
	{
		try
		{
			// The handler gets the drop-down's GameObject each time the user picks another option.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			// CheckDelegate converts the Lua function in slot 2 into the
			// CALTATRA.EventTriggerListener.VoidDelegate type that AddValueChangedCallBack
			// expects.
			CALTATRA.EventTriggerListener.VoidDelegate arg0 = ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(L, 2);
			obj.AddValueChangedCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSelectedValue(IntPtr L)
	{
		try
		{
			// Only the instance is allowed: dd:GetSelectedValue() fills the one slot, while
			// dd.GetSelectedValue() with a dot leaves the stack empty and fails this check.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			int o = obj.GetSelectedValue();
			// The int result is pushed with lua_pushinteger and the callback returns 1, so Lua
			// receives it as an integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetSelectedValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			// The cast truncates toward zero, so SetSelectedValue(2.5) passes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSelectedValue(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddOptions(IntPtr L)
	{
		try
		{
			// A Lua sequence of strings is read as the List<string>.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)ToLua.CheckObject<System.Collections.Generic.List<string>>(L, 2);
			obj.AddOptions(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshShownValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			obj.RefreshShownValue();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddOption(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.AddOption(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetTextOption(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The argument order is string first, then number, so dd:SetTextOption("Easy", 0)
			// passes "Easy" and 0.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetTextOption(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddSpriteOption(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.AddSpriteOption(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadSpriteOptions(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			obj.LoadSpriteOptions();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearOptions(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			obj.ClearOptions();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onValueChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.onValueChanged(arg0);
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
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDropVerticalValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)ToLua.CheckObject<PelvaVio.GameDropDown>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDropVerticalValue(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onSpriteOptionsLoadDone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)o;
			System.Action ret = obj.onSpriteOptionsLoadDone;
			// The cast to System.Delegate selects ToLua's delegate overload of Push for the Action
			// value.
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onSpriteOptionsLoadDone on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)o;
			bool ret = obj.Enable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onSpriteOptionsLoadDone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)o;
			// CheckDelegate turns the Lua function into a parameterless Action. The assignment
			// replaces any handler held before rather than adding to it.
			System.Action arg0 = ToLua.CheckDelegate<System.Action>(L, 2);
			obj.onSpriteOptionsLoadDone = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onSpriteOptionsLoadDone on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Enable(IntPtr L)
	{
		object o = null;

		try
		{
			// As in the other accessors, ToObject does not check the receiver's type; a nil or
			// foreign receiver fails on the cast or the property write and is reported with the
			// nil-value message.
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameDropDown obj = (PelvaVio.GameDropDown)o;
			// Only a real boolean passes, so dd.Enable = nil or dd.Enable = 0 raises an error
			// instead of disabling the drop-down.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Enable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
		}
	}
}
