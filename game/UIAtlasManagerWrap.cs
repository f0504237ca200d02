/// <summary>
/// Exposes UIAtlasManager to Lua through ToLua. Register opens a class table whose base is object
/// and binds each Lua name to one of the static callbacks below. Each callback reads its arguments
/// from the Lua stack at L, calls the matching UIAtlasManager member, pushes any result and returns
/// how many values it pushed. Any C# exception is caught and passed to toluaL_exception, so it
/// becomes a Lua error instead of leaving the native callback.
/// </summary>
public class UIAtlasManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table, and every RegFunction call has to come before EndClass
		// closes it.
		L.BeginClass(typeof(UIAtlasManager), typeof(object), null);
		L.RegFunction("GetInstance", new LuaInterface.LuaCSFunction(UIAtlasManagerWrap.GetInstance));
		L.RegFunction("SetAtlasMaterial", new LuaInterface.LuaCSFunction(UIAtlasManagerWrap.SetAtlasMaterial));
		L.RegFunction("PreLoadAlphaTexture", new LuaInterface.LuaCSFunction(UIAtlasManagerWrap.PreLoadAlphaTexture));
		L.RegFunction("OnEnterScene", new LuaInterface.LuaCSFunction(UIAtlasManagerWrap.OnEnterScene));
		// Lua's New is bound to the constructor wrapper, which is separate from GetInstance, so
		// scripts can reach both.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(UIAtlasManagerWrap._CreateUIAtlasManager));
		// __tostring uses ToLua's shared op_ToString instead of a wrapper from this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUIAtlasManager(System.IntPtr L)
	{
		int result;
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Only a call with no arguments is accepted; UIAtlasManager.New(x) has a stack size of
			// 1 and raises a Lua error with the message below.
			if (count == 0)
			{
				UIAtlasManager o = new UIAtlasManager();
				LuaInterface.ToLua.PushObject(L, o);
				// The callback returns 1 because it pushed the new object as its single result.
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UIAtlasManager.New");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetInstance(System.IntPtr L)
	{
		int result;
		try
		{
			// No self argument is expected, so scripts call UIAtlasManager.GetInstance() with a
			// dot; a colon call would add self and fail this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UIAtlasManager instance = UIAtlasManager.GetInstance();
			LuaInterface.ToLua.PushObject(L, instance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAtlasMaterial(System.IntPtr L)
	{
		int result;
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// The overload is picked by stack size. mgr:SetAtlasMaterial(img, "name") puts self,
			// image and name on the stack (count 3) and passes false for the alpha flag. Adding a
			// boolean makes the count 4, and that boolean is passed through.
			if (count == 3)
			{
				UIAtlasManager atlasManager = (UIAtlasManager)LuaInterface.ToLua.CheckObject<UIAtlasManager>(L, 1);
				UnityEngine.UI.Image gameImg = (UnityEngine.UI.Image)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
				string atlasName = LuaInterface.ToLua.CheckString(L, 3);
				bool applied = atlasManager.SetAtlasMaterial(gameImg, atlasName, false);
				// The bool returned by UIAtlasManager is pushed as the single Lua result.
				LuaInterface.LuaDLL.lua_pushboolean(L, applied);
				result = 1;
			}
			else if (count == 4)
			{
				UIAtlasManager atlasManager = (UIAtlasManager)LuaInterface.ToLua.CheckObject<UIAtlasManager>(L, 1);
				UnityEngine.UI.Image gameImg = (UnityEngine.UI.Image)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
				string atlasName = LuaInterface.ToLua.CheckString(L, 3);
				bool needAlpha = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				bool applied = atlasManager.SetAtlasMaterial(gameImg, atlasName, needAlpha);
				LuaInterface.LuaDLL.lua_pushboolean(L, applied);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UIAtlasManager.SetAtlasMaterial");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PreLoadAlphaTexture(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIAtlasManager atlasManager = (UIAtlasManager)LuaInterface.ToLua.CheckObject<UIAtlasManager>(L, 1);
			string atlasName = LuaInterface.ToLua.CheckString(L, 2);
			atlasManager.PreLoadAlphaTexture(atlasName);
			// The method returns nothing, so 0 values are reported to Lua.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnEnterScene(System.IntPtr L)
	{
		int result;
		try
		{
			// Only self is expected, so scripts call this as mgr:OnEnterScene() with no further
			// arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIAtlasManager atlasManager = (UIAtlasManager)LuaInterface.ToLua.CheckObject<UIAtlasManager>(L, 1);
			atlasManager.OnEnterScene();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
