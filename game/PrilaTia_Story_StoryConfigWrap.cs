/*
 * Binds StoryConfig to Lua with JsonObject as its Lua base. Register must run on a LuaState before
 * Lua code can use the type. It exposes two camera methods, a constructor with no arguments, and a
 * set of properties that read and write like fields. Each getter reads the object from stack slot
 * 1 and pushes one value. Each setter also reads the new value from slot 2 and assigns it.
 * NeedLoadTerrain, IsSkipped and IsAborted have getters only.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes PrilaTia.Story.StoryConfig to Lua. Every callback here follows the tolua contract: it
/// reads arguments from the Lua stack and returns how many values it pushed, and a C# exception is
/// turned into a Lua error instead of crossing the native boundary.
/// </summary>
public class PrilaTia_Story_StoryConfigWrap
{
	public static void Register(LuaState L)
	{
		// Naming JsonObject as the base lets a Lua lookup that misses here fall through to the
		// members registered for JsonObject.
		L.BeginClass(typeof(PrilaTia.Story.StoryConfig), typeof(PrilaTia.Story.JsonObject), null);
		L.RegFunction("GetCameraFinalState", GetCameraFinalState);
		L.RegFunction("SetCameraControlToFinalState", SetCameraControlToFinalState);
		L.RegFunction("New", _CreatePrilaTia_Story_StoryConfig);
		// ToLua.op_ToString makes tostring(cfg) in Lua return the object's C# ToString text.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter so Lua treats the property like a field: cfg.ID = 5
		// runs set_ID, and reading cfg.ID runs get_ID.
		L.RegVar("ID", get_ID, set_ID);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("PlaybackParams", get_PlaybackParams, set_PlaybackParams);
		L.RegVar("ForceShowAllLOD", get_ForceShowAllLOD, set_ForceShowAllLOD);
		// These three have no Lua setter, so Lua code can read NeedLoadTerrain, IsSkipped and
		// IsAborted but not assign them.
		L.RegVar("NeedLoadTerrain", get_NeedLoadTerrain, null);
		L.RegVar("IsSkipped", get_IsSkipped, null);
		L.RegVar("IsAborted", get_IsAborted, null);
		L.RegVar("TransitionInEffect", get_TransitionInEffect, set_TransitionInEffect);
		L.RegVar("TransitionInTime", get_TransitionInTime, set_TransitionInTime);
		L.RegVar("TransitionOutEffect", get_TransitionOutEffect, set_TransitionOutEffect);
		L.RegVar("TransitionOutTime", get_TransitionOutTime, set_TransitionOutTime);
		L.RegVar("TransitionOutDelayTime", get_TransitionOutDelayTime, set_TransitionOutDelayTime);
		L.RegVar("SetHeroPos", get_SetHeroPos, set_SetHeroPos);
		L.RegVar("HeroPos", get_HeroPos, set_HeroPos);
		L.RegVar("HeroDir", get_HeroDir, set_HeroDir);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePrilaTia_Story_StoryConfig(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments is accepted; StoryConfig.New(x) raises a Lua error
			// instead of ignoring x.
			if (count == 0)
			{
				PrilaTia.Story.StoryConfig obj = new PrilaTia.Story.StoryConfig();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PrilaTia.Story.StoryConfig.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCameraFinalState(IntPtr L)
	{
		try
		{
			// The count of three is self plus two placeholder arguments for the out parameters.
			// Their Lua values are never read, because arg0 and arg1 are filled only by the call.
			// For example: local ok, a, b = cfg:GetCameraFinalState(nil, nil).
			ToLua.CheckArgsCount(L, 3);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)ToLua.CheckObject<PrilaTia.Story.StoryConfig>(L, 1);
			UnityEngine.Vector3 arg0;
			UnityEngine.Vector3 arg1;
			// Out parameters become extra Lua return values in order: the bool first, then arg0,
			// then arg1. Returning 3 matches those three pushes.
			bool o = obj.GetCameraFinalState(out arg0,out arg1);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.Push(L, arg0);
			ToLua.Push(L, arg1);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraControlToFinalState(IntPtr L)
	{
		try
		{
			// The one argument is the receiver, so Lua calls cfg:SetCameraControlToFinalState();
			// it returns nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)ToLua.CheckObject<PrilaTia.Story.StoryConfig>(L, 1);
			obj.SetCameraControlToFinalState();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. If slot 1
		// held nil, o stays null and the error reports the "attempt to index ID on a nil value"
		// text instead of the raw exception message.
		object o = null;

		try
		{
			// ToObject does not check the type. A nil in slot 1 leaves obj null, so reading ID
			// throws. Any other non-StoryConfig value fails at the cast. Both cases end in the
			// catch.
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			int ret = obj.ID;
			// The C# int reaches Lua as an integer with no change in value.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaybackParams(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// PlaybackParams goes to Lua as a plain string; this wrapper does not parse anything
			// inside it.
			string ret = obj.PlaybackParams;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlaybackParams on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ForceShowAllLOD(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			bool ret = obj.ForceShowAllLOD;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ForceShowAllLOD on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NeedLoadTerrain(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			bool ret = obj.NeedLoadTerrain;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NeedLoadTerrain on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSkipped(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			bool ret = obj.IsSkipped;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSkipped on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAborted(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			bool ret = obj.IsAborted;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsAborted on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TransitionInEffect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			int ret = obj.TransitionInEffect;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TransitionInEffect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TransitionInTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			float ret = obj.TransitionInTime;
			// The float is widened to a Lua number (a double). For example, 0.5f reads back in Lua
			// as exactly 0.5, but 0.1f reads back as 0.100000001490116..., not 0.1.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TransitionInTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TransitionOutEffect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			int ret = obj.TransitionOutEffect;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TransitionOutEffect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TransitionOutTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// The float widens to a double here in the same way as TransitionInTime.
			float ret = obj.TransitionOutTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TransitionOutTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TransitionOutDelayTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			float ret = obj.TransitionOutDelayTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TransitionOutDelayTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SetHeroPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			bool ret = obj.SetHeroPos;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SetHeroPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// Vector3 is a struct, so ret is a copy. Changing the vector in Lua does not change
			// HeroPos until Lua assigns it back through set_HeroPos.
			UnityEngine.Vector3 ret = obj.HeroPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeroPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroDir(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			float ret = obj.HeroDir;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeroDir on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// luaL_checknumber raises a Lua error unless slot 2 is a number or a numeric string.
			// The (int) cast then cuts off the fraction toward zero: 2.9 becomes 2 and -2.9
			// becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ID = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// The string is checked before the assignment, so if CheckString rejects slot 2, the
			// exception skips the next line and Name keeps its old value.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Name = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlaybackParams(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.PlaybackParams = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlaybackParams on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ForceShowAllLOD(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// The new value is read before the assignment, so a rejected argument leaves
			// ForceShowAllLOD unchanged.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ForceShowAllLOD = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ForceShowAllLOD on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TransitionInEffect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// This is the same truncating number-to-int conversion as set_ID; a Lua value of 3.7
			// stores an effect value of 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.TransitionInEffect = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TransitionInEffect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TransitionInTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// The Lua double is narrowed to float, so values do not round-trip exactly. Assigning
			// 0.1 stores 0.1f, and get_TransitionInTime then returns 0.100000001490116....
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.TransitionInTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TransitionInTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TransitionOutEffect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.TransitionOutEffect = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TransitionOutEffect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TransitionOutTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// This narrows from double to float like set_TransitionInTime, so a value read back
			// through the getter may differ slightly from the value set.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.TransitionOutTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TransitionOutTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TransitionOutDelayTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// The delay is narrowed to float in the same way; a whole number such as 2 stays
			// exact.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.TransitionOutDelayTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TransitionOutDelayTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SetHeroPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// The bool is read before the assignment, so a rejected argument leaves the SetHeroPos
			// flag as it was. This setter only stores the flag.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHeroPos = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SetHeroPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// ToVector3 turns the Lua value in slot 2 into a new Vector3 struct, so later edits to
			// that Lua vector do not reach HeroPos.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.HeroPos = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeroPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroDir(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PrilaTia.Story.StoryConfig obj = (PrilaTia.Story.StoryConfig)o;
			// Assigning HeroDir narrows the Lua double to float, so a value read back through
			// get_HeroDir may differ slightly from the value set.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.HeroDir = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeroDir on a nil value");
		}
	}
}
