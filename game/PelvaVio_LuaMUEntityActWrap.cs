/*
 * Exposes PelvaVio.LuaMUEntityAct to Lua scripts through the tolua binding layer. Register adds a
 * class table whose entries point at the static callbacks below. Each callback reads its arguments
 * from the Lua stack, checks their count and types, calls the matching member of the wrapped
 * object, pushes any result and returns how many values it pushed. Any C# exception raised inside
 * a callback is caught and turned into a Lua error instead of crossing back into native code.
 */
using System;
using LuaInterface;

public class PelvaVio_LuaMUEntityActWrap
{
	public static void Register(LuaState L)
	{
		// The second type makes System.Object the base class for the Lua-side type. Every
		// RegFunction and RegVar call must sit between BeginClass and EndClass so that it lands in
		// this class table.
		L.BeginClass(typeof(PelvaVio.LuaMUEntityAct), typeof(System.Object));
		L.RegFunction("Create", Create);
		L.RegFunction("OnDispose", OnDispose);
		L.RegFunction("AddTarget", AddTarget);
		L.RegFunction("ClearTarget", ClearTarget);
		L.RegFunction("Stop", Stop);
		L.RegFunction("SetStepParam", SetStepParam);
		L.RegFunction("GetStepParam", GetStepParam);
		// Lua calls New to construct an instance, and that maps to the zero-argument constructor
		// below.
		L.RegFunction("New", _CreatePelvaVio_LuaMUEntityAct);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so Lua code can both read and assign this
		// field, e.g. act.LiftTime = 1.5.
		L.RegVar("DistanceTowardsCamera", get_DistanceTowardsCamera, set_DistanceTowardsCamera);
		L.RegVar("LiftTime", get_LiftTime, set_LiftTime);
		L.RegVar("TargetPos", get_TargetPos, set_TargetPos);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_LuaMUEntityAct(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless form is accepted. Calling New with any argument raises a Lua
			// error rather than ignoring the extra values.
			if (count == 0)
			{
				PelvaVio.LuaMUEntityAct obj = new PelvaVio.LuaMUEntityAct();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaMUEntityAct.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The single argument must be an MUEngine MUEntityAct object. CheckObject raises a Lua
			// error for any other type, and Create wraps the result into the Lua-facing type.
			MUEngine.Implement.MUEntityAct arg0 = (MUEngine.Implement.MUEntityAct)ToLua.CheckObject<MUEngine.Implement.MUEntityAct>(L, 1);
			PelvaVio.LuaMUEntityAct o = PelvaVio.LuaMUEntityAct.Create(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnDispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)ToLua.CheckObject<PelvaVio.LuaMUEntityAct>(L, 1);
			obj.OnDispose();
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)ToLua.CheckObject<PelvaVio.LuaMUEntityAct>(L, 1);
			PelvaVio.LuaEntity arg0 = (PelvaVio.LuaEntity)ToLua.CheckObject<PelvaVio.LuaEntity>(L, 2);
			obj.AddTarget(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)ToLua.CheckObject<PelvaVio.LuaMUEntityAct>(L, 1);
			obj.ClearTarget();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)ToLua.CheckObject<PelvaVio.LuaMUEntityAct>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetStepParam(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)ToLua.CheckObject<PelvaVio.LuaMUEntityAct>(L, 1);
			// A Lua number is truncated toward zero when cast to int, so 2.7 becomes 2 and -1.5
			// becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// Unlike the other arguments, the value is not type-checked. Any Lua value is accepted
			// and converted to a C# object.
			object arg2 = ToLua.ToVarObject(L, 4);
			obj.SetStepParam(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetStepParam(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)ToLua.CheckObject<PelvaVio.LuaMUEntityAct>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			object o = obj.GetStepParam(arg0, arg1);
			// The stored object is pushed back as whatever Lua value matches its runtime type.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DistanceTowardsCamera(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check. A wrong object type fails at the cast, and a nil
			// receiver fails at the member access, and both cases land in the catch block.
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)o;
			float ret = obj.DistanceTowardsCamera;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Passing o lets the error helper report this nil-index message when the receiver was
			// nil, and report the caught exception otherwise.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DistanceTowardsCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LiftTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)o;
			float ret = obj.LiftTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LiftTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TargetPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)o;
			UnityEngine.Vector3 ret = obj.TargetPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DistanceTowardsCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)o;
			// A non-number value raises a Lua error. The double from Lua is narrowed to float, so
			// it may lose precision.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.DistanceTowardsCamera = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DistanceTowardsCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LiftTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.LiftTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LiftTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_TargetPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUEntityAct obj = (PelvaVio.LuaMUEntityAct)o;
			// The Lua value is read as a Vector3 and copied into the object's field.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.TargetPos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetPos on a nil value");
		}
	}
}
