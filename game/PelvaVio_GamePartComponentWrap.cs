/// <summary>
/// Binds PelvaVio.GamePartComponent to Lua with GameUIComponent as its parent, so the base binding
/// must already be registered.
/// </summary>
public class PelvaVio_GamePartComponentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// GamePartComponent gets five methods, the New constructor and three properties. Members
		// not listed here are resolved through the GameUIComponent parent passed to BeginClass.
		L.BeginClass(typeof(PelvaVio.GamePartComponent), typeof(PelvaVio.GameUIComponent));
		L.RegFunction("InitComponent", PelvaVio_GamePartComponentWrap.InitComponent);
		L.RegFunction("InitDone", PelvaVio_GamePartComponentWrap.InitDone);
		L.RegFunction("UnLoadRes", PelvaVio_GamePartComponentWrap.UnLoadRes);
		L.RegFunction("ReLoadImage", PelvaVio_GamePartComponentWrap.ReLoadImage);
		L.RegFunction("ReleaseImage", PelvaVio_GamePartComponentWrap.ReleaseImage);
		L.RegFunction("New", PelvaVio_GamePartComponentWrap._CreatePelvaVio_GamePartComponent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("onLoadRes", PelvaVio_GamePartComponentWrap.get_onLoadRes, PelvaVio_GamePartComponentWrap.set_onLoadRes);
		L.RegVar("Visible", PelvaVio_GamePartComponentWrap.get_Visible, PelvaVio_GamePartComponentWrap.set_Visible);
		// ResOK has no setter, so Lua can read it but cannot assign it.
		L.RegVar("ResOK", PelvaVio_GamePartComponentWrap.get_ResOK, null);
		L.EndClass();
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_GamePartComponent(System.IntPtr L)
	{
		int result;
		try
		{
			// Only a call with no arguments builds a component. GamePartComponent.New(x), with one
			// argument, reaches the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GamePartComponent o = new PelvaVio.GamePartComponent();
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GamePartComponent.New");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitComponent(System.IntPtr L)
	{
		int result;
		try
		{
			// Three slots are expected: self, a GameUIComponent in slot 2 and a value read by
			// CheckString from slot 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.GamePartComponent gamePartComponent = (PelvaVio.GamePartComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GamePartComponent>(L, 1);
			PelvaVio.GameUIComponent comp = (PelvaVio.GameUIComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIComponent>(L, 2);
			string msg = LuaInterface.ToLua.CheckString(L, 3);
			gamePartComponent.InitComponent(comp, msg);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitDone(System.IntPtr L)
	{
		int result;
		try
		{
			// InitDone takes only self and returns nothing to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePartComponent gamePartComponent = (PelvaVio.GamePartComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GamePartComponent>(L, 1);
			gamePartComponent.InitDone();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UnLoadRes(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePartComponent gamePartComponent = (PelvaVio.GamePartComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GamePartComponent>(L, 1);
			// Unlike the other methods here, UnLoadRes yields a bool, which is pushed as one Lua
			// boolean result.
			bool unloaded = gamePartComponent.UnLoadRes();
			LuaInterface.LuaDLL.lua_pushboolean(L, unloaded);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReLoadImage(System.IntPtr L)
	{
		int result;
		try
		{
			// ReLoadImage and ReleaseImage both take only self and push no results.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePartComponent gamePartComponent = (PelvaVio.GamePartComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GamePartComponent>(L, 1);
			gamePartComponent.ReLoadImage();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReleaseImage(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePartComponent gamePartComponent = (PelvaVio.GamePartComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GamePartComponent>(L, 1);
			gamePartComponent.ReleaseImage();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onLoadRes(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePartComponent gamePartComponent = (PelvaVio.GamePartComponent)obj;
			// onLoadRes holds an Action<string, UnityEngine.Object>, and Push hands the stored
			// delegate to Lua as one result.
			System.Action<string, UnityEngine.Object> func = gamePartComponent.onLoadRes;
			LuaInterface.ToLua.Push(L, func);
			result = 1;
		}
		catch (System.Exception e)
		{
			// The target and the property name go to toluaL_exception, so a nil target yields an
			// indexing error that names onLoadRes.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLoadRes on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Visible(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePartComponent gamePartComponent = (PelvaVio.GamePartComponent)obj;
			// Visible is read through the C# property and pushed as a Lua boolean.
			bool visible = gamePartComponent.Visible;
			LuaInterface.LuaDLL.lua_pushboolean(L, visible);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Visible on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ResOK(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePartComponent gamePartComponent = (PelvaVio.GamePartComponent)obj;
			// ResOK is available only through this getter, and its value goes back as a boolean.
			bool resOK = gamePartComponent.ResOK;
			LuaInterface.LuaDLL.lua_pushboolean(L, resOK);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ResOK on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onLoadRes(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePartComponent gamePartComponent = (PelvaVio.GamePartComponent)obj;
			// CheckDelegate converts the Lua function in slot 2 into the two-parameter Action.
			// That Action then replaces whatever delegate the field held before.
			System.Action<string, UnityEngine.Object> value = (System.Action<string, UnityEngine.Object>)LuaInterface.ToLua.CheckDelegate<System.Action<string, UnityEngine.Object>>(L, 2);
			gamePartComponent.onLoadRes = value;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLoadRes on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Visible(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePartComponent gamePartComponent = (PelvaVio.GamePartComponent)obj;
			// Slot 2 must hold a Lua boolean, and the assignment goes through the C# Visible
			// property.
			bool visible = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gamePartComponent.Visible = visible;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Visible on a nil value");
		}
		return result;
	}
}
