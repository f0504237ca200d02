/*
 * Connects Lua scripts to PelvaVio.GameUIEffect. Register opens a class table with GameUIComponent
 * as its base and binds each Lua name to a static callback, and Lua later calls those callbacks
 * with the effect in stack slot 1. Each callback checks the argument count and the argument types,
 * forwards the call to the effect, pushes any result, and returns how many values it pushed.
 * Methods with several overloads pick one by the raw argument count from lua_gettop. The property
 * accessors instead read the receiver loosely and attach a nil-specific message to their errors.
 */
using System;
using UnityEngine;
/// <summary>
/// Exposes PelvaVio.GameUIEffect to Lua, using the same rules as the container wrapper: arguments are
/// read by position, slot 1 is the effect, and C# exceptions are returned as Lua errors.
/// </summary>
public class PelvaVio_GameUIEffectWrap
{
	/// <summary>
	/// Builds the Lua-side description of GameUIEffect. Every RegFunction and RegVar call adds to
	/// the class opened by BeginClass, so they must all stay between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// With GameUIComponent as the base type, a Lua lookup that finds no name registered here
		// falls through to the members registered for the component.
		L.BeginClass(typeof(PelvaVio.GameUIEffect), typeof(PelvaVio.GameUIComponent), null);
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.Dispose));
		L.RegFunction("DisposeActor", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.DisposeActor));
		L.RegFunction("Refresh", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.Refresh));
		L.RegFunction("OnShow", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.OnShow));
		L.RegFunction("ClearEffect", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.ClearEffect));
		L.RegFunction("SetEdgeMove", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.SetEdgeMove));
		L.RegFunction("PlayEdgeMove", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.PlayEdgeMove));
		L.RegFunction("RePlayEdgeMove", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.RePlayEdgeMove));
		L.RegFunction("StopEdgeMove", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.StopEdgeMove));
		L.RegFunction("PlayEffect", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.PlayEffect));
		L.RegFunction("SetScale", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.SetScale));
		L.RegFunction("SetRotation", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.SetRotation));
		// New is called with a dot, as GameUIEffect.New(), which gives a count of zero. With a
		// colon, the class table becomes an argument and the call fails.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap._CreatePelvaVio_GameUIEffect));
		// String conversion is handed to the shared ToLua.op_ToString handler, so this wrapper
		// needs no tostring code of its own.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Only a setter is registered, with a null getter, so Lua can assign CompleteCallback but
		// cannot read it back. PrefabName below follows the same pattern.
		L.RegVar("CompleteCallback", null, new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.set_CompleteCallback));
		// EffectVisible is the only property here with both a getter and a setter, so it is the
		// only one Lua can read.
		L.RegVar("EffectVisible", new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.get_EffectVisible), new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.set_EffectVisible));
		L.RegVar("PrefabName", null, new LuaInterface.LuaCSFunction(PelvaVio_GameUIEffectWrap.set_PrefabName));
		L.EndClass();
	}
	/// <summary>
	/// The MonoPInvokeCallback attribute marks each static method as a native callback of the
	/// LuaCSFunction delegate type. Native Lua code calls these methods through that delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_GameUIEffect(System.IntPtr L)
	{
		int result;
		try
		{
			// Construction requires an empty stack. A call such as effect:New() sees a count of 1
			// and reaches the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GameUIEffect o = new PelvaVio.GameUIEffect();
				LuaInterface.ToLua.PushObject(L, o);
				// Returning 1 tells Lua that one value, the new effect, is on the stack for the
				// caller.
				result = 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message. The assignment only keeps the
				// method's single return path.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameUIEffect.New");
			}
		}
		catch (System.Exception e)
		{
			// Passing null instead of a receiver means the error carries no nil-receiver message,
			// unlike the property accessors.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Dispose(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument, the effect, is allowed. A call such as effect:Dispose(true)
			// has a count of 2 and raises an error before Dispose runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
			gameUIEffect.Dispose();
			// Nothing is pushed, so the Lua call returns no values.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DisposeActor(System.IntPtr L)
	{
		int result;
		try
		{
			// The same one-argument rule applies here, and DisposeActor is checked separately from
			// Dispose.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
			gameUIEffect.DisposeActor();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Refresh(System.IntPtr L)
	{
		int result;
		try
		{
			// Refresh takes only self. Any extra Lua argument is rejected rather than ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
			gameUIEffect.Refresh();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnShow(System.IntPtr L)
	{
		int result;
		try
		{
			// Two arguments are required even though the parameter may be nil. effect:OnShow() has
			// a count of 1 and fails, so callers write effect:OnShow(nil).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
			// ToVarObject takes a Lua value of any type, nil included, so OnShow does no type
			// check of its own on the second argument.
			object param = LuaInterface.ToLua.ToVarObject(L, 2);
			gameUIEffect.OnShow(param);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearEffect(System.IntPtr L)
	{
		int result;
		try
		{
			// Self and a flag are both required. Leaving out the flag is a count error, not a
			// default of false.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
			// luaL_checkboolean requires an actual boolean, so passing nil or a number raises an
			// error instead of being read as false.
			bool effectVisible = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gameUIEffect.ClearEffect(effectVisible);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetEdgeMove(System.IntPtr L)
	{
		int result;
		try
		{
			// Self, type and speed are all required, so effect:SetEdgeMove(2) fails the count
			// check.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
			// The type is truncated to int and the speed is narrowed to float, so for example
			// 4.9 and 1.25 arrive as 4 and 1.25f.
			int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Narrowing to float keeps about seven significant digits, so a Lua speed of 0.1
			// arrives as the nearest float to it.
			float speed = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			gameUIEffect.SetEdgeMove(type, speed);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayEdgeMove(System.IntPtr L)
	{
		int result;
		try
		{
			// The edge-move play, replay and stop calls each take only the effect. Any parameters
			// have to be set first through SetEdgeMove.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
			gameUIEffect.PlayEdgeMove();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RePlayEdgeMove(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
			gameUIEffect.RePlayEdgeMove();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StopEdgeMove(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
			gameUIEffect.StopEdgeMove();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayEffect(System.IntPtr L)
	{
		int result;
		try
		{
			// Overloads are chosen by the total argument count, including self: 8 means no cache
			// duration, 9 supplies it, and any other count raises an error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// For example, effect:PlayEffect(name, 1, pos, rot, 10, false, 3000) has eight stack
			// values: self plus seven arguments.
			if (count == 8)
			{
				PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
				// The prefab name is read with CheckString, so a value of the wrong type raises a
				// Lua error before the effect is touched.
				string prefab = LuaInterface.ToLua.CheckString(L, 2);
				float scale = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// ToVector3 reads slots 4 and 5 with no Check step, so these two are the only
				// PlayEffect arguments this wrapper does not check for type.
				UnityEngine.Vector3 position = LuaInterface.ToLua.ToVector3(L, 4);
				UnityEngine.Vector3 rotate = LuaInterface.ToLua.ToVector3(L, 5);
				// Sorting order and render queue are truncated toward zero, so 10.8 arrives as 10.
				int sortingOrder = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				// Loop must be a real boolean. A number such as 0 is rejected instead of being
				// read as false.
				bool loop = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				int renderQueue = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				// The 8-argument form passes -1f as the cache duration. The 9-argument form lets
				// Lua choose this value.
				gameUIEffect.PlayEffect(prefab, scale, position, rotate, sortingOrder, loop, renderQueue, -1f);
				result = 0;
			}
			else if (count == 9)
			{
				PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
				string prefab = LuaInterface.ToLua.CheckString(L, 2);
				float scale = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 position = LuaInterface.ToLua.ToVector3(L, 4);
				UnityEngine.Vector3 rotate = LuaInterface.ToLua.ToVector3(L, 5);
				int sortingOrder = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				bool loop = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				int renderQueue = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				// The ninth value replaces the -1f that the eight-argument branch passes.
				float cacheDuration = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
				gameUIEffect.PlayEffect(prefab, scale, position, rotate, sortingOrder, loop, renderQueue, cacheDuration);
				result = 0;
			}
			else
			{
				// Counts outside 8 and 9 reach this branch, and that includes a call missing only
				// the render queue.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.GameUIEffect.PlayEffect");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetScale(System.IntPtr L)
	{
		int result;
		try
		{
			// Three overloads are chosen by argument count. Arguments that are left out fall back
			// to the defaults 0.5 scale and -1 render queue.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// A count of 1 means only self was given, as in effect:SetScale().
			if (count == 1)
			{
				PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
				// A call with only self applies a fixed scale of 0.5 and not 1.
				gameUIEffect.SetScale(0.5f, -1);
				result = 0;
			}
			else if (count == 2)
			{
				PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
				float scale = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// For example, effect:SetScale(2) forwards SetScale(2f, -1), so only the scale
				// changes from the defaults.
				gameUIEffect.SetScale(scale, -1);
				result = 0;
			}
			else if (count == 3)
			{
				PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
				float scale = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// With three values the render queue comes from Lua, truncated, so 3000.5 arrives
				// as 3000.
				int renderQueue = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				gameUIEffect.SetScale(scale, renderQueue);
				result = 0;
			}
			else
			{
				// Four or more values fall here, as does a call with an empty stack.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.GameUIEffect.SetScale");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetRotation(System.IntPtr L)
	{
		int result;
		try
		{
			// All three angles are required. The wrapper does not accept a Vector3 argument in
			// their place.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIEffect>(L, 1);
			// Each angle is narrowed from a Lua double to a float. A non-number in any of the
			// three slots raises an error before SetRotation is called.
			float x = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float y = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float z = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			gameUIEffect.SetRotation(x, y, z);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EffectVisible(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			// ToObject returns whatever the receiver slot holds. A nil receiver reaches the
			// property read as a null reference, and a non-effect value fails at the cast. Both
			// end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)o;
			bool effectVisible = gameUIEffect.EffectVisible;
			// The value goes back as a Lua boolean, and the return of 1 marks it as the single
			// result.
			LuaInterface.LuaDLL.lua_pushboolean(L, effectVisible);
			result = 1;
		}
		catch (System.Exception e)
		{
			// The receiver is passed to toluaL_exception along with the nil message, so the error
			// report can take the receiver into account.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectVisible on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_CompleteCallback(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)o;
			// The callback must be a Lua function that can convert to a parameterless Action.
			// CheckDelegate raises an error when it cannot.
			Action completeCallback = LuaInterface.ToLua.CheckDelegate<Action>(L, 2);
			// The property has no Lua getter, so a script cannot read the callback back to check
			// what was assigned.
			gameUIEffect.CompleteCallback = completeCallback;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CompleteCallback on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_EffectVisible(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)o;
			// As in ClearEffect, the new visibility must be a true boolean, so assigning nil
			// raises an error instead of hiding the effect.
			bool effectVisible = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gameUIEffect.EffectVisible = effectVisible;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectVisible on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PrefabName(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			// Setters use ToObject, so a nil receiver fails on the member access and produces the
			// "attempt to index" message below.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameUIEffect gameUIEffect = (PelvaVio.GameUIEffect)o;
			// The name is checked with CheckString before assignment, so a wrong-typed value
			// leaves PrefabName unchanged.
			string prefabName = LuaInterface.ToLua.CheckString(L, 2);
			gameUIEffect.PrefabName = prefabName;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PrefabName on a nil value");
		}
		return result;
	}
}
