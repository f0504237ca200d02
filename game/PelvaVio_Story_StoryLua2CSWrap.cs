/// <summary>
/// Exposes the static PelvaVio.Story.StoryLua2CS as a Lua library table. There is no instance, so
/// arguments start at index 1.
/// </summary>
public class PelvaVio_Story_StoryLua2CSWrap
{
	/// <summary>
	/// The class is registered as a static library table named StoryLua2CS. Lua calls these with a
	/// dot, as in StoryLua2CS.PlayStory(cfg), so no receiver occupies index 1.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("StoryLua2CS");
		L.RegFunction("InitializeStoryModule", InitializeStoryModule);
		L.RegFunction("PlayStory", PlayStory);
		L.RegFunction("PreloadStoryResource", PreloadStoryResource);
		L.RegFunction("SkipCurrentStory", SkipCurrentStory);
		// No setter is passed for these three variables, so Lua can read them but has no way to
		// assign them.
		L.RegVar("IsLoadingStory", get_IsLoadingStory, null);
		L.RegVar("IsPlayingStory", get_IsPlayingStory, null);
		L.RegVar("PlayingStorySN", get_PlayingStorySN, null);
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitializeStoryModule(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted, and it must be a Lua table. CheckLuaTable raises a
			// Lua error for any other type, including nil.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 1);
			PelvaVio.Story.StoryLua2CS.InitializeStoryModule(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayStory(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The argument must be a pushed PrilaTia.Story.StoryConfig object. A plain Lua table
			// or nil is rejected by CheckObject before PlayStory runs.
			PrilaTia.Story.StoryConfig arg0 = (PrilaTia.Story.StoryConfig)LuaInterface.ToLua.CheckObject<PrilaTia.Story.StoryConfig>(L, 1);
			PelvaVio.Story.StoryLua2CS.PlayStory(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PreloadStoryResource(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The resource name must be a string, or CheckString raises a Lua error.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			PelvaVio.Story.StoryLua2CS.PreloadStoryResource(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SkipCurrentStory(System.IntPtr L)
	{
		try
		{
			// Takes no arguments, so calling it with any value raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PelvaVio.Story.StoryLua2CS.SkipCurrentStory();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsLoadingStory(System.IntPtr L)
	{
		try
		{
			// The getters check no arguments. Each one only reads a static property and pushes a
			// single value.
			bool ret = PelvaVio.Story.StoryLua2CS.IsLoadingStory;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsPlayingStory(System.IntPtr L)
	{
		try
		{
			bool ret = PelvaVio.Story.StoryLua2CS.IsPlayingStory;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PlayingStorySN(System.IntPtr L)
	{
		try
		{
			int ret = PelvaVio.Story.StoryLua2CS.PlayingStorySN;
			// Pushed as a Lua integer, not as a floating-point number.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
