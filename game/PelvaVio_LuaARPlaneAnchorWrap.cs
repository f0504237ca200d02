/// <summary>
/// Exposes PelvaVio.LuaARPlaneAnchor to Lua through ToLua. Register declares the class with a
/// constructor named New, a __tostring hook and three read-write fields, each backed by one of the
/// static callbacks below. Each callback reads its arguments from the Lua stack, touches the C#
/// anchor, and returns the number of values it pushed: 1 for New and the getters, 0 for the
/// setters. Any exception is handed to toluaL_exception, and its return value becomes the
/// callback's result.
/// </summary>
public class PelvaVio_LuaARPlaneAnchorWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every registration between BeginClass and EndClass attaches to this type, so EndClass
		// must stay last.
		L.BeginClass(typeof(PelvaVio.LuaARPlaneAnchor), typeof(object), null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(PelvaVio_LuaARPlaneAnchorWrap._CreatePelvaVio_LuaARPlaneAnchor));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so reading anchor.identify in Lua calls
		// get_identify and assigning it calls set_identify.
		L.RegVar("identify", new LuaInterface.LuaCSFunction(PelvaVio_LuaARPlaneAnchorWrap.get_identify), new LuaInterface.LuaCSFunction(PelvaVio_LuaARPlaneAnchorWrap.set_identify));
		L.RegVar("position", new LuaInterface.LuaCSFunction(PelvaVio_LuaARPlaneAnchorWrap.get_position), new LuaInterface.LuaCSFunction(PelvaVio_LuaARPlaneAnchorWrap.set_position));
		L.RegVar("center", new LuaInterface.LuaCSFunction(PelvaVio_LuaARPlaneAnchorWrap.get_center), new LuaInterface.LuaCSFunction(PelvaVio_LuaARPlaneAnchorWrap.set_center));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code can invoke.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_LuaARPlaneAnchor(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the argument count, so New("a", v1, v2) passes exactly when three
			// values are on the stack; any other count goes to luaL_throw.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				// CheckString requires a string at index 1, while ToVector3 converts the values at
				// indexes 2 and 3 to the two vectors.
				string identify = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Vector3 position = LuaInterface.ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 center = LuaInterface.ToLua.ToVector3(L, 3);
				PelvaVio.LuaARPlaneAnchor obj = new PelvaVio.LuaARPlaneAnchor(identify, position, center);
				// Pushing the new object and returning 1 hands exactly one value back to Lua.
				LuaInterface.ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaARPlaneAnchor.New");
			}
		}
		catch (System.Exception e)
		{
			// This catches failures from argument conversion or the constructor; no receiver
			// exists yet, so null is passed for both the object and the message.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_identify(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it along with the nil-value
		// message.
		object obj = null;
		int result;
		try
		{
			// Index 1 is the receiver; if it is nil, reading the field through a null reference
			// throws, and the catch reports it.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaARPlaneAnchor luaARPlaneAnchor = (PelvaVio.LuaARPlaneAnchor)obj;
			string identify = luaARPlaneAnchor.identify;
			// The string is pushed as the single return value.
			LuaInterface.LuaDLL.lua_pushstring(L, identify);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index identify on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_position(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaARPlaneAnchor luaARPlaneAnchor = (PelvaVio.LuaARPlaneAnchor)obj;
			UnityEngine.Vector3 position = luaARPlaneAnchor.position;
			// The Vector3 is pushed as a value, so changing it in Lua does not affect the anchor's
			// stored field.
			LuaInterface.ToLua.Push(L, position);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index position on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_center(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaARPlaneAnchor luaARPlaneAnchor = (PelvaVio.LuaARPlaneAnchor)obj;
			UnityEngine.Vector3 center = luaARPlaneAnchor.center;
			LuaInterface.ToLua.Push(L, center);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index center on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_identify(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaARPlaneAnchor luaARPlaneAnchor = (PelvaVio.LuaARPlaneAnchor)obj;
			// The new value is at index 2; nothing is pushed, so the setter returns 0.
			string identify = LuaInterface.ToLua.CheckString(L, 2);
			luaARPlaneAnchor.identify = identify;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index identify on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_position(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaARPlaneAnchor luaARPlaneAnchor = (PelvaVio.LuaARPlaneAnchor)obj;
			// ToVector3 reads the assigned value at index 2.
			UnityEngine.Vector3 position = LuaInterface.ToLua.ToVector3(L, 2);
			luaARPlaneAnchor.position = position;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index position on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_center(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaARPlaneAnchor luaARPlaneAnchor = (PelvaVio.LuaARPlaneAnchor)obj;
			// The assignment comes after the conversion, so the center is left unchanged if the
			// conversion throws.
			UnityEngine.Vector3 center = LuaInterface.ToLua.ToVector3(L, 2);
			luaARPlaneAnchor.center = center;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index center on a nil value");
		}
		return result;
	}
}
