/// <summary>
/// Binds PelvaVio.ObstacleConfig for Lua scripts. Each getter and setter takes the config object as
/// argument 1, and setters take the new value as argument 2.
/// </summary>
public class PelvaVio_ObstacleConfigWrap 
{
	/// <summary>
	/// Runs during binding setup for a Lua state. New fields or functions must be registered
	/// between BeginClass and EndClass so that they attach to the ObstacleConfig type.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The base type is object, so Lua sees only the members registered here and inherits no
		// members from another wrapped class.
		L.BeginClass(typeof(PelvaVio.ObstacleConfig), typeof(object), null);
		// CreateDefault is exposed next to New, so scripts can choose between an empty instance
		// and one built by the type's own static factory.
		L.RegFunction("CreateDefault", CreateDefault);
		// Scripts call the Lua name New, while the C# callback has a different name, so renaming
		// either side means updating this string.
		L.RegFunction("New", _CreatePelvaVio_ObstacleConfig);
		// Routes Lua's tostring(cfg) to the object's C# ToString.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter under one Lua key. Reading cfg.SN goes through
		// get_SN and cfg.SN = 5 goes through set_SN. The key string is what scripts use, whatever
		// the C# callback is named.
		L.RegVar("SN", get_SN, set_SN);
		L.RegVar("SceneSN", get_SceneSN, set_SceneSN);
		L.RegVar("Flag", get_Flag, set_Flag);
		L.RegVar("HideWhenOpen", get_HideWhenOpen, set_HideWhenOpen);
		L.RegVar("ResourceName", get_ResourceName, set_ResourceName);
		// The nine transform components are registered as separate float fields rather than
		// vectors, so scripts read and set each axis on its own.
		L.RegVar("PositionX", get_PositionX, set_PositionX);
		L.RegVar("PositionY", get_PositionY, set_PositionY);
		L.RegVar("PositionZ", get_PositionZ, set_PositionZ);
		L.RegVar("RotationX", get_RotationX, set_RotationX);
		L.RegVar("RotationY", get_RotationY, set_RotationY);
		L.RegVar("RotationZ", get_RotationZ, set_RotationZ);
		L.RegVar("ScaleX", get_ScaleX, set_ScaleX);
		L.RegVar("ScaleY", get_ScaleY, set_ScaleY);
		L.RegVar("ScaleZ", get_ScaleZ, set_ScaleZ);
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute marks the static method as a native callback, which AOT platforms such as
	/// IL2CPP need before Lua can call into it. Every Lua-callable method here carries it and
	/// returns the count of values it pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_ObstacleConfig(System.IntPtr L)
	{
		try
		{
			// At entry the callee's stack holds only its arguments, so lua_gettop is the number of
			// arguments Lua passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// Only the zero-argument form is supported. ObstacleConfig.New(1) lands in the else
			// branch and raises a Lua error that names this constructor.
			if (count == 0)
			{
				PelvaVio.ObstacleConfig obj = new PelvaVio.ObstacleConfig();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one result, the new object, is on the stack.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.ObstacleConfig.New");
			}
		}
		catch(System.Exception e)
		{
			// Any C# exception becomes a Lua error here, so it does not unwind through the native
			// Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateDefault(System.IntPtr L)
	{
		try
		{
			// Unlike New, which branches on the count, this rejects any argument count other than
			// zero, so ObstacleConfig.CreateDefault(x) errors.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The instance comes wholly from the type's own static factory. This wrapper adds no
			// defaults of its own.
			PelvaVio.ObstacleConfig o = PelvaVio.ObstacleConfig.CreateDefault();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SN(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. If ToObject
		// yields null, the property read below throws and the catch reports the nil-index message.
		object o = null;
		
		try
		{
			// Argument 1 is the receiver, because reading cfg.SN passes cfg as argument 1. If it
			// holds another C# type, the cast throws InvalidCastException, and the catch turns
			// that into a Lua error too.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			int ret = obj.SN;
			// SN is an int and is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// The message names the property, so a script that reads SN from nil gets a
			// recognizable error rather than a bare NullReferenceException.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SN on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SceneSN(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			// Uses the same receiver convention as get_SN. Across these getters, only the property
			// and the push call differ.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			int ret = obj.SceneSN;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SceneSN on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Flag(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// Flag is pushed as a plain int, so scripts receive the raw integer.
			int ret = obj.Flag;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Flag on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HideWhenOpen(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			bool ret = obj.HideWhenOpen;
			// A C# bool maps to a Lua boolean, so scripts can test it directly in an if.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HideWhenOpen on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ResourceName(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			string ret = obj.ResourceName;
			// The value reaches Lua as a Lua string, so later changes to the C# property don't
			// affect a value already returned.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceName on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PositionX(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float ret = obj.PositionX;
			// The float is widened to double for Lua. A stored 0.1f comes back as about
			// 0.100000001490116, so an exact equality test in Lua against 0.1 fails.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PositionX on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PositionY(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float ret = obj.PositionY;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PositionY on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PositionZ(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float ret = obj.PositionZ;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PositionZ on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RotationX(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// Rotation components take the same float path. Nothing here converts units, so values
			// reach Lua exactly as stored.
			float ret = obj.RotationX;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RotationX on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RotationY(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float ret = obj.RotationY;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RotationY on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RotationZ(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float ret = obj.RotationZ;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RotationZ on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScaleX(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// Scale is returned as stored, including zero or negative values.
			float ret = obj.ScaleX;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScaleX on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScaleY(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float ret = obj.ScaleY;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScaleY on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScaleZ(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float ret = obj.ScaleZ;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScaleZ on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SN(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// luaL_checknumber raises a Lua error if argument 2 is neither a number nor a numeric
			// string. The cast then truncates the double toward zero, so cfg.SN = 7.9 stores 7 and
			// -2.5 stores -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SN = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch(System.Exception e)
		{
			// Uses the same nil message as the getter, because assigning to a field of nil also
			// fails at the receiver.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SN on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SceneSN(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// SceneSN goes through the same truncating cast, so a fractional value silently loses
			// its fraction.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SceneSN = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SceneSN on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Flag(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// Numeric strings pass the check as well, so cfg.Flag = "12" stores 12.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Flag = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Flag on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HideWhenOpen(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// Uses the checked boolean reader rather than Lua truthiness, so the value has to be a
			// Lua boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.HideWhenOpen = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HideWhenOpen on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ResourceName(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// The string is validated before the assignment, so a failed check raises an error and
			// leaves the previous name in place.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ResourceName = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceName on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PositionX(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// The double from Lua is narrowed to float. A value of 0.1 is stored as the nearest
			// float, and a later read returns about 0.100000001490116.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.PositionX = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PositionX on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PositionY(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.PositionY = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PositionY on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PositionZ(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.PositionZ = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PositionZ on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RotationX(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// The same narrowing applies here. A number beyond float range becomes infinity when
			// it is cast.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RotationX = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RotationX on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RotationY(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RotationY = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RotationY on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RotationZ(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RotationZ = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RotationZ on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ScaleX(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			// Scale setters accept any number with no range check, including 0 and negative
			// values.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ScaleX = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScaleX on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ScaleY(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ScaleY = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScaleY on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ScaleZ(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ObstacleConfig obj = (PelvaVio.ObstacleConfig)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ScaleZ = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScaleZ on a nil value");
		}
	}
}
/// <summary>
/// Exposes the static ObstacleLua2CS operations to Lua as a library of plain functions. None of
/// them take a receiver, so scripts call them with a dot, as in ObstacleLua2CS.AddObstacle(cfg).
/// </summary>
public class PelvaVio_ObstacleLua2CSWrap 
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The name given here is the table through which scripts reach these functions. Functions
		// registered before EndStaticLibs become its members.
		L.BeginStaticLibs("ObstacleLua2CS");
		L.RegFunction("AddObstacle", AddObstacle);
		L.RegFunction("RemoveObstacle", RemoveObstacle);
		L.RegFunction("RemoveAllObstacles", RemoveAllObstacles);
		L.RegFunction("ChangePlayerFlag", ChangePlayerFlag);
		L.EndStaticLibs();
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddObstacle(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is allowed, so AddObstacle() or AddObstacle(a, b) errors before
			// anything is forwarded.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject checks that argument 1 is an ObstacleConfig, so passing a table or a
			// number errors here. A config made with New or CreateDefault and filled through the
			// setters above is what this expects.
			PelvaVio.ObstacleConfig arg0 = (PelvaVio.ObstacleConfig)LuaInterface.ToLua.CheckObject<PelvaVio.ObstacleConfig>(L, 1);
			PelvaVio.ObstacleLua2CS.AddObstacle(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveObstacle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The argument is truncated to int like the setters above, so RemoveObstacle(3.7)
			// passes 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.ObstacleLua2CS.RemoveObstacle(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAllObstacles(System.IntPtr L)
	{
		try
		{
			// Takes no arguments. RemoveAllObstacles(x) raises an error instead of ignoring the
			// extra value.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PelvaVio.ObstacleLua2CS.RemoveAllObstacles();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangePlayerFlag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Argument 1 must be a LuaMUActorEntity. The wrapper only validates it and forwards
			// it.
			PelvaVio.LuaMUActorEntity arg0 = (PelvaVio.LuaMUActorEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			PelvaVio.ObstacleLua2CS.ChangePlayerFlag(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			// Each library function returns no results and sends any exception back as a Lua
			// error. No receiver or property message is passed, since these functions have no
			// receiver.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
