/*
 * Exposes PelvaVio.LuaProjectResource to Lua through tolua. Register fills a class table that maps
 * Lua names to the static callbacks below. Each callback takes its receiver and arguments off the
 * Lua stack, forwards them to the matching member, and turns any C# exception into a Lua error.
 * Several callbacks choose a C# overload only by counting stack slots. Results that arrive through
 * a Lua function argument, such as assets, bytes, text, bundles, scenes and progress, reach Lua
 * later through that wrapped delegate rather than through the return count.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.LuaProjectResource to Lua. Every static callback follows the same pattern: read and
/// check arguments from the Lua stack, call the instance method, push any result, and return how
/// many values were pushed.
/// </summary>
public class PelvaVio_LuaProjectResourceWrap
{
	/// <summary>
	/// Nothing here uses an instance of the wrapper, because Register and every callback are static
	/// and keep no state of their own.
	/// </summary>
	public PelvaVio_LuaProjectResourceWrap()
	{
	}

	/// <summary>
	/// Must run once per LuaState before any script touches PelvaVio.LuaProjectResource. Each name
	/// registered here is the name Lua scripts call.
	/// </summary>
	public static void Register(LuaState L)
	{
		// BeginClass opens the Lua table for LuaProjectResource with object as its base, and every
		// RegFunction and RegVar call until EndClass lands in that table. A name added after
		// EndClass would not belong to this class.
		L.BeginClass(typeof(PelvaVio.LuaProjectResource), typeof(object), null);
		// Create is registered next to the instance methods but takes no receiver, so scripts call
		// it with dot syntax and one IProjectResource argument.
		L.RegFunction("Create", Create);
		L.RegFunction("AddLanguageResource", AddLanguageResource);
		L.RegFunction("DumpAssetBundleCacheInfo", DumpAssetBundleCacheInfo);
		L.RegFunction("DumpCacheProfilerInfo", DumpCacheProfilerInfo);
		L.RegFunction("EnsureDependencies", EnsureDependencies);
		L.RegFunction("ForceGCCache", ForceGCCache);
		L.RegFunction("GetAsset", GetAsset);
		L.RegFunction("GetBundleName", GetBundleName);
		L.RegFunction("GetBytes", GetBytes);
		L.RegFunction("GetCacheCount", GetCacheCount);
		L.RegFunction("ResetBundleType", ResetBundleType);
		L.RegFunction("GetCurrentCacheSize", GetCurrentCacheSize);
		L.RegFunction("GetPreferedCacheSize", GetPreferedCacheSize);
		L.RegFunction("GetScene", GetScene);
		L.RegFunction("GetString", GetString);
		L.RegFunction("GetStringByKey", GetStringByKey);
		L.RegFunction("GetText", GetText);
		L.RegFunction("LoadBundleMap", LoadBundleMap);
		L.RegFunction("PreloadBundle", PreloadBundle);
		L.RegFunction("PreloadScene", PreloadScene);
		L.RegFunction("RegisterAsset", RegisterAsset);
		L.RegFunction("ReleasePersistentBundleAsset", ReleasePersistentBundleAsset);
		L.RegFunction("ReleaseAsset", ReleaseAsset);
		L.RegFunction("ReleaseAssetCallback", ReleaseAssetCallback);
		L.RegFunction("RemoveAsset", RemoveAsset);
		L.RegFunction("ResetCacheProfiler", ResetCacheProfiler);
		L.RegFunction("SetAssetBundlePersistent", SetAssetBundlePersistent);
		L.RegFunction("SetLowAsyncLoadPriority", SetLowAsyncLoadPriority);
		L.RegFunction("SetPreferedCacheSize", SetPreferedCacheSize);
		L.RegFunction("SetProgress", SetProgress);
		L.RegFunction("InitProgress", InitProgress);
		L.RegFunction("RemoveProgress", RemoveProgress);
		L.RegFunction("SetReadAllAsset", SetReadAllAsset);
		L.RegFunction("GetBundleRealName", GetBundleRealName);
		// New is the Lua-side constructor, and unlike Create it accepts no arguments.
		L.RegFunction("New", _CreatePelvaVio_LuaProjectResource);
		// Registering __tostring lets Lua's tostring on an instance use the object's C# ToString
		// result.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the getter makes these three write-only from Lua. Assignments reach the
		// set_ callbacks below, but no getter is registered here to read them back.
		L.RegVar("LoadMaxTime", null, set_LoadMaxTime);
		L.RegVar("MaxLoaderCount", null, set_MaxLoaderCount);
		L.RegVar("ScenePoolCount", null, set_ScenePoolCount);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
	/// ahead-of-time compiled platforms need for reverse P/Invoke. Every callback below carries it
	/// for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_LuaProjectResource(IntPtr L)
	{
		try {
			// lua_gettop is the number of values Lua passed. LuaProjectResource.New() gives 0,
			// while LuaProjectResource:New() also passes the class table, gives 1, and falls to
			// the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.LuaProjectResource obj = new PelvaVio.LuaProjectResource();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaProjectResource.New");
			}
		}
		catch(Exception e)
		{
			// toluaL_exception turns the C# exception into a Lua error, so it does not unwind
			// through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			// Exactly one value is allowed because Create has no receiver. A colon call would add
			// the class table as a second value and fail this check.
			ToLua.CheckArgsCount(L, 1);
			// The first slot is type-checked as an IProjectResource before the static factory
			// runs.
			MUEngine.IProjectResource res = (MUEngine.IProjectResource)ToLua.CheckObject<MUEngine.IProjectResource>(L, 1);
			PelvaVio.LuaProjectResource o = PelvaVio.LuaProjectResource.Create(res);
			// The result is pushed as userdata, so the script gets an object that carries the
			// methods registered above.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLanguageResource(IntPtr L)
	{
		try
		{
			// Slot 1 is the receiver supplied by colon syntax and slot 2 is the path.
			// obj:AddLanguageResource(p) passes this check, but obj.AddLanguageResource(p) leaves
			// one slot and fails.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string path = ToLua.CheckString(L, 2);
			obj.AddLanguageResource(path);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DumpAssetBundleCacheInfo(IntPtr L)
	{
		try
		{
			// Only the receiver is expected, and the returned string becomes the single Lua
			// result.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string o = obj.DumpAssetBundleCacheInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DumpCacheProfilerInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string o = obj.DumpCacheProfilerInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnsureDependencies(IntPtr L)
	{
		try
		{
			// The bundle name is the only argument. Nothing is pushed back, so a failure shows up
			// only as an exception converted by the catch.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string bundle = ToLua.CheckString(L, 2);
			obj.EnsureDependencies(bundle);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceGCCache(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			obj.ForceGCCache();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAsset(IntPtr L)
	{
		try
		{
			// The overload is chosen by count alone. Three slots mean receiver, path and callback,
			// four add a LoadPriority, and five add an ECacheType. Each slot is still
			// type-checked, so a wrong value in slot 4 raises an error instead of trying another
			// branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				// CheckDelegate wraps the Lua function as an Action<string, UnityEngine.Object>.
				// The loaded asset reaches Lua through this delegate, which is why the branch
				// returns 0.
				Action<string, UnityEngine.Object> callback = (Action<string, UnityEngine.Object>)ToLua.CheckDelegate<System.Action<string, UnityEngine.Object>>(L, 3);
				obj.GetAsset(path, callback);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				Action<string, UnityEngine.Object> callback = (Action<string, UnityEngine.Object>)ToLua.CheckDelegate<System.Action<string, UnityEngine.Object>>(L, 3);
				// The enum comes through the non-generic CheckObject as an object and is unboxed
				// by the cast to LoadPriority.
				MUEngine.LoadPriority priority = (MUEngine.LoadPriority)ToLua.CheckObject(L, 4, typeof(MUEngine.LoadPriority));
				obj.GetAsset(path, callback, priority);
				return 0;
			}
			else if (count == 5)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				Action<string, UnityEngine.Object> callback = (Action<string, UnityEngine.Object>)ToLua.CheckDelegate<System.Action<string, UnityEngine.Object>>(L, 3);
				MUEngine.LoadPriority priority = (MUEngine.LoadPriority)ToLua.CheckObject(L, 4, typeof(MUEngine.LoadPriority));
				MUEngine.ECacheType cacheType = (MUEngine.ECacheType)ToLua.CheckObject(L, 5, typeof(MUEngine.ECacheType));
				obj.GetAsset(path, callback, priority, cacheType);
				return 0;
			}
			else
			{
				// Any other count, such as a call without a callback, raises a Lua error naming
				// the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaProjectResource.GetAsset");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBundleName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string path = ToLua.CheckString(L, 2);
			string o = obj.GetBundleName(path);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBytes(IntPtr L)
	{
		try
		{
			// Three slots call the overload without the flag. A fourth slot selects the overload
			// that takes the async flag.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				Action<string, byte[]> callback = (Action<string, byte[]>)ToLua.CheckDelegate<System.Action<string, byte[]>>(L, 3);
				obj.GetBytes(path, callback);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				Action<string, byte[]> callback = (Action<string, byte[]>)ToLua.CheckDelegate<System.Action<string, byte[]>>(L, 3);
				// luaL_checkboolean requires slot 4 to hold a boolean, and its value is forwarded
				// unchanged as the async argument.
				bool async = LuaDLL.luaL_checkboolean(L, 4);
				obj.GetBytes(path, callback, async);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaProjectResource.GetBytes");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCacheCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			int o = obj.GetCacheCount();
			// The int result is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetBundleType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			// The type is passed as a plain string, with no enum conversion on this side.
			string type = ToLua.CheckString(L, 2);
			obj.ResetBundleType(type);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentCacheSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			int o = obj.GetCurrentCacheSize();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPreferedCacheSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			int o = obj.GetPreferedCacheSize();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScene(IntPtr L)
	{
		try
		{
			// Two slots mean no callback was given. Three add a callback, and four add a
			// LoadPriority after it, so a priority can only be given together with a slot-3
			// callback.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string sceneName = ToLua.CheckString(L, 2);
				// Leaving out the callback does not pick a shorter overload. The wrapper passes
				// null explicitly, so the instance method receives a null callback.
				obj.GetScene(sceneName, null);
				return 0;
			}
			else if (count == 3)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string sceneName = ToLua.CheckString(L, 2);
				Action callback = (Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.GetScene(sceneName, callback);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string sceneName = ToLua.CheckString(L, 2);
				Action callback = (Action)ToLua.CheckDelegate<System.Action>(L, 3);
				MUEngine.LoadPriority priority = (MUEngine.LoadPriority)ToLua.CheckObject(L, 4, typeof(MUEngine.LoadPriority));
				obj.GetScene(sceneName, callback, priority);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaProjectResource.GetScene");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetString(IntPtr L)
	{
		try
		{
			// GetString has a single form of exactly three slots, unlike GetText, which also
			// accepts an async flag.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string path = ToLua.CheckString(L, 2);
			Action<string, string> cb = (Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 3);
			obj.GetString(path, cb);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringByKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string key = ToLua.CheckString(L, 2);
			// This lookup returns its string directly instead of through a callback, so that
			// string is pushed as the one Lua result.
			string o = obj.GetStringByKey(key);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetText(IntPtr L)
	{
		try
		{
			// The count decides the same way as in GetBytes. Three slots use the overload without
			// the flag, and a fourth slot must be a boolean passed as async.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				Action<string, string> callback = (Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 3);
				obj.GetText(path, callback);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				Action<string, string> callback = (Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 3);
				bool async = LuaDLL.luaL_checkboolean(L, 4);
				obj.GetText(path, callback, async);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaProjectResource.GetText");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadBundleMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			// The only argument after the receiver is a parameterless callback. It carries no data
			// and only signals Lua when the instance invokes it.
			Action cb = (Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.LoadBundleMap(cb);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreloadBundle(IntPtr L)
	{
		try
		{
			// Counts 3, 4 and 5 add callback, priority and then ignoreSceneLoading in that order.
			// For example, a script cannot pass ignoreSceneLoading without also passing a priority
			// in slot 4.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				Action<string, UnityEngine.AssetBundle> callback = (Action<string, UnityEngine.AssetBundle>)ToLua.CheckDelegate<System.Action<string, UnityEngine.AssetBundle>>(L, 3);
				obj.PreloadBundle(path, callback);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				Action<string, UnityEngine.AssetBundle> callback = (Action<string, UnityEngine.AssetBundle>)ToLua.CheckDelegate<System.Action<string, UnityEngine.AssetBundle>>(L, 3);
				MUEngine.LoadPriority priority = (MUEngine.LoadPriority)ToLua.CheckObject(L, 4, typeof(MUEngine.LoadPriority));
				obj.PreloadBundle(path, callback, priority);
				return 0;
			}
			else if (count == 5)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				Action<string, UnityEngine.AssetBundle> callback = (Action<string, UnityEngine.AssetBundle>)ToLua.CheckDelegate<System.Action<string, UnityEngine.AssetBundle>>(L, 3);
				MUEngine.LoadPriority priority = (MUEngine.LoadPriority)ToLua.CheckObject(L, 4, typeof(MUEngine.LoadPriority));
				bool ignoreSceneLoading = LuaDLL.luaL_checkboolean(L, 5);
				obj.PreloadBundle(path, callback, priority, ignoreSceneLoading);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaProjectResource.PreloadBundle");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreloadScene(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string sceneName = ToLua.CheckString(L, 2);
				// As in GetScene's two-slot form, null is passed explicitly when no callback is
				// given.
				obj.PreloadScene(sceneName, null);
				return 0;
			}
			else if (count == 3)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string sceneName = ToLua.CheckString(L, 2);
				Action callback = (Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.PreloadScene(sceneName, callback);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaProjectResource.PreloadScene");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string path = ToLua.CheckString(L, 2);
			// Slot 3 is type-checked as a UnityEngine.Object before RegisterAsset is called with
			// the path.
			UnityEngine.Object asset = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 3);
			obj.RegisterAsset(path, asset);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleasePersistentBundleAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string bundlePath = ToLua.CheckString(L, 2);
			obj.ReleasePersistentBundleAsset(bundlePath);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string path = ToLua.CheckString(L, 2);
			// This has the same three-slot shape as RegisterAsset: receiver, path, then a
			// UnityEngine.Object.
			UnityEngine.Object asset = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 3);
			obj.ReleaseAsset(path, asset);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseAssetCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string path = ToLua.CheckString(L, 2);
			// The callback is read with the same delegate type GetAsset uses, Action<string,
			// UnityEngine.Object>, so a Lua function written for GetAsset fits here.
			Action<string, UnityEngine.Object> callback = (Action<string, UnityEngine.Object>)ToLua.CheckDelegate<System.Action<string, UnityEngine.Object>>(L, 3);
			obj.ReleaseAssetCallback(path, callback);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAsset(IntPtr L)
	{
		try
		{
			// Two slots call the path-only overload. A third slot must be a boolean and is
			// forwarded as unloadAsset.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				obj.RemoveAsset(path);
				return 0;
			}
			else if (count == 3)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				string path = ToLua.CheckString(L, 2);
				bool unloadAsset = LuaDLL.luaL_checkboolean(L, 3);
				obj.RemoveAsset(path, unloadAsset);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaProjectResource.RemoveAsset");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetCacheProfiler(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			obj.ResetCacheProfiler();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAssetBundlePersistent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string bundlePath = ToLua.CheckString(L, 2);
			obj.SetAssetBundlePersistent(bundlePath);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLowAsyncLoadPriority(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			// The mode must be a real Lua boolean, because luaL_checkboolean does not accept
			// numbers or strings in its place.
			bool mode = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetLowAsyncLoadPriority(mode);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPreferedCacheSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			// luaL_checknumber yields a double, and the cast truncates toward zero. For example,
			// 1024.9 becomes 1024 and -3.5 becomes -3.
			int size = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetPreferedCacheSize(size);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetProgress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			// CheckStringArray turns slots 2 and 3 into string arrays before the call. The fps in
			// slot 4 is truncated like the cache size, so 29.97 becomes 29.
			string[] allAssets = ToLua.CheckStringArray(L, 2);
			string[] allScenes = ToLua.CheckStringArray(L, 3);
			int fps = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SetProgress(allAssets, allScenes, fps);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitProgress(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Three slots leave out the completion callback, and null is passed for it. Four slots
			// supply it in slot 4. Asset progress is reported as an int with a float and scene
			// progress as a string with a float, matching the delegate types read here.
			if (count == 3)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				Action<int, float> assetUpdateDelegate = (Action<int, float>)ToLua.CheckDelegate<System.Action<int, float>>(L, 2);
				Action<string, float> sceneUpdateDelegate = (Action<string, float>)ToLua.CheckDelegate<System.Action<string, float>>(L, 3);
				obj.InitProgress(assetUpdateDelegate, sceneUpdateDelegate, null);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
				Action<int, float> assetUpdateDelegate = (Action<int, float>)ToLua.CheckDelegate<System.Action<int, float>>(L, 2);
				Action<string, float> sceneUpdateDelegate = (Action<string, float>)ToLua.CheckDelegate<System.Action<string, float>>(L, 3);
				Action completeDelegate = (Action)ToLua.CheckDelegate<System.Action>(L, 4);
				obj.InitProgress(assetUpdateDelegate, sceneUpdateDelegate, completeDelegate);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaProjectResource.InitProgress");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveProgress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			// Only the receiver is taken, so all progress state touched by this call lives inside
			// the instance.
			obj.RemoveProgress();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetReadAllAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string bundle = ToLua.CheckString(L, 2);
			obj.SetReadAllAsset(bundle);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBundleRealName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)ToLua.CheckObject<PelvaVio.LuaProjectResource>(L, 1);
			string bundle = ToLua.CheckString(L, 2);
			// The resolved name is returned directly and pushed as the single Lua result, with no
			// callback involved.
			string o = obj.GetBundleRealName(bundle);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LoadMaxTime(IntPtr L)
	{
		// o is declared before the try so the catch can hand toluaL_exception whatever slot 1
		// held, including null for a nil receiver, together with the nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check, unlike CheckObject in the methods above. A nil receiver
			// gives null, which fails on the assignment, and any other object type fails on the
			// cast.
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)o;
			// The assigned value is truncated to int, so 2.7 is stored as 2.
			int LoadMaxTime = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.LoadMaxTime = LoadMaxTime;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LoadMaxTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxLoaderCount(IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 is the receiver and slot 2 the assigned value, in the same layout as
			// set_LoadMaxTime.
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)o;
			// The value is truncated toward zero, so 4.9 is stored as 4.
			int MaxLoaderCount = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxLoaderCount = MaxLoaderCount;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxLoaderCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScenePoolCount(IntPtr L)
	{
		object o = null;

		try
		{
			// This follows the same receiver-then-value layout as the two setters above, with the
			// same handling of a nil receiver.
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaProjectResource obj = (PelvaVio.LuaProjectResource)o;
			// The value is truncated toward zero, so 3.5 is stored as 3.
			int ScenePoolCount = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ScenePoolCount = ScenePoolCount;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScenePoolCount on a nil value");
		}
	}
}
