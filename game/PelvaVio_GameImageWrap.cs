/*
 * Exposes GameImage to Lua through ToLua, registering it as a class derived from GameUIComponent.
 * Register maps each Lua name to a static callback; each callback reads the image and its
 * arguments from the Lua stack and calls the matching member. For a function it pushes any return
 * value; for a property it pushes the value or assigns from stack index 2. Each callback returns
 * the number of values pushed, and each converts a thrown C# exception into a Lua error through
 * toluaL_exception. Colours cross the boundary as ToLua Color values, numbers as Lua numbers, and
 * the sprite both as a string property and as an Image component from GetSprite.
 */
using System;
using LuaInterface;
using PelvaVio;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only the callbacks and Register do any work; instances of this wrapper hold nothing.
/// </summary>
public class PelvaVio_GameImageWrap
{
	public PelvaVio_GameImageWrap()
	{
	}

	/// <summary>
	/// Everything registered between BeginClass and EndClass belongs to GameImage. LoadPriority has
	/// a setter but no getter, so Lua can assign it but not read it back. The Sprite property moves
	/// a string, while GetSprite returns the Image component; the two are separate entries with
	/// different types.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameImage), typeof(GameUIComponent), null);
		L.RegFunction("SetSpriteLoadDoneCallBack", new LuaCSFunction(PelvaVio_GameImageWrap.SetSpriteLoadDoneCallBack));
		L.RegFunction("SetGradientColor", new LuaCSFunction(PelvaVio_GameImageWrap.SetGradientColor));
		L.RegFunction("SetOutLineEffectColor", new LuaCSFunction(PelvaVio_GameImageWrap.SetOutLineEffectColor));
		L.RegFunction("SetShadowEffecTColor", new LuaCSFunction(PelvaVio_GameImageWrap.SetShadowEffecTColor));
		L.RegFunction("SetGray", new LuaCSFunction(PelvaVio_GameImageWrap.SetGray));
		L.RegFunction("SetMask", new LuaCSFunction(PelvaVio_GameImageWrap.SetMask));
		L.RegFunction("Dispose", new LuaCSFunction(PelvaVio_GameImageWrap.Dispose));
		L.RegFunction("SetColorWithHexStr", new LuaCSFunction(PelvaVio_GameImageWrap.SetColorWithHexStr));
		L.RegFunction("GetSprite", new LuaCSFunction(PelvaVio_GameImageWrap.GetSprite));
		L.RegFunction("New", new LuaCSFunction(PelvaVio_GameImageWrap._CreatePelvaVio_GameImage));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("LoadPriority", null, new LuaCSFunction(PelvaVio_GameImageWrap.set_LoadPriority));
		L.RegVar("Enable", new LuaCSFunction(PelvaVio_GameImageWrap.get_Enable), new LuaCSFunction(PelvaVio_GameImageWrap.set_Enable));
		L.RegVar("Sprite", new LuaCSFunction(PelvaVio_GameImageWrap.get_Sprite), new LuaCSFunction(PelvaVio_GameImageWrap.set_Sprite));
		L.RegVar("Color", new LuaCSFunction(PelvaVio_GameImageWrap.get_Color), new LuaCSFunction(PelvaVio_GameImageWrap.set_Color));
		L.RegVar("FillAmmount", new LuaCSFunction(PelvaVio_GameImageWrap.get_FillAmmount), new LuaCSFunction(PelvaVio_GameImageWrap.set_FillAmmount));
		L.RegVar("NeedSetNativeSize", new LuaCSFunction(PelvaVio_GameImageWrap.get_NeedSetNativeSize), new LuaCSFunction(PelvaVio_GameImageWrap.set_NeedSetNativeSize));
		L.EndClass();
	}

	/// <summary>
	/// Only a call with no arguments creates an image; any argument raises a Lua error through
	/// luaL_throw instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameImage(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				GameImage o = new GameImage();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameImage.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSpriteLoadDoneCallBack(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameImage gameImage = (GameImage)ToLua.CheckObject<GameImage>(L, 1);
			// The Lua function at index 2 becomes a parameterless Action, so it is called with no
			// arguments.
			Action act = ToLua.CheckDelegate<Action>(L, 2);
			gameImage.SetSpriteLoadDoneCallBack(act);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGradientColor(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the image, so exactly two colours must follow. The first is
			// passed as top and the second as bottom, in that order.
			ToLua.CheckArgsCount(L, 3);
			GameImage gameImage = (GameImage)ToLua.CheckObject<GameImage>(L, 1);
			Color top = ToLua.ToColor(L, 2);
			Color bottom = ToLua.ToColor(L, 3);
			gameImage.SetGradientColor(top, bottom);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOutLineEffectColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameImage gameImage = (GameImage)ToLua.CheckObject<GameImage>(L, 1);
			// ToColor reads index 2 as a ToLua Color, with no argument-type check here; the shadow
			// variant below reads its colour the same way.
			Color color = ToLua.ToColor(L, 2);
			gameImage.SetOutLineEffectColor(color);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetShadowEffecTColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameImage gameImage = (GameImage)ToLua.CheckObject<GameImage>(L, 1);
			Color color = ToLua.ToColor(L, 2);
			gameImage.SetShadowEffecTColor(color);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGray(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameImage gameImage = (GameImage)ToLua.CheckObject<GameImage>(L, 1);
			// Only a Lua boolean is accepted; any other type raises a Lua error before SetGray
			// runs.
			bool in_gray = LuaDLL.luaL_checkboolean(L, 2);
			gameImage.SetGray(in_gray);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMask(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameImage gameImage = (GameImage)ToLua.CheckObject<GameImage>(L, 1);
			// CheckString validates index 2 as a string; what the mask string means is left to
			// GameImage.SetMask.
			string in_mask = ToLua.CheckString(L, 2);
			gameImage.SetMask(in_mask);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameImage gameImage = (GameImage)ToLua.CheckObject<GameImage>(L, 1);
			gameImage.Dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetColorWithHexStr(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameImage gameImage = (GameImage)ToLua.CheckObject<GameImage>(L, 1);
			// Only the string type is checked here; parsing the hex text and handling a malformed
			// value happen inside GameImage.SetColorWithHexStr.
			string hex = ToLua.CheckString(L, 2);
			gameImage.SetColorWithHexStr(hex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSprite(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameImage gameImage = (GameImage)ToLua.CheckObject<GameImage>(L, 1);
			// GetSprite returns the Image component, not the string held by the Sprite property.
			Image sprite = gameImage.GetSprite();
			// The cast to UnityEngine.Object selects the ToLua.Push overload for Unity objects, so
			// the component reaches Lua as a Unity object and is counted as one result.
			ToLua.Push(L, (UnityEngine.Object)sprite);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Enable(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Property accessors use ToObject, which does no type check, instead of CheckObject. A
			// null or wrong-typed obj makes the property read or the cast throw, and
			// toluaL_exception then reports obj with the nil-index message.
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			bool enable = gameImage.Enable;
			LuaDLL.lua_pushboolean(L, enable);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Enable on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Sprite(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			// The sprite is exposed to Lua as a plain string and is pushed as a Lua string.
			string sprite = gameImage.Sprite;
			LuaDLL.lua_pushstring(L, sprite);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Sprite on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Color(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			Color color = gameImage.Color;
			// ToLua.Push turns the Unity Color into the Lua-side Color value that ToColor reads
			// back in the setter.
			ToLua.Push(L, color);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FillAmmount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			// The float is widened to a double for lua_pushnumber, so no precision is lost on the
			// way out.
			float fillAmmount = gameImage.FillAmmount;
			LuaDLL.lua_pushnumber(L, fillAmmount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index FillAmmount on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NeedSetNativeSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			bool needSetNativeSize = gameImage.NeedSetNativeSize;
			LuaDLL.lua_pushboolean(L, needSetNativeSize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index NeedSetNativeSize on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LoadPriority(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			// LoadPriority can only be written. The number is cast to int with truncation toward
			// zero, so 2.8 becomes 2, and a non-number raises a Lua error.
			int loadPriority = (int)LuaDLL.luaL_checknumber(L, 2);
			gameImage.LoadPriority = loadPriority;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index LoadPriority on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Enable(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			// luaL_checkboolean rejects anything but a Lua boolean, so nil or 0 cannot be used to
			// disable the image.
			bool enable = LuaDLL.luaL_checkboolean(L, 2);
			gameImage.Enable = enable;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Enable on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Sprite(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			// CheckString validates index 2 before the assignment, so a non-string value never
			// reaches the Sprite property.
			string sprite = ToLua.CheckString(L, 2);
			gameImage.Sprite = sprite;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Sprite on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Color(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			// The value at index 2 is read as a ToLua Color, the same form that get_Color pushes.
			Color color = ToLua.ToColor(L, 2);
			gameImage.Color = color;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_FillAmmount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			// The Lua double is narrowed to float, so a value such as 0.1 is stored as the nearest
			// float rather than exactly.
			float fillAmmount = (float)LuaDLL.luaL_checknumber(L, 2);
			gameImage.FillAmmount = fillAmmount;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index FillAmmount on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_NeedSetNativeSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameImage gameImage = (GameImage)obj;
			// Only a Lua boolean is accepted; the flag is passed to NeedSetNativeSize unchanged.
			bool needSetNativeSize = LuaDLL.luaL_checkboolean(L, 2);
			gameImage.NeedSetNativeSize = needSetNativeSize;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index NeedSetNativeSize on a nil value");
		}
		return result;
	}
}
