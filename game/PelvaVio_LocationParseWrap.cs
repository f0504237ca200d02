/// <summary>
/// Binds PelvaVio.LocationParse to Lua: the script side gets New, StartGPS, GetLocation,
/// GetDetailLocation and a tostring.
/// </summary>
public class PelvaVio_LocationParseWrap
{
	/// <summary>
	/// Every RegFunction call adds a method to the class table opened by BeginClass and closed by
	/// EndClass, so all of them have to stay between those two calls.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// LocationParse is registered with object as its base type.
		L.BeginClass(typeof(PelvaVio.LocationParse), typeof(object), null);
		L.RegFunction("GetLocation", (LuaInterface.LuaCSFunction)GetLocation);
		L.RegFunction("StartGPS", (LuaInterface.LuaCSFunction)StartGPS);
		L.RegFunction("GetDetailLocation", (LuaInterface.LuaCSFunction)GetDetailLocation);
		L.RegFunction("New", (LuaInterface.LuaCSFunction)_CreatePelvaVio_LocationParse);
		L.RegFunction("__tostring", (LuaInterface.LuaCSFunction)LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Each callback returns how many values it left on the Lua stack, following the Lua C function
	/// convention.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_LocationParse(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments the script passed. New accepts none, so
			// New() builds an object and New(x) raises a Lua error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.LocationParse obj = new PelvaVio.LocationParse();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LocationParse.New");
			}
		}
		catch (System.Exception e)
		{
			// The C# exception is turned into a Lua error here, so it does not cross the native
			// boundary.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLocation(System.IntPtr L)
	{
		try
		{
			// Argument 1 is the receiver, so scripts call it with colon syntax, as in
			// loc:GetLocation(). A wrong count or a value that is not a LocationParse raises a Lua
			// error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LocationParse obj = (PelvaVio.LocationParse)LuaInterface.ToLua.CheckObject<PelvaVio.LocationParse>(L, 1);
			string o = obj.GetLocation();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			// One string was pushed, so one result is reported to Lua.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StartGPS(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LocationParse obj = (PelvaVio.LocationParse)LuaInterface.ToLua.CheckObject<PelvaVio.LocationParse>(L, 1);
			obj.StartGPS();
			// StartGPS gives nothing back, so the script receives zero results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDetailLocation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LocationParse obj = (PelvaVio.LocationParse)LuaInterface.ToLua.CheckObject<PelvaVio.LocationParse>(L, 1);
			// This works like GetLocation, but it pushes the string returned by GetDetailLocation.
			string o = obj.GetDetailLocation();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
