/*
 * Exposes the story configuration type SDStoryConfig to Lua scripts through ToLua bindings.
 * Register declares the class with StoryConfig as its base and maps a constructor, a static
 * factory, an instance method, string conversion and six properties onto static callbacks. Each
 * callback reads its arguments from the Lua stack, calls the matching C# member, pushes any
 * results and returns how many values it pushed. Exceptions thrown inside a callback are handed to
 * toluaL_exception, which turns them into Lua errors instead of letting them escape into native
 * code.
 */
using UnityEngine;
using LuaInterface;
using System;
using PrilaTia.Story;

public class PrilaTia_Story_SDStoryConfigWrap
{
	/// <summary>
	/// All RegFunction and RegVar calls sit between BeginClass and EndClass so that each name is
	/// attached to the SDStoryConfig class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PrilaTia.Story.SDStoryConfig), typeof(PrilaTia.Story.StoryConfig), null);
		L.RegFunction("CreateDefault", CreateDefault);
		L.RegFunction("GetCameraFinalState", GetCameraFinalState);
		L.RegFunction("New", _CreatePrilaTia_Story_SDStoryConfig);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("RefLuaTable", get_RefLuaTable, set_RefLuaTable);
		L.RegVar("IsBackground", get_IsBackground, set_IsBackground);
		// NeedLoadTerrain is registered with a null setter, so Lua can read it but cannot assign
		// it through this binding.
		L.RegVar("NeedLoadTerrain", get_NeedLoadTerrain, null);
		L.RegVar("HideHero", get_HideHero, set_HideHero);
		L.RegVar("HideNPC", get_HideNPC, set_HideNPC);
		L.RegVar("HideOthers", get_HideOthers, set_HideOthers);
		L.EndClass();
	}

    /// <summary>
    /// Backs SDStoryConfig.New in Lua. Only an empty argument list is accepted: New() pushes one
    /// fresh instance and returns 1, while New(x) raises an error naming this constructor.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePrilaTia_Story_SDStoryConfig(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PrilaTia.Story.SDStoryConfig obj = new PrilaTia.Story.SDStoryConfig();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PrilaTia.Story.SDStoryConfig.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Static factory. It takes no Lua arguments and pushes the single instance that
    /// SDStoryConfig.CreateDefault returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateDefault(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			PrilaTia.Story.SDStoryConfig obj = PrilaTia.Story.SDStoryConfig.CreateDefault();
			ToLua.PushObject(L, obj);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Expects exactly three stack slots, with the instance at index 1. Slots 2 and 3 are never
    /// read, because both vectors are C# out parameters filled in by the call.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCameraFinalState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)ToLua.CheckObject<PrilaTia.Story.SDStoryConfig>(L, 1);
			UnityEngine.Vector3 arg0;
			UnityEngine.Vector3 arg1;
			bool o = obj.GetCameraFinalState(out arg0, out arg1);
			// Lua receives three results in this order: the boolean result, then the first vector
			// and then the second vector.
			LuaDLL.lua_pushboolean(L, o);
			ToLua.Push(L, arg0);
			ToLua.Push(L, arg1);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Property readers below share this shape. The value at index 1 is fetched with ToObject and
	/// then cast, with no CheckObject type check. o is declared outside the try so the catch block
	/// can pass whatever was read to toluaL_exception together with the member-specific nil-index
	/// message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RefLuaTable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			LuaInterface.LuaTable ret = obj.RefLuaTable;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RefLuaTable on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsBackground(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			bool ret = obj.IsBackground;
			// Pushed as a native Lua boolean; returning 1 tells Lua that one result is on the
			// stack.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsBackground on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NeedLoadTerrain(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			bool ret = obj.NeedLoadTerrain;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NeedLoadTerrain on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HideHero(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			bool ret = obj.HideHero;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideHero on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HideNPC(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			bool ret = obj.HideNPC;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideNPC on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HideOthers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			bool ret = obj.HideOthers;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideOthers on a nil value");
		}
	}

	/// <summary>
	/// Property writers below share this shape: the instance is at index 1 and the new value at
	/// index 2. Returning 0 means the assignment leaves no results for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RefLuaTable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			// CheckLuaTable validates that the value at index 2 is a table before it is stored on
			// the instance.
			LuaInterface.LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.RefLuaTable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RefLuaTable on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsBackground(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			// luaL_checkboolean validates index 2 as a boolean before the flag is assigned; the
			// other flag setters repeat this step.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsBackground = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsBackground on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HideHero(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.HideHero = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideHero on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HideNPC(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.HideNPC = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideNPC on a nil value");
		}
	}

    /// <summary>
    /// Last writer; like the other flags it is only reachable because Register supplied a setter
    /// for it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HideOthers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.SDStoryConfig obj = (PrilaTia.Story.SDStoryConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.HideOthers = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideOthers on a nil value");
		}
	}
}
