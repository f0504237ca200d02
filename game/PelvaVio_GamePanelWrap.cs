/// <summary>
/// Binds PelvaVio.GamePanel into Lua under the same name, with GameUIComponent as its Lua base class,
/// so base members resolve through that parent binding.
/// </summary>
public class PelvaVio_GamePanelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the registration and EndClass closes it, so every RegFunction and
		// RegVar call must sit between them. Each entry maps a Lua-visible name to a static
		// callback below. Passing GameUIComponent as the second type makes Lua look up members not
		// listed here on that parent class.
		L.BeginClass(typeof(PelvaVio.GamePanel), typeof(PelvaVio.GameUIComponent));
		L.RegFunction("OnShow", PelvaVio_GamePanelWrap.OnShow);
		L.RegFunction("ManualSetZPos", PelvaVio_GamePanelWrap.ManualSetZPos);
		L.RegFunction("AutoSetZPos", PelvaVio_GamePanelWrap.AutoSetZPos);
		L.RegFunction("GetNeedAutoEnableObjList", PelvaVio_GamePanelWrap.GetNeedAutoEnableObjList);
		L.RegFunction("RegisterNeedAutoEnable", PelvaVio_GamePanelWrap.RegisterNeedAutoEnable);
		L.RegFunction("UnRegisterNeedAutoEnable", PelvaVio_GamePanelWrap.UnRegisterNeedAutoEnable);
		L.RegFunction("GetTopParentCanvas", PelvaVio_GamePanelWrap.GetTopParentCanvas);
		L.RegFunction("ReLoadRes", PelvaVio_GamePanelWrap.ReLoadRes);
		L.RegFunction("ReleaseRes", PelvaVio_GamePanelWrap.ReleaseRes);
		L.RegFunction("ReleaseImage", PelvaVio_GamePanelWrap.ReleaseImage);
		L.RegFunction("PlayTweenCGAlpha", PelvaVio_GamePanelWrap.PlayTweenCGAlpha);
		L.RegFunction("IsTweenCGAlphaPlaying", PelvaVio_GamePanelWrap.IsTweenCGAlphaPlaying);
		L.RegFunction("GetCanvasAlpha", PelvaVio_GamePanelWrap.GetCanvasAlpha);
		// Lua's "New" goes to _CreatePelvaVio_GamePanel, which picks the C# constructor from the
		// number of arguments passed.
		L.RegFunction("New", PelvaVio_GamePanelWrap._CreatePelvaVio_GamePanel);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar takes a getter and a setter. A null setter, as for Canvas and Transform below,
		// leaves the property read-only from Lua.
		L.RegVar("onDispose", PelvaVio_GamePanelWrap.get_onDispose, PelvaVio_GamePanelWrap.set_onDispose);
		L.RegVar("Canvas", PelvaVio_GamePanelWrap.get_Canvas, null);
		L.RegVar("Transform", PelvaVio_GamePanelWrap.get_Transform, null);
		L.RegVar("SortingOrder", PelvaVio_GamePanelWrap.get_SortingOrder, PelvaVio_GamePanelWrap.set_SortingOrder);
		L.RegVar("Enable", PelvaVio_GamePanelWrap.get_Enable, PelvaVio_GamePanelWrap.set_Enable);
		// Only a setter is bound here, so Lua code can assign DisposeTime, but this class exposes
		// no getter for it.
		L.RegVar("DisposeTime", null, PelvaVio_GamePanelWrap.set_DisposeTime);
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute marks the method as a native LuaCSFunction callback. Like every callback here,
	/// it returns the number of values it pushed onto the Lua stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_GamePanel(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments on the Lua stack, and that number picks the
			// constructor. GamePanel.New() gives 0 and the parameterless constructor, while
			// GamePanel.New(t) gives 1 and the Transform overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GamePanel o = new PelvaVio.GamePanel();
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else if (count == 1)
			{
				// CheckObject raises an error if argument 1 is not a Transform, and the catch
				// below turns that into a Lua error.
				UnityEngine.Transform transform = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				PelvaVio.GamePanel o = new PelvaVio.GamePanel(transform);
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// Any other count, such as New(a, b) with 2, raises a Lua error naming the
				// constructor rather than picking an overload.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GamePanel.New");
			}
		}
		catch (System.Exception e)
		{
			// C# exceptions are handed to toluaL_exception, which turns them into a Lua error. Its
			// return value becomes the callback's result.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnShow(System.IntPtr L)
	{
		int result;
		try
		{
			// The count includes self. Lua calls panel:OnShow(info), so slot 1 is the panel and
			// slot 2 the info argument, and any other count raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)LuaInterface.ToLua.CheckObject<PelvaVio.GamePanel>(L, 1);
			// ToVarObject accepts any Lua value and converts it to a C# object, so info gets no
			// type check here.
			object info = LuaInterface.ToLua.ToVarObject(L, 2);
			gamePanel.OnShow(info);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ManualSetZPos(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)LuaInterface.ToLua.CheckObject<PelvaVio.GamePanel>(L, 1);
			// luaL_checknumber returns a double, and the int cast truncates toward zero. For
			// example, 3.7 from Lua becomes z = 3 and -3.7 becomes -3.
			int z = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			gamePanel.ManualSetZPos(z);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AutoSetZPos(System.IntPtr L)
	{
		int result;
		try
		{
			// Only self is expected, so the call must be panel:AutoSetZPos() with no extra
			// arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)LuaInterface.ToLua.CheckObject<PelvaVio.GamePanel>(L, 1);
			gamePanel.AutoSetZPos();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetNeedAutoEnableObjList(System.IntPtr L)
	{
		int result;
		try
		{
			// GetNeedAutoEnableObjList is static on GamePanel, so slot 1 is the Canvas argument,
			// not a panel. Lua must call it with a dot, as
			// GamePanel.GetNeedAutoEnableObjList(canvas). A colon call would push a second
			// argument and fail this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Canvas uiCanvas = (UnityEngine.Canvas)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Canvas));
			System.Collections.Generic.List<UnityEngine.Behaviour> needAutoEnableObjList = PelvaVio.GamePanel.GetNeedAutoEnableObjList(uiCanvas);
			// The List<Behaviour> is pushed as a C# object, not converted to a Lua table, so Lua
			// indexes it through the list binding.
			LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<UnityEngine.Behaviour>>(L, needAutoEnableObjList);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RegisterNeedAutoEnable(System.IntPtr L)
	{
		int result;
		try
		{
			// Like the previous method this is static: the single argument is the Behaviour to
			// register, passed with dot syntax.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Behaviour needAutoEnableObj = (UnityEngine.Behaviour)LuaInterface.ToLua.CheckObject<UnityEngine.Behaviour>(L, 1);
			PelvaVio.GamePanel.RegisterNeedAutoEnable(needAutoEnableObj);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UnRegisterNeedAutoEnable(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// This mirrors RegisterNeedAutoEnable, with the same Behaviour check on slot 1, and
			// calls the static unregister method.
			UnityEngine.Behaviour needAutoEnableObj = (UnityEngine.Behaviour)LuaInterface.ToLua.CheckObject<UnityEngine.Behaviour>(L, 1);
			PelvaVio.GamePanel.UnRegisterNeedAutoEnable(needAutoEnableObj);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTopParentCanvas(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Any Behaviour is accepted as the starting component. The Canvas returned by the
			// static lookup is pushed back as one result.
			UnityEngine.Behaviour comp = (UnityEngine.Behaviour)LuaInterface.ToLua.CheckObject<UnityEngine.Behaviour>(L, 1);
			UnityEngine.Canvas topParentCanvas = PelvaVio.GamePanel.GetTopParentCanvas(comp);
			LuaInterface.ToLua.PushSealed<UnityEngine.Canvas>(L, topParentCanvas);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReLoadRes(System.IntPtr L)
	{
		int result;
		try
		{
			// ReLoadRes, ReleaseRes and ReleaseImage share one shape: only self is checked, and
			// nothing is returned to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)LuaInterface.ToLua.CheckObject<PelvaVio.GamePanel>(L, 1);
			gamePanel.ReLoadRes();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReleaseRes(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)LuaInterface.ToLua.CheckObject<PelvaVio.GamePanel>(L, 1);
			gamePanel.ReleaseRes();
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
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)LuaInterface.ToLua.CheckObject<PelvaVio.GamePanel>(L, 1);
			gamePanel.ReleaseImage();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayTweenCGAlpha(System.IntPtr L)
	{
		int result;
		try
		{
			// Seven slots are read in this order: self, fValue, fDelay, isFromCurColor,
			// remoteNChild, isIgnoreTimeScale and onFinish. No defaults are applied, so Lua must
			// pass every one, the callback included.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)LuaInterface.ToLua.CheckObject<PelvaVio.GamePanel>(L, 1);
			float fValue = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float fDelay = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The three flags are read with luaL_checkboolean, so each slot must hold a Lua
			// boolean.
			bool isFromCurColor = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			bool remoteNChild = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			bool isIgnoreTimeScale = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			// CheckDelegate wraps the Lua function in slot 7 as a System.Action that the panel can
			// invoke later.
			System.Action onFinish = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 7);
			gamePanel.PlayTweenCGAlpha(fValue, fDelay, isFromCurColor, remoteNChild, isIgnoreTimeScale, onFinish);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsTweenCGAlphaPlaying(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)LuaInterface.ToLua.CheckObject<PelvaVio.GamePanel>(L, 1);
			bool isPlaying = gamePanel.IsTweenCGAlphaPlaying();
			// The playing state goes back as one Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, isPlaying);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCanvasAlpha(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)LuaInterface.ToLua.CheckObject<PelvaVio.GamePanel>(L, 1);
			float canvasAlpha = gamePanel.GetCanvasAlpha();
			// The float alpha is pushed as a Lua number, one result.
			LuaInterface.LuaDLL.lua_pushnumber(L, canvasAlpha);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onDispose(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Property accessors read slot 1 with ToObject, with no type check, and then cast it.
			// If slot 1 is nil, the member access throws and the catch reports it.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)obj;
			System.Action action = gamePanel.onDispose;
			// Push converts the stored System.Action into a Lua value as one result.
			LuaInterface.ToLua.Push(L, action);
			result = 1;
		}
		catch (System.Exception e)
		{
			// Unlike the method callbacks, accessors pass the target and an indexing message to
			// toluaL_exception, so the Lua error can name the property when the target is nil.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDispose on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Canvas(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)obj;
			UnityEngine.Canvas canvas = gamePanel.Canvas;
			LuaInterface.ToLua.PushSealed<UnityEngine.Canvas>(L, canvas);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Canvas on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Transform(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)obj;
			// The Transform property is typed as RectTransform, and that is the type Lua receives.
			UnityEngine.RectTransform transform = gamePanel.Transform;
			LuaInterface.ToLua.PushSealed<UnityEngine.RectTransform>(L, transform);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Transform on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SortingOrder(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)obj;
			int sortingOrder = gamePanel.SortingOrder;
			// SortingOrder is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, sortingOrder);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index SortingOrder on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Enable(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)obj;
			bool enable = gamePanel.Enable;
			LuaInterface.LuaDLL.lua_pushboolean(L, enable);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Enable on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onDispose(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)obj;
			// The setter uses plain assignment, so it replaces any stored delegate instead of
			// adding to it.
			System.Action onDispose = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			gamePanel.onDispose = onDispose;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDispose on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SortingOrder(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)obj;
			// This is the same truncating cast as ManualSetZPos: 10.9 assigned from Lua becomes
			// SortingOrder 10.
			int sortingOrder = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			gamePanel.SortingOrder = sortingOrder;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index SortingOrder on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Enable(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)obj;
			// Enable must be given as a Lua boolean in slot 2.
			bool enable = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gamePanel.Enable = enable;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Enable on a nil value");
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_DisposeTime(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GamePanel gamePanel = (PelvaVio.GamePanel)obj;
			// A fractional value is truncated before storing, so 2.5 becomes DisposeTime 2.
			int disposeTime = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			gamePanel.DisposeTime = disposeTime;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index DisposeTime on a nil value");
		}
		return result;
	}
}
