/*
 * Registers PelvaVio.GameMixImage with Lua so scripts can create one, set its textures by name,
 * clear it, and read or assign the ready callback and the Stength value. The methods check the
 * exact argument count and the instance type before calling through. The property accessors read
 * the receiver with ToObject and report any failure as an indexing error that names the property.
 * _Material is registered with a getter and no setter.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.GameMixImage into Lua as a class deriving from GameUIComponent: the three
/// textures mixed by a mask, the mix strength and the ready callback.
/// </summary>
public class PelvaVio_GameMixImageWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameMixImage), typeof(PelvaVio.GameUIComponent), null);
		L.RegFunction("SetTexture", SetTexture);
		L.RegFunction("Clear", Clear);
		L.RegFunction("New", _CreatePelvaVio_GameMixImage);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("onReady", get_onReady, set_onReady);
		L.RegVar("_Material", get__Material, null);
		L.RegVar("Stength", get_Stength, set_Stength);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_GameMixImage(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameMixImage obj = new PelvaVio.GameMixImage();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameMixImage.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetTexture(IntPtr L)
	{
		try
		{
			// Four slots are required: the image and three strings, handed to SetTexture in the
			// same order.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.GameMixImage obj = (PelvaVio.GameMixImage)ToLua.CheckObject<PelvaVio.GameMixImage>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			obj.SetTexture(arg0, arg1, arg2);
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
			// Exactly one argument, the image itself, is accepted; an extra argument is an error
			// rather than being ignored.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameMixImage obj = (PelvaVio.GameMixImage)ToLua.CheckObject<PelvaVio.GameMixImage>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onReady(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A nil receiver passes this cast and then fails on the member read; either failure
			// lands in the catch below.
			PelvaVio.GameMixImage obj = (PelvaVio.GameMixImage)o;
			System.Action ret = obj.onReady;
			// The cast to System.Delegate selects the delegate overload of Push rather than the
			// general object one.
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onReady on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__Material(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameMixImage obj = (PelvaVio.GameMixImage)o;
			UnityEngine.Material ret = obj._Material;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _Material on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Stength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameMixImage obj = (PelvaVio.GameMixImage)o;
			float ret = obj.Stength;
			// Stength goes back as a Lua number; a float such as 0.5 returns exactly, since float
			// widens to double without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Stength on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onReady(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameMixImage obj = (PelvaVio.GameMixImage)o;
			// CheckDelegate turns the Lua function in slot 2 into a System.Action with no
			// parameters before it is stored.
			System.Action arg0 = ToLua.CheckDelegate<System.Action>(L, 2);
			obj.onReady = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onReady on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Stength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameMixImage obj = (PelvaVio.GameMixImage)o;
			// Lua numbers are doubles, and the cast to float narrows them, so 0.1 is stored as the
			// nearest float and not as exactly 0.1.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Stength = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Stength on a nil value");
		}
	}
}
