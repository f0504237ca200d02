/*
 * Exposes PelvaVio.LuaPelvaVioScene to Lua scripts through the ToLua binding layer. Register maps
 * each Lua-visible name to a static callback. Each callback reads its arguments from the Lua
 * stack, with the scene object in slot 1 for instance calls, and checks their count and types. It
 * then calls the matching scene method, pushes any results and returns how many it pushed.
 * Overloads are told apart by argument count, or by the type in slot 2 for DelEntity. C#
 * exceptions are turned into Lua errors, and four delegate members appear to Lua as read/write
 * fields through getter and setter pairs.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
 
/// <summary>
/// Has no fields and keeps no state of its own. All state lives in the LuaPelvaVioScene object that
/// Lua passes in on each call.
/// </summary>
public class PelvaVio_LuaPelvaVioSceneWrap
{
	/// <summary>
	/// Builds the Lua class table for LuaPelvaVioScene on the given state. BeginClass must come
	/// first and EndClass last, with every RegFunction and RegVar in between. The string given to
	/// each call is the name scripts use. Renaming a string changes the script API, while renaming
	/// a C# callback only needs the matching delegate here updated.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers System.Object as the base type, so Lua sees no scene-specific parent class.
		L.BeginClass(typeof(PelvaVio.LuaPelvaVioScene), typeof(System.Object), null);
		L.RegFunction("Create", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.Create));
		L.RegFunction("PrintTemp", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.PrintTemp));
		L.RegFunction("AddActor", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.AddActor));
		L.RegFunction("AddBackgroundMusic", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.AddBackgroundMusic));
		L.RegFunction("AddEffect", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.AddEffect));
		L.RegFunction("AddEntity", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.AddEntity));
		L.RegFunction("AddTileData", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.AddTileData));
		// Lua scripts must use these two names with exactly this spelling and casing, because
		// lookups on the Lua side are by exact string.
		L.RegFunction("CheckPositonByRayCast", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.CheckPositonByRayCast));
		L.RegFunction("getPositionFlags", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.getPositionFlags));
		L.RegFunction("ClearTileData", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.ClearTileData));
		L.RegFunction("DelEntity", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.DelEntity));
		L.RegFunction("GetBornPoint", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.GetBornPoint));
		L.RegFunction("GetEntityByID", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.GetEntityByID));
		L.RegFunction("GetHeight", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.GetHeight));
		L.RegFunction("GetDetourHeight", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.GetDetourHeight));
		L.RegFunction("GetIntersectTerrainPos", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.GetIntersectTerrainPos));
		L.RegFunction("GetPath", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.GetPath));
		L.RegFunction("LuaGetPath", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.LuaGetPath));
		L.RegFunction("GetFlagPath", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.GetFlagPath));
		L.RegFunction("GetRaycast", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.GetRaycast));
		L.RegFunction("IsPositionWalkable", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.IsPositionWalkable));
		L.RegFunction("LoadScene", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.LoadScene));
		L.RegFunction("PreLoadScene", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.PreLoadScene));
		L.RegFunction("OpenRain", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.OpenRain));
		L.RegFunction("CloseRain", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.CloseRain));
		L.RegFunction("RemoveBackgroundMusic", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.RemoveBackgroundMusic));
		L.RegFunction("SetHero", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.SetHero));
		L.RegFunction("SetLight", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.SetLight));
		L.RegFunction("SetBrightness", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.SetBrightness));
		L.RegFunction("PlayFadeToBrightness", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.PlayFadeToBrightness));
		L.RegFunction("SetLightFaceEffectTarget", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.SetLightFaceEffectTarget));
		L.RegFunction("SetDarkness", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.SetDarkness));
		L.RegFunction("SceneBlack", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.SceneBlack));
		L.RegFunction("InitLMChange", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.InitLMChange));
		L.RegFunction("SetNight", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.SetNight));
		L.RegFunction("SetLMBeginChange", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.SetLMBeginChange));
		L.RegFunction("SetLMCPercent", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.SetLMCPercent));
		L.RegFunction("GetScreenShot", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.GetScreenShot));
		L.RegFunction("SetOnHookQuality", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.SetOnHookQuality));
		L.RegFunction("ChangeObjectMaterial", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.ChangeObjectMaterial));
		L.RegFunction("ResetObjectMaterial", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.ResetObjectMaterial));
		// Scripts construct an instance by calling New, which maps to the zero-argument
		// constructor wrapper below, not to a C# method named New.
		L.RegFunction("New", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap._CreatePelvaVio_LuaPelvaVioScene));
		// Binds the __tostring metamethod, so tostring(scene) in Lua goes through ToLua's shared
		// conversion instead of printing a raw userdata.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so scripts read and assign these delegates as
		// if they were plain fields on the scene.
		L.RegVar("OnDynamicLoadedOk", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.get_OnDynamicLoadedOk), new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.set_OnDynamicLoadedOk));
		L.RegVar("OnHideEntityGroup", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.get_OnHideEntityGroup), new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.set_OnHideEntityGroup));
		L.RegVar("OnEnterScene", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.get_OnEnterScene), new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.set_OnEnterScene));
		L.RegVar("OnLeaveScene", new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.get_OnLeaveScene), new LuaCSFunction(PelvaVio_LuaPelvaVioSceneWrap.set_OnLeaveScene));
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a native callback so that ahead-of-time compiled platforms can call it
	/// from Lua. The int returned is the number of values left on the Lua stack for the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_LuaPelvaVioScene(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Calling New with the dot syntax passes no self, so the stack is empty. Any argument
			// at all makes the call fail instead of being ignored.
			if (count == 0)
			{
				PelvaVio.LuaPelvaVioScene o = new PelvaVio.LuaPelvaVioScene();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message, so the script sees an error
				// at the call site, not a nil result.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaPelvaVioScene.New");
			}
		}
		catch (Exception e)
		{
			// Every callback ends with a catch like this one. It turns a C# exception into a Lua
			// error, so no managed exception crosses back into the native Lua runtime.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		int result;
		try
		{
			// Slot 1 is an engine PelvaVioScene, not a LuaPelvaVioScene. This is called as a plain
			// function on the class, not as a method on an instance.
			ToLua.CheckArgsCount(L, 1);
			// CheckArgsCount(L, 1) rejects any extra argument. The engine scene is wrapped by the
			// static factory, and the new wrapper is returned to Lua as the single result.
			MUEngine.PelvaVioScene gameScene = (MUEngine.PelvaVioScene)ToLua.CheckObject<MUEngine.PelvaVioScene>(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = PelvaVio.LuaPelvaVioScene.Create(gameScene);
			ToLua.PushObject(L, luaPelvaVioScene);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrintTemp(IntPtr L)
	{
		int result;
		try
		{
			// Requires exactly self and one string. PrintTemp returns nothing to Lua, so the
			// result count is 0.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			string str = ToLua.CheckString(L, 2);
			luaPelvaVioScene.PrintTemp(str);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddActor(IntPtr L)
	{
		int result;
		try
		{
			// The count includes self. scene:AddActor() gives 1 and calls the no-argument
			// overload, while scene:AddActor("Name") gives 2 and passes the string as the class
			// name.
			int count = LuaDLL.lua_gettop(L);
			PelvaVio.LuaMUActorEntity o;
			if (count == 1)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				o = luaPelvaVioScene.AddActor();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else if (count == 2)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				string clsName = ToLua.CheckString(L, 2);
				// Both branches push the actor returned by the scene, so Lua gets back the same
				// object the scene created.
				o = luaPelvaVioScene.AddActor(clsName);
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaPelvaVioScene.AddActor");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddBackgroundMusic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			string audioUrl = ToLua.CheckString(L, 2);
			// Takes only a string. RemoveBackgroundMusic takes no path, so at most the scene
			// method decides what is removed.
			luaPelvaVioScene.AddBackgroundMusic(audioUrl);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEffect(IntPtr L)
	{
		int result;
		try
		{
			// Slots 2 to 4 are always path, position and rotation. The count decides which
			// trailing numbers are read. With 4 slots the call passes scale 1 and height -1. With
			// 5, slot 5 replaces the scale and the height stays -1. With 6, both come from Lua.
			// For example, scene:AddEffect(url, pos, rot, 2) gives scale 2 and height -1.
			int count = LuaDLL.lua_gettop(L);
			PelvaVio.LuaEntity o;
			if (count == 4)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				string effectUrl = ToLua.CheckString(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				o = luaPelvaVioScene.AddEffect(effectUrl, pos, rot, 1f, -1f);
				ToLua.PushObject(L, o);
				result = 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				string effectUrl = ToLua.CheckString(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				// luaL_checknumber raises a Lua error if slot 5 is not a number. Its double result
				// is narrowed to float here.
				float scaleRadio = (float)LuaDLL.luaL_checknumber(L, 5);
				o = luaPelvaVioScene.AddEffect(effectUrl, pos, rot, scaleRadio, -1f);
				ToLua.PushObject(L, o);
				result = 1;
			}
			else if (count == 6)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				string effectUrl = ToLua.CheckString(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				float scaleRadio = (float)LuaDLL.luaL_checknumber(L, 5);
				float scaleHeight = (float)LuaDLL.luaL_checknumber(L, 6);
				o = luaPelvaVioScene.AddEffect(effectUrl, pos, rot, scaleRadio, scaleHeight);
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// Any other count, such as 3 or 7, ends here as a Lua error. No partial set of
				// arguments is used.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaPelvaVioScene.AddEffect");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEntity(IntPtr L)
	{
		int result;
		try
		{
			// Follows the same count dispatch as AddActor. The result is typed as LuaEntity rather
			// than LuaMUActorEntity.
			int count = LuaDLL.lua_gettop(L);
			PelvaVio.LuaEntity o;
			if (count == 1)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				o = luaPelvaVioScene.AddEntity();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else if (count == 2)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				string clsName = ToLua.CheckString(L, 2);
				o = luaPelvaVioScene.AddEntity(clsName);
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaPelvaVioScene.AddEntity");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddTileData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// Slot 2 must hold a MUEngine.TileData object passed through from C#. CheckObject
			// raises a Lua error for any other type, tables included.
			MUEngine.TileData tileData = (MUEngine.TileData)ToLua.CheckObject<MUEngine.TileData>(L, 2);
			luaPelvaVioScene.AddTileData(tileData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckPositonByRayCast(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			Vector3 pos = ToLua.ToVector3(L, 2);
			// pos goes in by ref, so the scene method may change it. Lua receives two results in
			// order, the hit flag and then the position as it stands after the call, e.g. local
			// hit, p = scene:CheckPositonByRayCast(v).
			bool hit = luaPelvaVioScene.CheckPositonByRayCast(ref pos);
			LuaDLL.lua_pushboolean(L, hit);
			ToLua.Push(L, pos);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getPositionFlags(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			Vector3 pos = ToLua.ToVector3(L, 2);
			// The integer flag value from the scene is passed straight back, and Lua gets one
			// number.
			int positionFlags = luaPelvaVioScene.getPositionFlags(pos);
			LuaDLL.lua_pushinteger(L, positionFlags);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearTileData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// Takes only self. Pair it with AddTileData to reset what was added before.
			luaPelvaVioScene.ClearTileData();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DelEntity(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Dispatch is by the type in slot 2, and the entity test runs first. An entity object
			// goes to the entity overload, and a number goes to the id overload. Any other value,
			// or a count other than 2, raises a Lua error. Slot 1 is only checked inside the
			// chosen branch.
			if (count == 2 && TypeChecker.CheckTypes<PelvaVio.LuaEntity>(L, 2))
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				PelvaVio.LuaEntity entity = (PelvaVio.LuaEntity)ToLua.ToObject(L, 2);
				luaPelvaVioScene.DelEntity(entity);
				result = 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				// lua_tonumber is enough here because CheckTypes<int> has already accepted slot 2.
				// The cast to int truncates toward zero, so 3.9 deletes id 3.
				int id = (int)LuaDLL.lua_tonumber(L, 2);
				luaPelvaVioScene.DelEntity(id);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaPelvaVioScene.DelEntity");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBornPoint(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				// With no index from Lua, born point 0 is asked for. scene:GetBornPoint() and
				// scene:GetBornPoint(0) therefore give the same result.
				Vector3 bornPoint = luaPelvaVioScene.GetBornPoint(0);
				ToLua.Push(L, bornPoint);
				result = 1;
			}
			else if (count == 2)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				// A fractional index is truncated toward zero, so 1.7 asks for born point 1.
				int index = (int)LuaDLL.luaL_checknumber(L, 2);
				Vector3 bornPoint = luaPelvaVioScene.GetBornPoint(index);
				ToLua.Push(L, bornPoint);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaPelvaVioScene.GetBornPoint");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEntityByID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// The id is truncated like other integer arguments. The scene's result is pushed as
			// returned, with no extra check in the wrapper.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			PelvaVio.LuaEntity entityByID = luaPelvaVioScene.GetEntityByID(id);
			ToLua.PushObject(L, entityByID);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHeight(IntPtr L)
	{
		int result;
		try
		{
			// Takes the position as three separate numbers rather than a Vector3, so the call
			// needs four slots in all, self included.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			float x = (float)LuaDLL.luaL_checknumber(L, 2);
			float y = (float)LuaDLL.luaL_checknumber(L, 3);
			float z = (float)LuaDLL.luaL_checknumber(L, 4);
			float height = luaPelvaVioScene.GetHeight(x, y, z);
			LuaDLL.lua_pushnumber(L, height);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDetourHeight(IntPtr L)
	{
		int result;
		try
		{
			// The height is asked for on behalf of a given actor, so slot 2 must be a
			// LuaMUActorEntity, not a plain LuaEntity.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			PelvaVio.LuaMUActorEntity actorEntity = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 2);
			Vector3 pos = ToLua.ToVector3(L, 3);
			float detourHeight = luaPelvaVioScene.GetDetourHeight(actorEntity, pos);
			LuaDLL.lua_pushnumber(L, detourHeight);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIntersectTerrainPos(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			Vector3 start = ToLua.ToVector3(L, 2);
			Vector3 terrainPos = ToLua.ToVector3(L, 3);
			// start is read only, while terrainPos is passed by ref. The value in slot 3 is the
			// starting value, and the value after the call is returned as the second result after
			// the hit flag.
			bool hit = luaPelvaVioScene.GetIntersectTerrainPos(start, ref terrainPos);
			LuaDLL.lua_pushboolean(L, hit);
			ToLua.Push(L, terrainPos);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPath(IntPtr L)
	{
		int result;
		try
		{
			// Two shapes are accepted. With 5 slots extends is 0. With 6, slot 6 supplies it. In
			// both, the actor is read from slot 5.
			int count = LuaDLL.lua_gettop(L);
			if (count == 5)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				Vector3 start = ToLua.ToVector3(L, 2);
				Vector3 end = ToLua.ToVector3(L, 3);
				List<Vector3> path = null;
				PelvaVio.LuaMUActorEntity actorEntity = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 5);
				// The scene fills path through the out parameter and returns the point count. Lua
				// gets the count first and then the list.
				int pointCount = luaPelvaVioScene.GetPath(start, end, out path, actorEntity, 0f);
				LuaDLL.lua_pushinteger(L, pointCount);
				// The list is pushed through PushSealed with its List<Vector3> type. LuaGetPath
				// below returns a Vector3[] through Push instead.
				ToLua.PushSealed<List<Vector3>>(L, path);
				result = 2;
			}
			else if (count == 6)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				Vector3 start = ToLua.ToVector3(L, 2);
				Vector3 end = ToLua.ToVector3(L, 3);
				List<Vector3> path = null;
				PelvaVio.LuaMUActorEntity actorEntity = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 5);
				float extends = (float)LuaDLL.luaL_checknumber(L, 6);
				int pointCount = luaPelvaVioScene.GetPath(start, end, out path, actorEntity, extends);
				LuaDLL.lua_pushinteger(L, pointCount);
				ToLua.PushSealed<List<Vector3>>(L, path);
				result = 2;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaPelvaVioScene.GetPath");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LuaGetPath(IntPtr L)
	{
		int result;
		try
		{
			// Four shapes are told apart by count. With 4 or 5 slots, start and end are Vector3
			// values. With 8 or 9, they are six separate numbers. The last two shapes add an
			// extends number at the end. For example,
			// scene:LuaGetPath(x1,y1,z1,x2,y2,z2,actor,0.5) makes 9 slots.
			int count = LuaDLL.lua_gettop(L);
			Vector3[] o;
			if (count == 4)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				Vector3 start = ToLua.ToVector3(L, 2);
				Vector3 end = ToLua.ToVector3(L, 3);
				PelvaVio.LuaMUActorEntity actorEntity = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 4);
				// Leaving extends out passes 0, so this branch and a 5-slot call with 0 in slot 5
				// give the same path.
				o = luaPelvaVioScene.LuaGetPath(start, end, actorEntity, 0f);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				Vector3 start = ToLua.ToVector3(L, 2);
				Vector3 end = ToLua.ToVector3(L, 3);
				PelvaVio.LuaMUActorEntity actorEntity = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 4);
				float extends = (float)LuaDLL.luaL_checknumber(L, 5);
				o = luaPelvaVioScene.LuaGetPath(start, end, actorEntity, extends);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 8)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				float startx = (float)LuaDLL.luaL_checknumber(L, 2);
				float starty = (float)LuaDLL.luaL_checknumber(L, 3);
				float startz = (float)LuaDLL.luaL_checknumber(L, 4);
				float endx = (float)LuaDLL.luaL_checknumber(L, 5);
				float endy = (float)LuaDLL.luaL_checknumber(L, 6);
				float endz = (float)LuaDLL.luaL_checknumber(L, 7);
				PelvaVio.LuaMUActorEntity actorEntity = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 8);
				// The six numbers go to the float overload in start x, y, z then end x, y, z
				// order, so the argument order in Lua must match.
				o = luaPelvaVioScene.LuaGetPath(startx, starty, startz, endx, endy, endz, actorEntity, 0f);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 9)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				float startx = (float)LuaDLL.luaL_checknumber(L, 2);
				float starty = (float)LuaDLL.luaL_checknumber(L, 3);
				float startz = (float)LuaDLL.luaL_checknumber(L, 4);
				float endx = (float)LuaDLL.luaL_checknumber(L, 5);
				float endy = (float)LuaDLL.luaL_checknumber(L, 6);
				float endz = (float)LuaDLL.luaL_checknumber(L, 7);
				PelvaVio.LuaMUActorEntity actorEntity = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 8);
				float extends = (float)LuaDLL.luaL_checknumber(L, 9);
				o = luaPelvaVioScene.LuaGetPath(startx, starty, startz, endx, endy, endz, actorEntity, extends);
				ToLua.Push(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaPelvaVioScene.LuaGetPath");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFlagPath(IntPtr L)
	{
		int result;
		try
		{
			// Each endpoint has just two coordinates here, unlike LuaGetPath. The flag is
			// truncated to int before the call.
			ToLua.CheckArgsCount(L, 6);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			float startx = (float)LuaDLL.luaL_checknumber(L, 2);
			float starty = (float)LuaDLL.luaL_checknumber(L, 3);
			float endx = (float)LuaDLL.luaL_checknumber(L, 4);
			float endy = (float)LuaDLL.luaL_checknumber(L, 5);
			int flag = (int)LuaDLL.luaL_checknumber(L, 6);
			Vector3[] flagPath = luaPelvaVioScene.GetFlagPath(startx, starty, endx, endy, flag);
			ToLua.Push(L, flagPath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRaycast(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 6);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			PelvaVio.LuaMUActorEntity actorEntity = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 2);
			Vector3 sourcePos = ToLua.ToVector3(L, 3);
			Vector3 targetPos = ToLua.ToVector3(L, 4);
			Vector3 cast;
			Vector3 normal;
			// cast and normal are out values filled by the scene. Lua receives three results in
			// order, the hit flag, the cast point and the normal.
			bool hit = luaPelvaVioScene.GetRaycast(actorEntity, sourcePos, targetPos, out cast, out normal);
			LuaDLL.lua_pushboolean(L, hit);
			ToLua.Push(L, cast);
			ToLua.Push(L, normal);
			result = 3;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsPositionWalkable(IntPtr L)
	{
		int result;
		try
		{
			// The check is made for a given actor, so slot 2 must be a LuaMUActorEntity.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			PelvaVio.LuaMUActorEntity actorEntity = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 2);
			Vector3 pos = ToLua.ToVector3(L, 3);
			bool walkable = luaPelvaVioScene.IsPositionWalkable(actorEntity, pos);
			LuaDLL.lua_pushboolean(L, walkable);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadScene(IntPtr L)
	{
		int result;
		try
		{
			// Counts 2 to 5 fill the trailing parameters from Lua, and anything not supplied is
			// filled here. entryType becomes string.Empty, and callEnterHandler and changeBg
			// become true. For example, scene:LoadScene("a", "b", false) has 4 slots and passes
			// changeBg true.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				string name = ToLua.CheckString(L, 2);
				luaPelvaVioScene.LoadScene(name, string.Empty, true, true);
				result = 0;
			}
			else if (count == 3)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				string name = ToLua.CheckString(L, 2);
				string entryType = ToLua.CheckString(L, 3);
				luaPelvaVioScene.LoadScene(name, entryType, true, true);
				result = 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				string name = ToLua.CheckString(L, 2);
				string entryType = ToLua.CheckString(L, 3);
				// luaL_checkboolean needs a real boolean. A nil or a number in slot 4 raises a Lua
				// error rather than being read as false.
				bool callEnterHandler = LuaDLL.luaL_checkboolean(L, 4);
				luaPelvaVioScene.LoadScene(name, entryType, callEnterHandler, true);
				result = 0;
			}
			else if (count == 5)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				string name = ToLua.CheckString(L, 2);
				string entryType = ToLua.CheckString(L, 3);
				bool callEnterHandler = LuaDLL.luaL_checkboolean(L, 4);
				bool changeBg = LuaDLL.luaL_checkboolean(L, 5);
				luaPelvaVioScene.LoadScene(name, entryType, callEnterHandler, changeBg);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaPelvaVioScene.LoadScene");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadScene(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			string name = ToLua.CheckString(L, 2);
			// Takes only the scene name. None of LoadScene's entry or handler options apply here.
			luaPelvaVioScene.PreLoadScene(name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenRain(IntPtr L)
	{
		int result;
		try
		{
			// Unlike AddEffect, the two counts call two different C# overloads. The one-argument
			// overload is called rather than a default minDis being passed from here.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				float intensity = (float)LuaDLL.luaL_checknumber(L, 2);
				luaPelvaVioScene.OpenRain(intensity);
				result = 0;
			}
			else if (count == 3)
			{
				PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
				float intensity = (float)LuaDLL.luaL_checknumber(L, 2);
				float minDis = (float)LuaDLL.luaL_checknumber(L, 3);
				luaPelvaVioScene.OpenRain(intensity, minDis);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaPelvaVioScene.OpenRain");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloseRain(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// Takes only self, and no intensity is needed to stop the rain started by OpenRain.
			luaPelvaVioScene.CloseRain();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveBackgroundMusic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// Takes only self, so scripts cannot name which music to remove.
			luaPelvaVioScene.RemoveBackgroundMusic();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetHero(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// The hero must be a LuaEntity, and CheckObject raises a Lua error for any other
			// value, nil included.
			PelvaVio.LuaEntity hero = (PelvaVio.LuaEntity)ToLua.CheckObject<PelvaVio.LuaEntity>(L, 2);
			luaPelvaVioScene.SetHero(hero);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLight(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// The number is narrowed to float and passed through with no range check in the
			// wrapper.
			float value = (float)LuaDLL.luaL_checknumber(L, 2);
			luaPelvaVioScene.SetLight(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBrightness(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			float value = (float)LuaDLL.luaL_checknumber(L, 2);
			luaPelvaVioScene.SetBrightness(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayFadeToBrightness(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// Slot 2 is the start brightness and slot 3 the target, so swapping them in Lua
			// reverses the fade.
			float from = (float)LuaDLL.luaL_checknumber(L, 2);
			float to = (float)LuaDLL.luaL_checknumber(L, 3);
			luaPelvaVioScene.PlayFadeToBrightness(from, to);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLightFaceEffectTarget(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// Slot 2 must be a LuaEntity, which is passed to the scene as the target.
			PelvaVio.LuaEntity target = (PelvaVio.LuaEntity)ToLua.CheckObject<PelvaVio.LuaEntity>(L, 2);
			luaPelvaVioScene.SetLightFaceEffectTarget(target);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDarkness(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// Passed as float with no clamping here, and any range rule is left to the scene
			// method.
			float darkness = (float)LuaDLL.luaL_checknumber(L, 2);
			luaPelvaVioScene.SetDarkness(darkness);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SceneBlack(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			float time = (float)LuaDLL.luaL_checknumber(L, 2);
			// The callback must come as a Lua table, since CheckLuaTable raises an error for a
			// plain function. The wrapper does not call it; it only hands it to the scene.
			LuaTable onBlackFadeOutEnd = ToLua.CheckLuaTable(L, 3);
			luaPelvaVioScene.SceneBlack(time, onBlackFadeOutEnd);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitLMChange(IntPtr L)
	{
		int result;
		try
		{
			// Takes only self. Scripts must call it themselves, since nothing here calls it on
			// their behalf before SetLMBeginChange or SetLMCPercent.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			luaPelvaVioScene.InitLMChange();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNight(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// Needs a real boolean in slot 2, just as the other boolean arguments in this class
			// do.
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			luaPelvaVioScene.SetNight(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLMBeginChange(IntPtr L)
	{
		int result;
		try
		{
			// Arguments are read in fixed order, a boolean and then two numbers, for four slots
			// with self. A number in slot 2 raises a Lua error.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			bool beginChange = LuaDLL.luaL_checkboolean(L, 2);
			float cB = (float)LuaDLL.luaL_checknumber(L, 3);
			float cCPercent = (float)LuaDLL.luaL_checknumber(L, 4);
			luaPelvaVioScene.SetLMBeginChange(beginChange, cB, cCPercent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLMCPercent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// Sets only the percent value, with no begin flag or cB value.
			float cCPercent = (float)LuaDLL.luaL_checknumber(L, 2);
			luaPelvaVioScene.SetLMCPercent(cCPercent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetScreenShot(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// The texture from the scene is pushed as the single result, and the wrapper keeps no
			// reference to it.
			Texture o = luaPelvaVioScene.GetScreenShot();
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOnHookQuality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// The boolean selects the quality setting passed to the scene, and non-boolean values
			// raise a Lua error.
			bool high = LuaDLL.luaL_checkboolean(L, 2);
			luaPelvaVioScene.SetOnHookQuality(high);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeObjectMaterial(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			string material = ToLua.CheckString(L, 2);
			// itype is truncated to int, so 2.9 is passed as 2.
			int itype = (int)LuaDLL.luaL_checknumber(L, 3);
			luaPelvaVioScene.ChangeObjectMaterial(material, itype);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetObjectMaterial(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)ToLua.CheckObject<PelvaVio.LuaPelvaVioScene>(L, 1);
			// Takes only the material name, with none of the type number that ChangeObjectMaterial
			// takes.
			string material = ToLua.CheckString(L, 2);
			luaPelvaVioScene.ResetObjectMaterial(material);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnDynamicLoadedOk(IntPtr L)
	{
		// obj is declared outside the try so that the catch can pass it, with the nil-value
		// message, to toluaL_exception.
		object obj = null;
		int result;
		try
		{
			// Getters run when Lua indexes the field, so slot 1 is the indexed object and no count
			// check is made. If it is nil, the cast yields null and reading the member throws,
			// which the catch turns into the message below.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)obj;
			Action onDynamicLoadedOk = luaPelvaVioScene.OnDynamicLoadedOk;
			// The current delegate is pushed as the field's value, and it may be null if nothing
			// has been assigned.
			ToLua.Push(L, onDynamicLoadedOk);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnDynamicLoadedOk on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnHideEntityGroup(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)obj;
			// The delegate type has three parameters, an int and two bools, and a Lua function
			// assigned through the setter is called with them.
			Action<int, bool, bool> onHideEntityGroup = luaPelvaVioScene.OnHideEntityGroup;
			ToLua.Push(L, onHideEntityGroup);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnHideEntityGroup on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnEnterScene(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)obj;
			Action onEnterScene = luaPelvaVioScene.OnEnterScene;
			ToLua.Push(L, onEnterScene);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnEnterScene on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnLeaveScene(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)obj;
			Action onLeaveScene = luaPelvaVioScene.OnLeaveScene;
			ToLua.Push(L, onLeaveScene);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnLeaveScene on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnDynamicLoadedOk(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)obj;
			// In scene.OnDynamicLoadedOk = fn, slot 2 holds fn. CheckDelegate turns the Lua
			// function into a C# Action and raises an error for anything else.
			Action onDynamicLoadedOk = ToLua.CheckDelegate<Action>(L, 2);
			// Plain assignment, not +=, so a script setting the field does not add to the delegate
			// already held.
			luaPelvaVioScene.OnDynamicLoadedOk = onDynamicLoadedOk;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnDynamicLoadedOk on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnHideEntityGroup(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)obj;
			// The Lua function is wrapped as Action<int, bool, bool>, and it must accept those
			// three arguments when the scene calls it.
			Action<int, bool, bool> onHideEntityGroup = ToLua.CheckDelegate<Action<int, bool, bool>>(L, 2);
			luaPelvaVioScene.OnHideEntityGroup = onHideEntityGroup;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnHideEntityGroup on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnEnterScene(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)obj;
			// Uses the same conversion as the other Action setters, so slot 2 must be a function
			// the binding can wrap.
			Action onEnterScene = ToLua.CheckDelegate<Action>(L, 2);
			luaPelvaVioScene.OnEnterScene = onEnterScene;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnEnterScene on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnLeaveScene(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaPelvaVioScene luaPelvaVioScene = (PelvaVio.LuaPelvaVioScene)obj;
			// Assigned with = in the same way as the other setters, with the same nil-receiver
			// error path in the catch.
			Action onLeaveScene = ToLua.CheckDelegate<Action>(L, 2);
			luaPelvaVioScene.OnLeaveScene = onLeaveScene;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnLeaveScene on a nil value");
		}
		return result;
	}
}
