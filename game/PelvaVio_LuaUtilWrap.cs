/// <summary>
/// Binds the static members of PelvaVio.LuaUtil into the Lua state so that scripts can call them as
/// LuaUtil.Name(...). Each binding checks its own arguments, calls through, and returns the count
/// of values it pushed onto the Lua stack.
/// </summary>
public class PelvaVio_LuaUtilWrap
{
	/// <summary>
	/// Runs once per Lua state to publish the bindings. Every RegFunction and RegVar call must sit
	/// between BeginClass and EndClass, so new bindings go between them. The string given to each
	/// registration is the name Lua scripts call. Changing a string breaks existing scripts;
	/// renaming a C# wrapper method only requires updating its line here.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The Lua-side class is declared with object as its base type, so it inherits no members
		// from another wrapped class.
		L.BeginClass(typeof(PelvaVio.LuaUtil), typeof(object), null);
		// Each registration wraps a static wrapper method in a LuaCSFunction delegate. The Lua
		// names match the LuaUtil member names one to one, except New and __tostring further down.
		L.RegFunction("AddTask", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.AddTask));
		L.RegFunction("CreateTimer", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.CreateTimer));
		L.RegFunction("IsTimerValid", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.IsTimerValid));
		L.RegFunction("ReleaseTimer", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.ReleaseTimer));
		L.RegFunction("CreateWinAniPlayer", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.CreateWinAniPlayer));
		L.RegFunction("InstObj", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.InstObj));
		L.RegFunction("InstObjWithName", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.InstObjWithName));
		L.RegFunction("DesObj", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.DesObj));
		L.RegFunction("ThrowException", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.ThrowException));
		L.RegFunction("PrepareUIPrefab", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.PrepareUIPrefab));
		L.RegFunction("ReleaseUIPrefab", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.ReleaseUIPrefab));
		L.RegFunction("LoadAllAssetForCharacter", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.LoadAllAssetForCharacter));
		L.RegFunction("GetGameObjectByPath", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.GetGameObjectByPath));
		L.RegFunction("GetGameObjectPosition", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.GetGameObjectPosition));
		L.RegFunction("SetUICameraActive", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.SetUICameraActive));
		L.RegFunction("PreLoadHeroAsset", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.PreLoadHeroAsset));
		L.RegFunction("GetTriggerNameHash", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.GetTriggerNameHash));
		L.RegFunction("SetLayer", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.SetLayer));
		L.RegFunction("GetParentCanvas", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.GetParentCanvas));
		L.RegFunction("Random", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.Random));
		L.RegFunction("Log", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.Log));
		L.RegFunction("BeginSample", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.BeginSample));
		L.RegFunction("EndSample", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.EndSample));
		L.RegFunction("StartCPUWatch", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.StartCPUWatch));
		L.RegFunction("StopCPUWatch", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.StopCPUWatch));
		L.RegFunction("InitStepSoundTable_SetRowCnt", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.InitStepSoundTable_SetRowCnt));
		L.RegFunction("InitStepSoundTable_SetData", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.InitStepSoundTable_SetData));
		L.RegFunction("GetSystemSetting", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.GetSystemSetting));
		L.RegFunction("CheckExists", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.CheckExists));
		L.RegFunction("ReadTextFromFile", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.ReadTextFromFile));
		L.RegFunction("WriteTextToFile", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.WriteTextToFile));
		L.RegFunction("SetOrientation", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.SetOrientation));
		L.RegFunction("GetOrientation", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.GetOrientation));
		L.RegFunction("SetObjWorldPos", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.SetObjWorldPos));
		L.RegFunction("GetObjWorldPos", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.GetObjWorldPos));
		L.RegFunction("SetObjLocalPos", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.SetObjLocalPos));
		L.RegFunction("GetObjLocalPos", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.GetObjLocalPos));
		L.RegFunction("PlayCG", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.PlayCG));
		L.RegFunction("SetCGFadeImgColor", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.SetCGFadeImgColor));
		// New is bound to the constructor wrapper rather than a same-named method. __tostring
		// sends Lua's tostring on a pushed LuaUtil instance through ToLua's generic formatter.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap._CreatePelvaVio_LuaUtil));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Both properties get a getter and a null setter, so scripts can read LuaUtil.ScreenWidth
		// and LuaUtil.ScreenHeight but cannot assign to them.
		L.RegVar("ScreenWidth", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.get_ScreenWidth), null);
		L.RegVar("ScreenHeight", new LuaInterface.LuaCSFunction(PelvaVio_LuaUtilWrap.get_ScreenHeight), null);
		L.EndClass();
	}

	/// <summary>
	/// The callback attribute lets native Lua code call this static method on ahead-of-time
	/// compiled platforms. Every wrapper in the class carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_LuaUtil(System.IntPtr L)
	{
		try
		{
			// On entry the stack holds only this call's arguments, so lua_gettop returns how many
			// the script passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the form with no arguments is supported. LuaUtil.New() pushes one new instance
			// and returns 1; LuaUtil.New(x) takes the else branch.
			if (count == 0)
			{
				PelvaVio.LuaUtil obj = new PelvaVio.LuaUtil();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error that names this constructor. Its return value is
				// passed back only so the method keeps its int signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaUtil.New");
			}
		}
		catch (System.Exception e)
		{
			// Any managed exception becomes a Lua error here instead of escaping through the
			// native call boundary. Every wrapper below ends with this same catch.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddTask(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount requires exactly one argument. Calling with none or with extras is
			// reported as a Lua error before any delegate is built.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckDelegate turns the Lua function in slot 1 into a System.Action that calls back
			// into Lua when it is invoked.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 1);
			PelvaVio.LuaUtil.AddTask(arg0);
			// Returning 0 tells Lua that nothing was pushed, so the script call yields no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateTimer(System.IntPtr L)
	{
		try
		{
			// All four arguments are required and no shorter form exists, so a script must always
			// pass both boolean flags.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 1);
			// luaL_checknumber yields a double, which is narrowed to float here. For example, 0.1
			// reaches CreateTimer as the nearest float, not the exact double.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// luaL_checkboolean raises a Lua error unless the slot holds a boolean, so nil or 0
			// for a flag fails instead of being read as false.
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			// The int returned here is what scripts keep and later pass to IsTimerValid and
			// ReleaseTimer. Both of those read it back from slot 1 with the same int conversion.
			int o = PelvaVio.LuaUtil.CreateTimer(arg0, arg1, arg2, arg3);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsTimerValid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The handle is read as a double and cast to int, which truncates toward zero: 5 stays
			// 5, but 5.9 becomes 5. Integer handles from CreateTimer therefore come back as the
			// same int.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			bool o = PelvaVio.LuaUtil.IsTimerValid(arg0);
			// One boolean is pushed, so the script receives true or false as a single return
			// value.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReleaseTimer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// This uses the same truncating int conversion as IsTimerValid, so a handle taken from
			// CreateTimer arrives as the same int. Nothing is returned to Lua.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaUtil.ReleaseTimer(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateWinAniPlayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Passing an explicit Type makes CheckObject raise a Lua error when slot 1 holds a
			// userdata of another type. The cast only restates that type for C#.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			PelvaVio.UIAniPlayerLuaWrapper o = PelvaVio.LuaUtil.CreateWinAniPlayer(arg0);
			// PushObject pushes the result as a userdata typed by its runtime class, because the
			// returned wrapper is not pushed through the sealed path used for GameObject.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InstObj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			// GameObject is a sealed type, so PushSealed can pick the Lua metatable from the
			// static type without inspecting the runtime class.
			UnityEngine.GameObject o = PelvaVio.LuaUtil.InstObj(arg0, arg1);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InstObjWithName(System.IntPtr L)
	{
		try
		{
			// Three arguments are expected, in order: two GameObjects, then the name string in
			// slot 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.GameObject o = PelvaVio.LuaUtil.InstObjWithName(arg0, arg1, arg2);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int DesObj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The generic CheckObject<UnityEngine.Object> accepts any UnityEngine.Object subtype,
			// so scripts can pass components and assets as well as GameObjects.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject<UnityEngine.Object>(L, 1);
			PelvaVio.LuaUtil.DesObj(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ThrowException(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// If LuaUtil.ThrowException throws, the catch below turns the exception into a Lua
			// error carrying its message. A script can then trap it with pcall.
			PelvaVio.LuaUtil.ThrowException(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PrepareUIPrefab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			PelvaVio.LuaUtil.PrepareUIPrefab(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReleaseUIPrefab(System.IntPtr L)
	{
		try
		{
			// The string comes first and the GameObject second, the reverse of InstObjWithName's
			// name-last layout. Swapping them in a script fails the type checks.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			PelvaVio.LuaUtil.ReleaseUIPrefab(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAllAssetForCharacter(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The single string argument is passed through unchanged. Nothing is pushed back, so
			// any failure reaches Lua only as a raised error.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			PelvaVio.LuaUtil.LoadAllAssetForCharacter(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetGameObjectByPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Whatever the lookup returns is pushed as one value, so the script always receives
			// exactly one result from this call.
			UnityEngine.GameObject o = PelvaVio.LuaUtil.GetGameObjectByPath(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetGameObjectPosition(System.IntPtr L)
	{
		try
		{
			// Three arguments are expected: a GameObject, a string, and a boolean flag, which is
			// passed through unchanged.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			UnityEngine.Vector3 o = PelvaVio.LuaUtil.GetGameObjectPosition(arg0, arg1, arg2);
			// Vector3 is a struct returned by value, so the Lua side gets a vector built from that
			// copy. Editing it in the script does not move the object.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetUICameraActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The flag must be a real boolean; nil or a number here raises a Lua error before
			// SetUICameraActive runs.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			PelvaVio.LuaUtil.SetUICameraActive(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PreLoadHeroAsset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			PelvaVio.LuaUtil.PreLoadHeroAsset(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTriggerNameHash(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			int o = PelvaVio.LuaUtil.GetTriggerNameHash(arg0);
			// The hash arrives as a C# int and is pushed as a Lua integer, so negative hashes
			// reach the script unchanged.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// The layer number is truncated to int, so 5.0 or 5.7 both become layer 5. The boolean
			// in slot 3 is passed to SetLayer as is.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			PelvaVio.LuaUtil.SetLayer(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetParentCanvas(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// The Canvas result is pushed with PushSealed like the GameObject results, as one
			// return value.
			UnityEngine.Canvas o = PelvaVio.LuaUtil.GetParentCanvas(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Random(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both bounds are truncated toward zero before the call, so Random(1.9, 10.2) becomes
			// Random(1, 10). Whether the upper bound can be returned is decided by LuaUtil.Random,
			// not here.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int o = PelvaVio.LuaUtil.Random(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Log(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			PelvaVio.LuaUtil.Log(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int BeginSample(System.IntPtr L)
	{
		try
		{
			// BeginSample takes one label and EndSample takes none. The wrappers do not pair them,
			// so the script must match each BeginSample with an EndSample.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			PelvaVio.LuaUtil.BeginSample(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int EndSample(System.IntPtr L)
	{
		try
		{
			// A count of 0 makes any passed argument an error, so EndSample("x") fails instead of
			// ignoring the label.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaUtil.EndSample();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StartCPUWatch(System.IntPtr L)
	{
		try
		{
			// Like EndSample, this takes no arguments and returns nothing.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaUtil.StartCPUWatch();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StopCPUWatch(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The string from StopCPUWatch is this wrapper's only result and is pushed as a Lua
			// string.
			string o = PelvaVio.LuaUtil.StopCPUWatch();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitStepSoundTable_SetRowCnt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The row count is truncated to int. Zero or negative counts pass through without any
			// check here.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaUtil.InitStepSoundTable_SetRowCnt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitStepSoundTable_SetData(System.IntPtr L)
	{
		try
		{
			// Four arguments are expected: two ints followed by two strings. This wrapper does no
			// range checks on the ints.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			PelvaVio.LuaUtil.InitStepSoundTable_SetData(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSystemSetting(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The setting key is truncated to int, and the int result is pushed as a Lua integer.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int o = PelvaVio.LuaUtil.GetSystemSetting(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckExists(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// One boolean is returned for the given string, taken straight from CheckExists.
			bool o = PelvaVio.LuaUtil.CheckExists(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReadTextFromFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The whole text result is pushed as a single Lua string. An exception during the read
			// becomes a Lua error through the catch.
			string o = PelvaVio.LuaUtil.ReadTextFromFile(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int WriteTextToFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Slot 1 is the path and slot 2 the text, the same path-first order as
			// ReadTextFromFile. Nothing is returned, so a script learns of a failure only through
			// a raised error.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			PelvaVio.LuaUtil.WriteTextToFile(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetOrientation(System.IntPtr L)
	{
		try
		{
			// Three numbers follow the GameObject, and each is narrowed from a Lua double to float
			// before the call.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			PelvaVio.LuaUtil.SetOrientation(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetOrientation(System.IntPtr L)
	{
		try
		{
			// Four arguments are required even though only slot 1 is read. The script must pass
			// three placeholders for the out parameters, for example GetOrientation(obj, 0, 0, 0);
			// those values are ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1;
			float arg2;
			float arg3;
			// GetOrientation fills the three out parameters, which are then pushed in order. The
			// script receives them as three return values.
			PelvaVio.LuaUtil.GetOrientation(arg0, out arg1, out arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			// Returning 3 must match the three pushes above; a different count would hand Lua the
			// wrong values.
			return 3;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetObjWorldPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			// This follows the same layout as SetOrientation: a GameObject, then three numbers
			// narrowed to float.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			PelvaVio.LuaUtil.SetObjWorldPos(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetObjWorldPos(System.IntPtr L)
	{
		try
		{
			// Like GetOrientation, this requires three ignored placeholder arguments after the
			// GameObject, because the count check demands exactly four.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1;
			float arg2;
			float arg3;
			PelvaVio.LuaUtil.GetObjWorldPos(arg0, out arg1, out arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			return 3;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetObjLocalPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			PelvaVio.LuaUtil.SetObjLocalPos(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetObjLocalPos(System.IntPtr L)
	{
		try
		{
			// The same four-argument placeholder rule applies. The three local-position values
			// come back in the order GetObjLocalPos writes them.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1;
			float arg2;
			float arg3;
			PelvaVio.LuaUtil.GetObjLocalPos(arg0, out arg1, out arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			return 3;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayCG(System.IntPtr L)
	{
		try
		{
			// PlayCG dispatches on the argument count instead of calling CheckArgsCount, which
			// gives two forms: (string, number) and (string, number, function).
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// In the two-argument form, null is passed for the Action<int> parameter, so
				// PlayCG receives no delegate to call.
				PelvaVio.LuaUtil.PlayCG(arg0, arg1, null);
				return 0;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// Slot 3 must be a Lua function. It is wrapped as an Action<int> that forwards its
				// int argument to Lua when invoked.
				System.Action<int> arg2 = (System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 3);
				PelvaVio.LuaUtil.PlayCG(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other count, such as one or four arguments, raises a Lua error that names
				// PlayCG.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaUtil.PlayCG");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCGFadeImgColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			// The first value is truncated to int and the other three are narrowed to float, then
			// passed on in the same order.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			PelvaVio.LuaUtil.SetCGFadeImgColor(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScreenWidth(System.IntPtr L)
	{
		try
		{
			// Getters registered through RegVar read no arguments, so there is no count check. The
			// value is read from LuaUtil on every access, not cached at registration.
			LuaInterface.LuaDLL.lua_pushinteger(L, PelvaVio.LuaUtil.ScreenWidth);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScreenHeight(System.IntPtr L)
	{
		try
		{
			// As with ScreenWidth, the current value is read on each access and pushed as a Lua
			// integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, PelvaVio.LuaUtil.ScreenHeight);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
