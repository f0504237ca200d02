/*
 * Makes the image component that loads a texture from a URL key callable from Lua. Register gives
 * it GameTexture as its base type and adds three methods, a constructor and four properties.
 * Method callbacks check the argument count and the object type before forwarding. Property
 * setters take slot 1 without a type check and cast it, and an error there is reported naming the
 * property.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;


public class PelvaVio_GameWWWImageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameWWWImage), typeof(PelvaVio.GameTexture), null);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("setUrlKey", setUrlKey);
		L.RegFunction("SetNativeSize", SetNativeSize);
		L.RegFunction("New", _CreatePelvaVio_GameWWWImage);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null getter makes these four properties write-only from Lua; only the setter is
		// registered.
		L.RegVar("Border", null, set_Border);
		L.RegVar("BorderWidth", null, set_BorderWidth);
		L.RegVar("TextureSize", null, set_TextureSize);
		L.RegVar("NeedSetNativeSize", null, set_NeedSetNativeSize);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePelvaVio_GameWWWImage(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameWWWImage obj = new PelvaVio.GameWWWImage();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameWWWImage.New");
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
			PelvaVio.GameWWWImage obj = (PelvaVio.GameWWWImage)ToLua.CheckObject<PelvaVio.GameWWWImage>(L, 1);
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
			// The count includes self, so obj:setUrlKey(key) passes 2 and this form takes a single
			// key string.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameWWWImage obj = (PelvaVio.GameWWWImage)ToLua.CheckObject<PelvaVio.GameWWWImage>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.setUrlKey(arg0);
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
			PelvaVio.GameWWWImage obj = (PelvaVio.GameWWWImage)ToLua.CheckObject<PelvaVio.GameWWWImage>(L, 1);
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
		// o is declared outside the try so the catch can hand it to toluaL_exception. When slot 1
		// held nil, o is still null and the error names Border.
		object o = null;

		try
		{
			// ToObject does no type check. A wrong type fails at the cast, and a nil object fails
			// at the assignment; both are caught below.
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameWWWImage obj = (PelvaVio.GameWWWImage)o;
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
			PelvaVio.GameWWWImage obj = (PelvaVio.GameWWWImage)o;
			// The value in slot 2 is read as a Vector2, not as a plain number.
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
			PelvaVio.GameWWWImage obj = (PelvaVio.GameWWWImage)o;
			// The Lua number is narrowed from double to float before it is stored.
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
			PelvaVio.GameWWWImage obj = (PelvaVio.GameWWWImage)o;
			// luaL_checkboolean requires slot 2 to be a boolean; any other value raises an error.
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
