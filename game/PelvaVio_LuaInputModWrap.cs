/// <summary>
/// Binds PelvaVio.LuaInputMod to Lua. Every binding returns the number of values it pushed, and on
/// any exception it hands the error to toluaL_exception, so a C# failure becomes a Lua error
/// instead of unwinding through native Lua frames.
/// </summary>
public class PelvaVio_LuaInputModWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar call has
	/// to sit between them to end up on this class's table. Each registration pairs a Lua-visible
	/// name with one of the static wrappers below. Register is called with the LuaState that should
	/// see the type.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
    {
        // The second argument makes System.Object the base type that Lua sees for LuaInputMod.
        L.BeginClass(typeof(PelvaVio.LuaInputMod), typeof(System.Object));
		L.RegFunction("Instance", Instance);
		L.RegFunction("InitInput", InitInput);
		L.RegFunction("CreateMainStick", CreateMainStick);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("SetMainJoyStickVisible", SetMainJoyStickVisible);
		L.RegFunction("SetJoyStickVisible", SetJoyStickVisible);
		L.RegFunction("SetEnableUIDetection", SetEnableUIDetection);
		L.RegFunction("SetUICompatibily", SetUICompatibily);
		L.RegFunction("SetMainJoyStickEnable", SetMainJoyStickEnable);
		L.RegFunction("HideInitLoading", HideInitLoading);
		L.RegFunction("OnMouseDrag", OnMouseDrag);
		L.RegFunction("OnKeyPress", OnKeyPress);
		L.RegFunction("OnKeyUp", OnKeyUp);
		L.RegFunction("OnApplicationPause", OnApplicationPause);
		L.RegFunction("OnKeyDown", OnKeyDown);
		L.RegFunction("OnTempSwitchScene", OnTempSwitchScene);
		L.RegFunction("OnTempSendGMCmd", OnTempSendGMCmd);
		L.RegFunction("OnAutoQuality", OnAutoQuality);
		L.RegFunction("JoyStickDragUp", JoyStickDragUp);
		L.RegFunction("JoyStickDrag", JoyStickDrag);
		L.RegFunction("SetJoyStickAnchorOffet", SetJoyStickAnchorOffet);
		L.RegFunction("GetGameObjectID", GetGameObjectID);
		// The Lua name "New" is bound to the constructor wrapper, not to a method on the object,
		// so Lua builds instances through LuaInputMod.New().
		L.RegFunction("New", _CreatePelvaVio_LuaInputMod);
		// Binding __tostring lets Lua's tostring() on an instance go through ToLua.op_ToString
		// instead of printing a raw userdata.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter registers only a getter, so Lua code can read CHARACTER_ID
		// but this binding gives it no way to assign a new value.
		L.RegVar("CHARACTER_ID", get_CHARACTER_ID, null);
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute marks the static method as a native-callable LuaCSFunction, which
	/// ahead-of-time compiled platforms need for methods handed to native Lua as function pointers.
	/// Every wrapper below carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePelvaVio_LuaInputMod(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the Lua stack. For example,
			// LuaInputMod.New() gives 0 and builds an object, but LuaInputMod:New() passes the
			// class table as an implicit first argument, gives 1, and falls through to the throw.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{
				PelvaVio.LuaInputMod obj = new PelvaVio.LuaInputMod();
				// The new object is pushed onto the stack, and the 1 tells Lua that one result is
				// returned.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			
			// Any nonzero argument count reaches this line and raises a Lua error carrying the
			// message.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaInputMod.New");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Instance(System.IntPtr L)
	{
		try
		{
			// Instance is static, so zero arguments are expected and it must be called as
			// LuaInputMod.Instance(). The colon form would add the class table as one argument and
			// fail this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaInputMod o = PelvaVio.LuaInputMod.Instance();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitInput(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Argument counts include the receiver at index 1, so obj:InitInput(tbl) gives 2. The
			// count is checked before any conversion, so a wrong count fails before InitInput is
			// reached. CheckObject rejects a receiver that is not a LuaInputMod, which also
			// catches a dot call that forgets to pass self.
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// The second argument must be a Lua table, and it is handed on as a LuaTable
			// reference.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.InitInput(arg0);
			// Returning 0 means the Lua caller receives no values. The same holds for every
			// wrapper below that returns 0.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateMainStick(System.IntPtr L)
	{
		try
		{
			// Only the receiver is expected, so calling obj:CreateMainStick() with any extra
			// argument fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			obj.CreateMainStick();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// This call forwards to the object's own Dispose method with no arguments.
			obj.Dispose();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMainJoyStickVisible(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// luaL_checkboolean requires the second argument to be a Lua boolean. The following
			// visibility, detection, compatibility and enable setters and OnApplicationPause read
			// their flag the same way.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetMainJoyStickVisible(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetJoyStickVisible(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetJoyStickVisible(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEnableUIDetection(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEnableUIDetection(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUICompatibily(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetUICompatibily(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMainJoyStickEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetMainJoyStickEnable(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HideInitLoading(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			obj.HideInitLoading();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnMouseDrag(System.IntPtr L)
	{
		try
		{
			// Three arguments are expected: the receiver, a number and a Vector2.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// luaL_checknumber returns a double, and the int cast truncates toward zero, so 2.9
			// arrives as 2 and -1.5 arrives as -1.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The third stack slot is read as a UnityEngine.Vector2 through ToLua.ToVector2.
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			obj.OnMouseDrag(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnKeyPress(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// The same truncation applies here, so obj:OnKeyPress(65.7) passes 65 to OnKeyPress.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnKeyPress(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnKeyUp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// The key code goes through the same double-to-int truncation as in OnKeyPress.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnKeyUp(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnApplicationPause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.OnApplicationPause(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnKeyDown(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// OnKeyDown receives its code through the same checked-number-then-cast path as the
			// other key wrappers.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnKeyDown(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnTempSwitchScene(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// The scene argument is truncated to an int in the same way, so 3.0 and 3.99 both pass
			// 3.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnTempSwitchScene(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnTempSendGMCmd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// The second argument is read as a System.String through ToLua.CheckString before it
			// is forwarded.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.OnTempSendGMCmd(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnAutoQuality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// Only the receiver is taken, and the call passes no arguments on.
			obj.OnAutoQuality();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JoyStickDragUp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// This takes no drag data, only the receiver, so it relies on whatever state the
			// object already holds.
			obj.JoyStickDragUp();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JoyStickDrag(System.IntPtr L)
	{
		try
		{
			// Four arguments are expected: the receiver, two Vector2 values and a number.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			// The checked double is narrowed to single precision for the float parameter, so a Lua
			// value such as 0.1 arrives as the nearest float.
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.JoyStickDrag(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetJoyStickAnchorOffet(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			// A single Vector2 follows the receiver and is passed on unchanged.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.SetJoyStickAnchorOffet(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetGameObjectID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaInputMod obj = (PelvaVio.LuaInputMod)LuaInterface.ToLua.CheckObject<PelvaVio.LuaInputMod>(L, 1);
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			// The string returned by GetGameObjectID is pushed back to Lua as this wrapper's
			// single result, hence the return of 1.
			System.String o = obj.GetGameObjectID(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CHARACTER_ID(System.IntPtr L)
	{
		try
		{
			// The getter uses no instance and pushes the same literal on every read, so from Lua's
			// side CHARACTER_ID behaves as a constant.
			LuaInterface.LuaDLL.lua_pushstring(L, "Character_ID");
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
