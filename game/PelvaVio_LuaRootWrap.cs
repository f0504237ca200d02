/// <summary>
/// Exposes the static members of PelvaVio.LuaRoot to Lua scripts through the ToLua binding layer.
/// Register must run while the Lua state is being set up. It opens a class table for LuaRoot,
/// attaches each callback below under a Lua-visible name, and closes the table with EndClass. Each
/// callback reads its arguments from the Lua stack, forwards them to the matching LuaRoot static,
/// pushes any result, and returns the count of values it left for Lua. Exceptions inside a callback
/// are caught and turned into Lua errors rather than unwinding into native code.
/// </summary>
public class PelvaVio_LuaRootWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because that
	/// pair decides which class table the names land in. A Lua name can differ from the C# callback
	/// it maps to, as the New entry shows.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// LuaRoot is registered with object as its base type, so Lua sees no other C# base class
		// for it.
		L.BeginClass(typeof(PelvaVio.LuaRoot), typeof(object), null);
		L.RegFunction("Start", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.Start));
		L.RegFunction("ShowFPS", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.ShowFPS));
		L.RegFunction("AutoProfileLua", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.AutoProfileLua));
		L.RegFunction("InitWeather", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.InitWeather));
		L.RegFunction("DoChangeWeather", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.DoChangeWeather));
		L.RegFunction("FixFog", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.FixFog));
		L.RegFunction("AutoQualityStart", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.AutoQualityStart));
		L.RegFunction("AutoQualityStop", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.AutoQualityStop));
		L.RegFunction("AutoQualityPause", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.AutoQualityPause));
		L.RegFunction("AutoQualityRestart", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.AutoQualityRestart));
		L.RegFunction("SetAutoQualityParam", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.SetAutoQualityParam));
		// Lua scripts create instances through New, which maps to _CreatePelvaVio_LuaRoot.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap._CreatePelvaVio_LuaRoot));
		// __tostring lets Lua's tostring on a LuaRoot value use ToLua's shared conversion instead
		// of a callback in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// With both a getter and a setter supplied, LuaModDebug can be read and assigned from Lua.
		L.RegVar("LuaModDebug", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_LuaModDebug),new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.set_LuaModDebug));
		// From here on, entries that pass null as the setter are read-only from Lua, because no
		// callback exists to forward an assignment.
		L.RegVar("ResMgr", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_ResMgr), null);
		L.RegVar("RealTime", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_RealTime), null);
		L.RegVar("RealTime_SinceStartup", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_RealTime_SinceStartup), null);
		L.RegVar("RealTime_RealTime", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_RealTime_RealTime), null);
		L.RegVar("RealTime_DeltaTime", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_RealTime_DeltaTime), null);
		// These two bind-point entries pass null as the getter, so Lua can assign them but cannot
		// read them back through this binding.
		L.RegVar("SetWeaponBindPoint", null, new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.set_SetWeaponBindPoint));
		L.RegVar("SetLeftWeaponBindPoint", null, new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.set_SetLeftWeaponBindPoint));
		L.RegVar("Scene", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_Scene), null);
		L.RegVar("MUCamera", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_MUCamera), null);
		L.RegVar("MUAudioMgr", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_MUAudioMgr), null);
		L.RegVar("MUQualityMgr", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_MUQualityMgr), null);
		L.RegVar("IsEditor", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_IsEditor), null);
		L.RegVar("IsRunning", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_IsRunning), null);
		// Like LuaModDebug, this entry has both callbacks, so it is readable and writable from
		// Lua.
		L.RegVar("TEMP_TEST_PRINT_RESNAME", new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.get_TEMP_TEST_PRINT_RESNAME),new LuaInterface.LuaCSFunction(PelvaVio_LuaRootWrap.set_TEMP_TEST_PRINT_RESNAME));
		L.EndClass();
	}
	
	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native code, which ahead-of-time
	/// compiled builds need for every function handed to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_LuaRoot(System.IntPtr L)
	{
		int result;
		try
		{
			// The constructor accepts no arguments. LuaRoot.New() has a stack top of 0 and
			// succeeds, while LuaRoot.New(x) has a top of 1 and reaches the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.LuaRoot o = new PelvaVio.LuaRoot();
				// The new instance is pushed onto the Lua stack, and returning 1 tells Lua that
				// one value was produced.
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaRoot.New");
			}
		}
		catch (System.Exception e)
		{
			// Any C# exception, including one raised by the constructor, is converted into a Lua
			// error here, and its return value goes straight back to Lua.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Start(System.IntPtr L)
	{
		int result;
		try
		{
			// Start chooses a branch by argument count, not by argument types, to stand in for C#
			// optional parameters. One argument leaves onReady null and the editor flag false, two
			// supply onReady, and three also supply the flag. A call with zero or with four or
			// more arguments falls to the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// Argument 1 is checked against GameObject before the cast, so a value of another
				// type ends in the catch block or a Lua error instead of an invalid cast.
				UnityEngine.GameObject context = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				PelvaVio.LuaRoot.Start(context, null, false);
				// Start gives nothing back to Lua, so every successful branch returns 0.
				result = 0;
			}
			else if (count == 2)
			{
				UnityEngine.GameObject context = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				// The value at position 2 is converted into a System.Action, so when LuaRoot
				// invokes onReady, control passes back into Lua.
				System.Action onReady = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
				PelvaVio.LuaRoot.Start(context, onReady, false);
				result = 0;
			}
			else if (count == 3)
			{
				UnityEngine.GameObject context = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				System.Action onReady = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
				// The third argument must be a Lua boolean, which is passed on as bEditor.
				bool bEditor = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				PelvaVio.LuaRoot.Start(context, onReady, bEditor);
				result = 0;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaRoot.Start");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowFPS(System.IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount demands exactly one argument, so both ShowFPS() and ShowFPS(30, 1)
			// fail before any number is read.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Lua numbers arrive as double, and the int cast drops the fraction toward zero, so
			// 59.9 becomes 59 and -0.5 becomes 0.
			int targetframe = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaRoot.ShowFPS(targetframe);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AutoProfileLua(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The generic CheckObject verifies that argument 1 is a LuaMUActorEntity before it
			// reaches AutoProfileLua.
			PelvaVio.LuaMUActorEntity heroActor = (PelvaVio.LuaMUActorEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			PelvaVio.LuaRoot.AutoProfileLua(heroActor);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitWeather(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The string is passed to InitWeather as it arrives, with no further checks made in
			// this callback.
			string filename = LuaInterface.ToLua.CheckString(L, 1);
			PelvaVio.LuaRoot.InitWeather(filename);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DoChangeWeather(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly three arguments are required, in a fixed order: a name string, then two
			// numbers.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string filename = LuaInterface.ToLua.CheckString(L, 1);
			// Both numbers are narrowed from double to float, which can round values that have
			// many significant digits.
			float fadetime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float length = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			PelvaVio.LuaRoot.DoChangeWeather(filename, fadetime, length);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FixFog(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// As in DoChangeWeather, the number is narrowed from double to float before FixFog
			// receives it.
			float fValue = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaRoot.FixFog(fValue);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AutoQualityStart(System.IntPtr L)
	{
		int result;
		try
		{
			// The auto-quality controls take no arguments, so AutoQualityStart(1) fails in
			// CheckArgsCount before LuaRoot is called.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaRoot.AutoQualityStart();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AutoQualityStop(System.IntPtr L)
	{
		int result;
		try
		{
			// The same zero-argument rule as AutoQualityStart applies here.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaRoot.AutoQualityStop();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AutoQualityPause(System.IntPtr L)
	{
		int result;
		try
		{
			// The same zero-argument rule as AutoQualityStart applies here.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaRoot.AutoQualityPause();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AutoQualityRestart(System.IntPtr L)
	{
		int result;
		try
		{
			// The same zero-argument rule as AutoQualityStart applies here.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaRoot.AutoQualityRestart();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAutoQualityParam(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly two arguments are required, and position decides their meaning: fps first,
			// then times.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both values are truncated toward zero the same way as in ShowFPS, so
			// SetAutoQualityParam(30.5, 3.9) forwards 30 and 3.
			int fps = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int times = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			PelvaVio.LuaRoot.SetAutoQualityParam(fps, times);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LuaModDebug(System.IntPtr L)
	{
		int result;
		try
		{
			// Getters need no argument checks. They push one value and return 1.
			LuaInterface.LuaDLL.lua_pushstring(L, PelvaVio.LuaRoot.LuaModDebug);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ResMgr(System.IntPtr L)
	{
		int result;
		try
		{
			// PushObject wraps the C# reference as a Lua object, so Lua gets a handle to the
			// manager rather than a copy of its data.
			LuaInterface.ToLua.PushObject(L, PelvaVio.LuaRoot.ResMgr);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RealTime(System.IntPtr L)
	{
		int result;
		try
		{
			// RealTime is pushed as an object, whereas the three RealTime_ entries below push
			// plain Lua numbers.
			LuaInterface.ToLua.PushObject(L, PelvaVio.LuaRoot.RealTime);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RealTime_SinceStartup(System.IntPtr L)
	{
		int result;
		try
		{
			// The value is pushed as a Lua number, so Lua receives an ordinary numeric value.
			LuaInterface.LuaDLL.lua_pushnumber(L, PelvaVio.LuaRoot.RealTime_SinceStartup);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RealTime_RealTime(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushnumber(L, PelvaVio.LuaRoot.RealTime_RealTime);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RealTime_DeltaTime(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushnumber(L, PelvaVio.LuaRoot.RealTime_DeltaTime);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Scene(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushObject(L, PelvaVio.LuaRoot.Scene);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MUCamera(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushObject(L, PelvaVio.LuaRoot.MUCamera);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MUAudioMgr(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushObject(L, PelvaVio.LuaRoot.MUAudioMgr);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MUQualityMgr(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushObject(L, PelvaVio.LuaRoot.MUQualityMgr);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsEditor(System.IntPtr L)
	{
		int result;
		try
		{
			// The flag is pushed as a Lua boolean, so Lua sees true or false rather than a wrapped
			// object.
			LuaInterface.LuaDLL.lua_pushboolean(L, PelvaVio.LuaRoot.IsEditor);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsRunning(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, PelvaVio.LuaRoot.IsRunning);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_TEMP_TEST_PRINT_RESNAME(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, PelvaVio.LuaRoot.TEMP_TEST_PRINT_RESNAME);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LuaModDebug(System.IntPtr L)
	{
		int result;
		try
		{
			// Setters read the assigned value from position 2 and do not read position 1. They
			// push nothing and return 0.
			string luaModDebug = LuaInterface.ToLua.CheckString(L, 2);
			PelvaVio.LuaRoot.LuaModDebug = luaModDebug;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SetWeaponBindPoint(System.IntPtr L)
	{
		int result;
		try
		{
			// The same position-2 read applies here. Because this entry has no getter, the
			// assignment is the only access Lua has.
			string setWeaponBindPoint = LuaInterface.ToLua.CheckString(L, 2);
			PelvaVio.LuaRoot.SetWeaponBindPoint = setWeaponBindPoint;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SetLeftWeaponBindPoint(System.IntPtr L)
	{
		int result;
		try
		{
			// Like SetWeaponBindPoint, this is write-only from Lua, and the value is read from
			// position 2.
			string setLeftWeaponBindPoint = LuaInterface.ToLua.CheckString(L, 2);
			PelvaVio.LuaRoot.SetLeftWeaponBindPoint = setLeftWeaponBindPoint;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_TEMP_TEST_PRINT_RESNAME(System.IntPtr L)
	{
		int result;
		try
		{
			// The value is read from position 2 and stored directly in the LuaRoot static, which
			// its getter then returns.
			string resName = LuaInterface.ToLua.CheckString(L, 2);
			PelvaVio.LuaRoot.TEMP_TEST_PRINT_RESNAME = resName;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
