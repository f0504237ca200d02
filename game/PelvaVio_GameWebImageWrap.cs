/*
 * Makes the web image component callable from Lua, with GameTexture as its base type in Register.
 * The methods and the four write-only properties match the GameWWWImage wrapper, except that
 * setUrlKey takes two strings. Method callbacks check the argument count and the object type
 * before forwarding. Property setters take slot 1 without a type check and cast it, and an error
 * there is reported naming the property.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;


public class PelvaVio_GameWebImageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameWebImage), typeof(PelvaVio.GameTexture), null);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("setUrlKey", setUrlKey);
		L.RegFunction("SetNativeSize", SetNativeSize);
		L.RegFunction("New", _CreatePelvaVio_GameWebImage);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The getter is null, so Lua can assign these properties but cannot read them back through
		// this table.
		L.RegVar("Border", null, set_Border);
		L.RegVar("BorderWidth", null, set_BorderWidth);
		L.RegVar("TextureSize", null, set_TextureSize);
		L.RegVar("NeedSetNativeSize", null, set_NeedSetNativeSize);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePelvaVio_GameWebImage(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameWebImage obj = new PelvaVio.GameWebImage();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameWebImage.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameWebImage obj = (PelvaVio.GameWebImage)ToLua.CheckObject<PelvaVio.GameWebImage>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setUrlKey(IntPtr L)
	{
		try
		{
			// The count of 3 is self plus two strings, so obj:setUrlKey(a, b) is the only accepted
			// form. One string, as GameWWWImage takes, raises an error here.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameWebImage obj = (PelvaVio.GameWebImage)ToLua.CheckObject<PelvaVio.GameWebImage>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.setUrlKey(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetNativeSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameWebImage obj = (PelvaVio.GameWebImage)ToLua.CheckObject<PelvaVio.GameWebImage>(L, 1);
			obj.SetNativeSize();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Border(IntPtr L)
	{
		// o lives outside the try so the catch can pass the possibly null target to
		// toluaL_exception, which reports a nil index on Border.
		object o = null;

		try
		{
			// Slot 1 is read without a type check. A wrong type throws at the cast below, and nil
			// throws at the assignment; both are turned into Lua errors.
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameWebImage obj = (PelvaVio.GameWebImage)o;
			Image arg0 = (Image)ToLua.CheckObject<Image>(L, 2);
			obj.Border = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Border on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BorderWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameWebImage obj = (PelvaVio.GameWebImage)o;
			// The value in slot 2 is converted to a Vector2 before it is assigned to BorderWidth.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.BorderWidth = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BorderWidth on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TextureSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameWebImage obj = (PelvaVio.GameWebImage)o;
			// The double from Lua is narrowed to float before it is stored.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.TextureSize = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TextureSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_NeedSetNativeSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameWebImage obj = (PelvaVio.GameWebImage)o;
			// Slot 2 must be a Lua boolean; a number or nil raises an error here.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.NeedSetNativeSize = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NeedSetNativeSize on a nil value");
		}
	}
}
