/*
 * Exposes PelvaVio.GameButton to Lua as a subclass of GameTextComponent. It has a zero-argument
 * New constructor, methods for disposal, graying, entity parameters and hex colour, and three
 * boolean properties. Each callback checks the argument count, converts the stack values to C#
 * types, calls the member and reports any managed exception as a Lua error. EnableAnimator is
 * registered write-only, while Enable and ShowEnable can be both read and written.
 */
using System;
using LuaInterface;

public class PelvaVio_GameButtonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameButton), typeof(PelvaVio.GameTextComponent));
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("SetGray", SetGray);
		L.RegFunction("AddEntityParam", AddEntityParam);
		L.RegFunction("SetColorWithHexStr", SetColorWithHexStr);
		L.RegFunction("New", _CreatePelvaVio_GameButton);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The getter is null, so Lua can assign EnableAnimator but this binding offers no way to
		// read it.
		L.RegVar("EnableAnimator", null, set_EnableAnimator);
		L.RegVar("Enable", get_Enable, set_Enable);
		L.RegVar("ShowEnable", get_ShowEnable, set_ShowEnable);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_GameButton(IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument, including nil, so GameButton.New() succeeds while
			// GameButton.New(nil) goes to the throw branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameButton obj = new PelvaVio.GameButton();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error at the caller instead of handing back a nil
				// object.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameButton.New");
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
			PelvaVio.GameButton obj = (PelvaVio.GameButton)ToLua.CheckObject<PelvaVio.GameButton>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetGray(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameButton obj = (PelvaVio.GameButton)ToLua.CheckObject<PelvaVio.GameButton>(L, 1);
			// luaL_checkboolean accepts only a real Lua boolean, so SetGray(nil) or SetGray(1)
			// raises an error instead of being treated as false or true.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetGray(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddEntityParam(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameButton obj = (PelvaVio.GameButton)ToLua.CheckObject<PelvaVio.GameButton>(L, 1);
			// ToVarObject takes any Lua value and converts it to a C# object, so neither argument
			// is type-checked here; AddEntityParam receives whatever types Lua passed.
			object arg0 = ToLua.ToVarObject(L, 2);
			object arg1 = ToLua.ToVarObject(L, 3);
			obj.AddEntityParam(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetColorWithHexStr(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameButton obj = (PelvaVio.GameButton)ToLua.CheckObject<PelvaVio.GameButton>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetColorWithHexStr(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_EnableAnimator(IntPtr L)
	{
		object o = null;

		try
		{
			// The property accessors fetch the receiver with ToObject, which skips the type check
			// that CheckObject performs in the methods. A nil receiver becomes a null reference,
			// and the failure it causes is reported with the nil-value message below.
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameButton obj = (PelvaVio.GameButton)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableAnimator = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableAnimator on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameButton obj = (PelvaVio.GameButton)o;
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
	static int set_Enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameButton obj = (PelvaVio.GameButton)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Enable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ShowEnable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameButton obj = (PelvaVio.GameButton)o;
			bool ret = obj.ShowEnable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ShowEnable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ShowEnable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameButton obj = (PelvaVio.GameButton)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ShowEnable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ShowEnable on a nil value");
		}
	}
}
