/*
 * Exposes the static members of PelvaVio.LuaResMgr to Lua scripts through the ToLua binding layer.
 * Register builds a Lua class whose entries are native-callable static wrappers. Each wrapper
 * reads its arguments off the Lua stack by position, converts them to C# values, calls the
 * matching LuaResMgr member and pushes any result back. Overloads are chosen only by how many
 * arguments Lua passed, and each argument is then type-checked, so a wrong type raises a Lua error
 * instead of trying another overload. Every wrapper turns a thrown C# exception into a Lua error,
 * and Register must run on a LuaState before scripts can reach these names.
 */
using System;
using LuaInterface;

public class PelvaVio_LuaResMgrWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call between BeginClass and EndClass attaches to the class
	/// opened by BeginClass, so a new binding has to be added inside that pair and backed by a
	/// matching static wrapper further down.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second type is the base class used for the Lua-side class; here it is System.Object.
		L.BeginClass(typeof(PelvaVio.LuaResMgr), typeof(System.Object));
		// Each function registered here forwards to a static member, so the wrappers read the
		// first real argument from stack index 1; a Lua caller must use a dot, because a colon
		// call would insert the class table at index 1, shift every argument and break the count
		// and type checks.
		L.RegFunction("GetAsset", GetAsset);
		L.RegFunction("ResetBundleType", ResetBundleType);
		L.RegFunction("GetBundleName", GetBundleName);
		L.RegFunction("GetScene", GetScene);
		L.RegFunction("GetString", GetString);
		L.RegFunction("GetText", GetText);
		L.RegFunction("GetBytes", GetBytes);
		L.RegFunction("PreloadBundle", PreloadBundle);
		L.RegFunction("PreloadScene", PreloadScene);
		L.RegFunction("ReleaseAsset", ReleaseAsset);
		L.RegFunction("LoadBundleMap", LoadBundleMap);
		L.RegFunction("RemoveAsset", RemoveAsset);
		L.RegFunction("ReleaseAssetCallback", ReleaseAssetCallback);
		L.RegFunction("InitProgress", InitProgress);
		L.RegFunction("SetProgress", SetProgress);
		L.RegFunction("RemoveProgress", RemoveProgress);
		L.RegFunction("RegisterAsset", RegisterAsset);
		L.RegFunction("AddLanguageResource", AddLanguageResource);
		L.RegFunction("GetStringByKey", GetStringByKey);
		L.RegFunction("GetCurrentCacheSize", GetCurrentCacheSize);
		L.RegFunction("GetCacheCount", GetCacheCount);
		L.RegFunction("GetPreferedCacheSize", GetPreferedCacheSize);
		L.RegFunction("SetPreferedCacheSize", SetPreferedCacheSize);
		L.RegFunction("SetLowAsyncLoadPriority", SetLowAsyncLoadPriority);
		L.RegFunction("DumpAssetBundleCacheInfo", DumpAssetBundleCacheInfo);
		L.RegFunction("SetAssetBundlePersistent", SetAssetBundlePersistent);
		L.RegFunction("SetReadAllAsset", SetReadAllAsset);
		L.RegFunction("ForceGCCache", ForceGCCache);
		L.RegFunction("ResetCacheProfiler", ResetCacheProfiler);
		L.RegFunction("DumpCacheProfilerInfo", DumpCacheProfilerInfo);
		// New is the only entry that produces an instance, through the parameterless constructor;
		// all other entries work without one.
		L.RegFunction("New", _CreatePelvaVio_LuaResMgr);
		// Lets tostring() on an instance go through ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null getter makes these three variables write-only from Lua: only the setter wrappers
		// at the end of the class exist for them.
		L.RegVar("MaxLoaderCount", null, set_MaxLoaderCount);
		L.RegVar("LoadMaxTime", null, set_LoadMaxTime);
		L.RegVar("ScenePoolCount", null, set_ScenePoolCount);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua call this static method under
	/// ahead-of-time compilation, which is why every wrapper here carries it; the constructor
	/// accepts no arguments, and any passed argument raises a Lua error instead of being ignored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_LuaResMgr(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.LuaResMgr obj = new PelvaVio.LuaResMgr();
				// Pushing the new object and returning 1 tells Lua that exactly one result is on
				// the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaResMgr.New");
			}
		}
		catch(Exception e)
		{
			// Converting the exception into a Lua error keeps a C# exception from unwinding
			// through the native Lua call frame; every wrapper ends with this same catch.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// GetAsset has three forms chosen by argument count: (name, callback), then a LoadPriority
	/// added, then an ECacheType added; for example GetAsset("x", f) has count 2 and takes the
	/// first branch, while 1 or 5 arguments reach the error at the end.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAsset(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				// CheckDelegate turns the Lua function in slot 2 into an Action<string, Object>;
				// anything other than a function raises a Lua error here.
				System.Action<System.String, UnityEngine.Object> arg1 = ToLua.CheckDelegate<System.Action<System.String, UnityEngine.Object>>(L, 2);
				PelvaVio.LuaResMgr.GetAsset(arg0, arg1);
				// Returning 0 pushes nothing, so a Lua caller only sees what reaches the callback.
				return 0;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String, UnityEngine.Object> arg1 = ToLua.CheckDelegate<System.Action<System.String, UnityEngine.Object>>(L, 2);
				// Enum arguments come through CheckObject with the expected type and are then
				// unboxed by the cast, so slot 3 must hold a value ToLua accepts as a
				// LoadPriority.
				MUEngine.LoadPriority arg2 = (MUEngine.LoadPriority)ToLua.CheckObject(L, 3, typeof(MUEngine.LoadPriority));
				PelvaVio.LuaResMgr.GetAsset(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String, UnityEngine.Object> arg1 = ToLua.CheckDelegate<System.Action<System.String, UnityEngine.Object>>(L, 2);
				MUEngine.LoadPriority arg2 = (MUEngine.LoadPriority)ToLua.CheckObject(L, 3, typeof(MUEngine.LoadPriority));
				// The cache type sits in slot 4 and is only read in the four-argument form; with
				// three arguments the three-argument overload of LuaResMgr.GetAsset is called
				// instead.
				MUEngine.ECacheType arg3 = (MUEngine.ECacheType)ToLua.CheckObject(L, 4, typeof(MUEngine.ECacheType));
				PelvaVio.LuaResMgr.GetAsset(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaResMgr.GetAsset");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetBundleType(IntPtr L)
	{
		try
		{
			// Unlike the count-dispatched wrappers, CheckArgsCount demands exactly one argument,
			// so a missing or extra argument raises a Lua error rather than selecting another
			// form.
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			PelvaVio.LuaResMgr.ResetBundleType(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBundleName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String o = PelvaVio.LuaResMgr.GetBundleName(arg0);
			// The string returned by GetBundleName is pushed as the single Lua result, which is
			// why this wrapper returns 1.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetScene(IntPtr L)
	{
		try
		{
			// GetScene accepts one to three arguments: the name alone, the name with a no-argument
			// completion callback, or both plus a LoadPriority in slot 3.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				PelvaVio.LuaResMgr.GetScene(arg0);
				return 0;
			}
			else if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action arg1 = ToLua.CheckDelegate<System.Action>(L, 2);
				PelvaVio.LuaResMgr.GetScene(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action arg1 = ToLua.CheckDelegate<System.Action>(L, 2);
				MUEngine.LoadPriority arg2 = (MUEngine.LoadPriority)ToLua.CheckObject(L, 3, typeof(MUEngine.LoadPriority));
				PelvaVio.LuaResMgr.GetScene(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaResMgr.GetScene");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetString(IntPtr L)
	{
		try
		{
			// GetString has one form only: a name and a callback taking two strings.
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.Action<System.String, System.String> arg1 = ToLua.CheckDelegate<System.Action<System.String, System.String>>(L, 2);
			PelvaVio.LuaResMgr.GetString(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetText(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String, System.String> arg1 = ToLua.CheckDelegate<System.Action<System.String, System.String>>(L, 2);
				PelvaVio.LuaResMgr.GetText(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String, System.String> arg1 = ToLua.CheckDelegate<System.Action<System.String, System.String>>(L, 2);
				// The optional third argument must be a Lua boolean; it is passed through
				// unchanged as the extra flag of the three-argument GetText.
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				PelvaVio.LuaResMgr.GetText(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaResMgr.GetText");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBytes(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String, System.Byte[]> arg1 = ToLua.CheckDelegate<System.Action<System.String, System.Byte[]>>(L, 2);
				PelvaVio.LuaResMgr.GetBytes(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String, System.Byte[]> arg1 = ToLua.CheckDelegate<System.Action<System.String, System.Byte[]>>(L, 2);
				// GetBytes follows the same two- or three-argument pattern as GetText, but its
				// callback receives a byte array instead of a string.
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				PelvaVio.LuaResMgr.GetBytes(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaResMgr.GetBytes");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PreloadBundle(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// PreloadBundle takes two to four arguments; its callback receives a string and an
			// AssetBundle, slot 3 adds a LoadPriority, and slot 4 adds a boolean flag.
			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String, UnityEngine.AssetBundle> arg1 = ToLua.CheckDelegate<System.Action<System.String, UnityEngine.AssetBundle>>(L, 2);
				PelvaVio.LuaResMgr.PreloadBundle(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String, UnityEngine.AssetBundle> arg1 = ToLua.CheckDelegate<System.Action<System.String, UnityEngine.AssetBundle>>(L, 2);
				MUEngine.LoadPriority arg2 = (MUEngine.LoadPriority)ToLua.CheckObject(L, 3, typeof(MUEngine.LoadPriority));
				PelvaVio.LuaResMgr.PreloadBundle(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String, UnityEngine.AssetBundle> arg1 = ToLua.CheckDelegate<System.Action<System.String, UnityEngine.AssetBundle>>(L, 2);
				MUEngine.LoadPriority arg2 = (MUEngine.LoadPriority)ToLua.CheckObject(L, 3, typeof(MUEngine.LoadPriority));
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				PelvaVio.LuaResMgr.PreloadBundle(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaResMgr.PreloadBundle");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PreloadScene(IntPtr L)
	{
		try
		{
			// Takes exactly one argument, the scene name, and returns nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			PelvaVio.LuaResMgr.PreloadScene(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReleaseAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			// Slot 2 must hold a UnityEngine.Object userdata; any other Lua value raises an error
			// before LuaResMgr is called.
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
			PelvaVio.LuaResMgr.ReleaseAsset(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadBundleMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The callback is the only argument, so it sits at index 1 rather than 2.
			System.Action arg0 = ToLua.CheckDelegate<System.Action>(L, 1);
			PelvaVio.LuaResMgr.LoadBundleMap(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveAsset(IntPtr L)
	{
		try
		{
			// RemoveAsset takes a name and an optional boolean in slot 2; with one argument the
			// single-parameter overload is called.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				PelvaVio.LuaResMgr.RemoveAsset(arg0);
				return 0;
			}
			else if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				PelvaVio.LuaResMgr.RemoveAsset(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaResMgr.RemoveAsset");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReleaseAssetCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			// The callback type matches the one GetAsset accepts, Action<string, Object>.
			System.Action<System.String, UnityEngine.Object> arg1 = ToLua.CheckDelegate<System.Action<System.String, UnityEngine.Object>>(L, 2);
			PelvaVio.LuaResMgr.ReleaseAssetCallback(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitProgress(IntPtr L)
	{
		try
		{
			// InitProgress needs two callbacks, receiving (int, float) and (string, float), plus
			// an optional no-argument Action in slot 3 that selects the three-parameter overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Action<System.Int32,System.Single> arg0 = ToLua.CheckDelegate<System.Action<System.Int32,System.Single>>(L, 1);
				System.Action<System.String,System.Single> arg1 = ToLua.CheckDelegate<System.Action<System.String,System.Single>>(L, 2);
				PelvaVio.LuaResMgr.InitProgress(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.Action<System.Int32,System.Single> arg0 = ToLua.CheckDelegate<System.Action<System.Int32,System.Single>>(L, 1);
				System.Action<System.String,System.Single> arg1 = ToLua.CheckDelegate<System.Action<System.String,System.Single>>(L, 2);
				System.Action arg2 = ToLua.CheckDelegate<System.Action>(L, 3);
				PelvaVio.LuaResMgr.InitProgress(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaResMgr.InitProgress");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetProgress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Both string arrays are read with CheckStringArray from slots 1 and 2; the third
			// argument is a Lua number cast to Int32, which drops any fraction toward zero, so 2.9
			// becomes 2 and -2.5 becomes -2.
			System.String[] arg0 = ToLua.CheckStringArray(L, 1);
			System.String[] arg1 = ToLua.CheckStringArray(L, 2);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			PelvaVio.LuaResMgr.SetProgress(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveProgress(IntPtr L)
	{
		try
		{
			// Exactly zero arguments are allowed; passing anything raises a Lua error.
			ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaResMgr.RemoveProgress();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RegisterAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
			PelvaVio.LuaResMgr.RegisterAsset(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddLanguageResource(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			PelvaVio.LuaResMgr.AddLanguageResource(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetStringByKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String o = PelvaVio.LuaResMgr.GetStringByKey(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurrentCacheSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			System.Int32 o = PelvaVio.LuaResMgr.GetCurrentCacheSize();
			// The Int32 result is pushed as a Lua integer and returned as the one result.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCacheCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Same pattern as GetCurrentCacheSize: no arguments, one integer result.
			System.Int32 o = PelvaVio.LuaResMgr.GetCacheCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPreferedCacheSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The getter has no arguments and pushes one integer back.
			System.Int32 o = PelvaVio.LuaResMgr.GetPreferedCacheSize();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPreferedCacheSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The size is read as a Lua number and truncated toward zero before the call, so
			// 1024.6 is passed as 1024.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaResMgr.SetPreferedCacheSize(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLowAsyncLoadPriority(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The single argument must be a Lua boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			PelvaVio.LuaResMgr.SetLowAsyncLoadPriority(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DumpAssetBundleCacheInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The text from DumpAssetBundleCacheInfo is pushed as the one Lua result.
			System.String o = PelvaVio.LuaResMgr.DumpAssetBundleCacheInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAssetBundlePersistent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes one bundle name string and returns nothing to Lua.
			System.String arg0 = ToLua.CheckString(L, 1);
			PelvaVio.LuaResMgr.SetAssetBundlePersistent(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetReadAllAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes exactly one string, passed as is.
			System.String arg0 = ToLua.CheckString(L, 1);
			PelvaVio.LuaResMgr.SetReadAllAsset(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ForceGCCache(IntPtr L)
	{
		try
		{
			// No arguments and no results; the wrapper only forwards the call.
			ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaResMgr.ForceGCCache();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetCacheProfiler(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Same zero-argument pattern as ForceGCCache.
			PelvaVio.LuaResMgr.ResetCacheProfiler();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DumpCacheProfilerInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The dumped text is returned to Lua as one string.
			System.String o = PelvaVio.LuaResMgr.DumpCacheProfilerInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// These setters skip the argument-count check and read the new value from slot 2, not slot 1;
	/// the value is cast to Int32 with its fraction dropped, so assigning 4.5 to MaxLoaderCount
	/// stores 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaxLoaderCount(IntPtr L)
	{
		try
		{
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			PelvaVio.LuaResMgr.MaxLoaderCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LoadMaxTime(IntPtr L)
	{
		try
		{
			// Same slot-2 read and truncation as set_MaxLoaderCount, storing into LoadMaxTime.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			PelvaVio.LuaResMgr.LoadMaxTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ScenePoolCount(IntPtr L)
	{
		try
		{
			// Same pattern again, storing into ScenePoolCount.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			PelvaVio.LuaResMgr.ScenePoolCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
