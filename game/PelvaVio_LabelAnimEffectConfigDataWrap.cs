/*
 * Exposes PelvaVio.LabelAnimEffectConfigData to Lua through the tolua binding, mapping each Lua
 * name to one static callback in this class. Register must run while a LuaState is building its
 * class tables. Lua scripts can make an instance with New or the static Create, fill it in one
 * call with SetData and SetCurve, or read and write the eight fields one at a time through the
 * property getters and setters. Every callback reads its arguments from the calling state's stack,
 * returns how many values it pushed back, and turns any .NET exception into a Lua error instead of
 * letting it unwind through the native call.
 */
using System;
using LuaInterface;

public class PelvaVio_LabelAnimEffectConfigDataWrap
{
	/// <summary>
	/// BeginClass and EndClass must bracket the registrations. The string names registered here are
	/// the ones Lua code uses, so renaming a string changes the script-side API while the C#
	/// callback names stay the same.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.LabelAnimEffectConfigData), typeof(System.Object), null);
		L.RegFunction("SetData", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.SetData));
		L.RegFunction("SetCurve", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.SetCurve));
		L.RegFunction("Create", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.Create));
		L.RegFunction("New", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap._CreatePelvaVio_LabelAnimEffectConfigData));
		// __tostring lets Lua's tostring and print show the wrapped object, using a shared ToLua
		// helper rather than a type-specific one.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter. A Lua read or assignment such as cfg.fDelay =
		// 0.5 routes to set_fDelay, with the object at stack index 1 and the value at index 2.
		L.RegVar("nType", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.get_nType), new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.set_nType));
		L.RegVar("fFromX", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.get_fFromX), new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.set_fFromX));
		L.RegVar("fFromY", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.get_fFromY), new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.set_fFromY));
		L.RegVar("fToX", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.get_fToX), new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.set_fToX));
		L.RegVar("fToY", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.get_fToY), new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.set_fToY));
		L.RegVar("fDuration", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.get_fDuration), new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.set_fDuration));
		L.RegVar("fDelay", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.get_fDelay), new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.set_fDelay));
		L.RegVar("strCurve", new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.get_strCurve), new LuaCSFunction(PelvaVio_LabelAnimEffectConfigDataWrap.set_strCurve));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks the method as a callback that native Lua code can
	/// invoke, and every Lua entry point below carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_LabelAnimEffectConfigData(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. Only a bare New() is accepted; any argument,
			// even nil, makes the count nonzero and raises the Lua error below.
			int count = LuaDLL.lua_gettop(L);
			bool noArgs = count == 0;
			if (noArgs)
			{
				PelvaVio.LabelAnimEffectConfigData obj = new PelvaVio.LabelAnimEffectConfigData();
				// PushObject wraps the new instance as userdata, so later method calls pass it
				// back at stack index 1.
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LabelAnimEffectConfigData.New");
		}
		catch (Exception e)
		{
			// Returning from the catch with the helper's result keeps the .NET exception from
			// unwinding through the native Lua caller.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetData(IntPtr L)
	{
		int result;
		try
		{
			// Exactly eight stack slots are required: the instance at slot 1 and seven numbers.
			// Calling with Lua's colon syntax supplies the instance automatically.
			ToLua.CheckArgsCount(L, 8);
			// CheckObject raises an error if slot 1 is not this type. The property accessors below
			// use ToObject instead.
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)ToLua.CheckObject<PelvaVio.LabelAnimEffectConfigData>(L, 1);
			// luaL_checknumber returns a double, so the int cast truncates toward zero: 2.9
			// becomes 2 and -1.5 becomes -1. The float casts that follow narrow to single
			// precision.
			int nType = (int)LuaDLL.luaL_checknumber(L, 2);
			float fFromX = (float)LuaDLL.luaL_checknumber(L, 3);
			float fFromY = (float)LuaDLL.luaL_checknumber(L, 4);
			float fToX = (float)LuaDLL.luaL_checknumber(L, 5);
			float fToY = (float)LuaDLL.luaL_checknumber(L, 6);
			float fDuration = (float)LuaDLL.luaL_checknumber(L, 7);
			float fDelay = (float)LuaDLL.luaL_checknumber(L, 8);
			labelAnimEffectConfigData.SetData(nType, fFromX, fFromY, fToX, fToY, fDuration, fDelay);
			// Zero results, so the Lua call returns nothing; the effect lands on the wrapped
			// object.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCurve(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)ToLua.CheckObject<PelvaVio.LabelAnimEffectConfigData>(L, 1);
			// The curve text is forwarded as is; interpreting it is left to SetCurve on the data
			// class.
			string strCurve = ToLua.CheckString(L, 2);
			labelAnimEffectConfigData.SetCurve(strCurve);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		int result;
		try
		{
			// Unlike New, which always runs the parameterless constructor, this forwards to the
			// static Create factory and pushes whatever that returns.
			ToLua.CheckArgsCount(L, 0);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = PelvaVio.LabelAnimEffectConfigData.Create();
			ToLua.PushObject(L, labelAnimEffectConfigData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// ToObject is used rather than CheckObject, so a nil receiver yields null. Reading the
			// field then throws NullReferenceException, which the catch turns into a Lua error
			// with the nil-index text. A receiver of the wrong type fails the cast and also lands
			// in the catch.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			int nType = labelAnimEffectConfigData.nType;
			// nType is pushed as a Lua integer, while the float fields below are pushed as numbers
			// widened to double.
			LuaDLL.lua_pushinteger(L, nType);
			result = 1;
		}
		catch (Exception e)
		{
			// obj is handed to the exception helper together with the nil-index message, and it is
			// still null when the receiver was nil.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index nType on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fFromX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fFromX = labelAnimEffectConfigData.fFromX;
			LuaDLL.lua_pushnumber(L, fFromX);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fFromX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fFromY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fFromY = labelAnimEffectConfigData.fFromY;
			LuaDLL.lua_pushnumber(L, fFromY);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fFromY on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fToX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fToX = labelAnimEffectConfigData.fToX;
			LuaDLL.lua_pushnumber(L, fToX);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fToX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fToY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fToY = labelAnimEffectConfigData.fToY;
			LuaDLL.lua_pushnumber(L, fToY);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fToY on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fDuration(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fDuration = labelAnimEffectConfigData.fDuration;
			LuaDLL.lua_pushnumber(L, fDuration);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fDuration on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fDelay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fDelay = labelAnimEffectConfigData.fDelay;
			LuaDLL.lua_pushnumber(L, fDelay);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fDelay on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strCurve(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Follows the same pattern as get_nType. strCurve is the only string field and is
			// pushed with lua_pushstring.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			string strCurve = labelAnimEffectConfigData.strCurve;
			LuaDLL.lua_pushstring(L, strCurve);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index strCurve on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			// The receiver is fetched and cast before the value is checked. The number from slot 2
			// is truncated toward zero, as in SetData.
			int nType = (int)LuaDLL.luaL_checknumber(L, 2);
			labelAnimEffectConfigData.nType = nType;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index nType on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fFromX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fFromX = (float)LuaDLL.luaL_checknumber(L, 2);
			labelAnimEffectConfigData.fFromX = fFromX;
			// Setters push no results, since a Lua assignment has no value to receive.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fFromX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fFromY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fFromY = (float)LuaDLL.luaL_checknumber(L, 2);
			labelAnimEffectConfigData.fFromY = fFromY;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fFromY on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fToX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fToX = (float)LuaDLL.luaL_checknumber(L, 2);
			labelAnimEffectConfigData.fToX = fToX;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fToX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fToY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fToY = (float)LuaDLL.luaL_checknumber(L, 2);
			labelAnimEffectConfigData.fToY = fToY;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fToY on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fDuration(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fDuration = (float)LuaDLL.luaL_checknumber(L, 2);
			labelAnimEffectConfigData.fDuration = fDuration;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fDuration on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fDelay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			float fDelay = (float)LuaDLL.luaL_checknumber(L, 2);
			labelAnimEffectConfigData.fDelay = fDelay;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fDelay on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_strCurve(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LabelAnimEffectConfigData labelAnimEffectConfigData = (PelvaVio.LabelAnimEffectConfigData)obj;
			// Like SetCurve, this reads the string with CheckString, but it writes the field
			// directly instead of calling SetCurve.
			string strCurve = ToLua.CheckString(L, 2);
			labelAnimEffectConfigData.strCurve = strCurve;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index strCurve on a nil value");
		}
		return result;
	}
}
