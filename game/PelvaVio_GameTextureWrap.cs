/*
 * Exposes PelvaVio.GameTexture to Lua through ToLua. Register publishes a zero-argument
 * constructor and four properties, and each callback moves values between the Lua stack and the C#
 * object. The accessors fetch the receiver at index 1 without a type check, so a nil or wrong
 * receiver surfaces as a caught exception reported through toluaL_exception. Texture is registered
 * with a setter only, so scripts can assign a Texture2D, but reading obj.Texture has no getter
 * here.
 */
using System;
using LuaInterface;
using PelvaVio;
using UnityEngine;

public class PelvaVio_GameTextureWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(global::PelvaVio.GameTexture), typeof(global::PelvaVio.GameUIComponent), null);
		L.RegFunction("New", new LuaCSFunction(_CreatePelvaVio_GameTexture));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("NoCache", new LuaCSFunction(get_NoCache), new LuaCSFunction(set_NoCache));
		L.RegVar("TextureName", new LuaCSFunction(get_TextureName), new LuaCSFunction(set_TextureName));
		L.RegVar("Texture", null, new LuaCSFunction(set_Texture));
		L.RegVar("Color", new LuaCSFunction(get_Color), new LuaCSFunction(set_Color));
		L.EndClass();
	}

	/// <summary>
	/// Returns one value when called with no arguments. Any arguments raise a Lua error rather than
	/// being ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameTexture(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				GameTexture o = new GameTexture();
				ToLua.PushObject(L, o);
				result = 1;
				return result;
			}
			result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameTexture.New");
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NoCache(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTexture gameTexture = (GameTexture)obj;
			bool noCache = gameTexture.NoCache;
			LuaDLL.lua_pushboolean(L, noCache);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index NoCache on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TextureName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTexture gameTexture = (GameTexture)obj;
			string textureName = gameTexture.TextureName;
			LuaDLL.lua_pushstring(L, textureName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TextureName on a nil value");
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
			GameTexture gameTexture = (GameTexture)obj;
			UnityEngine.Color o = gameTexture.Color;
			// The Color goes back to Lua through ToLua.Push, the same route the text component's
			// color getter uses.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_NoCache(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTexture gameTexture = (GameTexture)obj;
			// luaL_checkboolean requires a Lua boolean at index 2, raising a Lua error otherwise,
			// before NoCache changes.
			bool noCache = LuaDLL.luaL_checkboolean(L, 2);
			gameTexture.NoCache = noCache;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index NoCache on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TextureName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTexture gameTexture = (GameTexture)obj;
			// A new name that CheckString rejects raises an error before TextureName is assigned.
			string textureName = ToLua.CheckString(L, 2);
			gameTexture.TextureName = textureName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TextureName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Texture(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTexture gameTexture = (GameTexture)obj;
			// The value must be a Texture2D. CheckObject rejects other types with a Lua error
			// before the assignment.
			Texture2D value = (Texture2D)ToLua.CheckObject(L, 2, typeof(Texture2D));
			gameTexture.Texture = value;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Texture on a nil value");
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
			GameTexture gameTexture = (GameTexture)obj;
			// ToColor reads the new color from index 2. The setter pushes nothing, so the
			// assignment yields no Lua values.
			UnityEngine.Color color = ToLua.ToColor(L, 2);
			gameTexture.Color = color;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Color on a nil value");
		}
		return result;
	}
}
