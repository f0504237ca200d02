/// <summary>
/// Exposes PelvaVio.GameRender2DComponent to Lua through ToLua. Register declares the class with
/// GameUIComponent as its base and binds its methods, a no-argument constructor under New, a
/// __tostring handler and five properties to the static callbacks below. Each callback gets the raw
/// Lua state, reads self from stack slot 1 and any arguments from the following slots, and calls
/// the matching component member. It then returns how many values it pushed: 0 for calls and
/// setters, 1 for getters and New. Method callbacks first check the exact argument count, while
/// property callbacks cast slot 1 directly. A C# exception thrown inside any callback is caught and
/// turned into a Lua error by toluaL_exception, so it does not escape the callback.
/// </summary>
public class PelvaVio_GameRender2DComponentWrap
{
	public PelvaVio_GameRender2DComponentWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// Naming GameUIComponent as base lets Lua reach inherited members through the base class.
		// Every RegFunction and RegVar between this call and EndClass lands on this class, so the
		// two calls must stay paired.
		L.BeginClass(typeof(PelvaVio.GameRender2DComponent),typeof(PelvaVio.GameUIComponent),null);
		L.RegFunction("Load",Load);
		L.RegFunction("LoadEntity",LoadEntity);
		L.RegFunction("SetHumanRidingEntity",SetHumanRidingEntity);
		L.RegFunction("SetLoadedEntity",SetLoadedEntity);
		L.RegFunction("SetCameraSize",SetCameraSize);
		L.RegFunction("SetEntityRelativePos",SetEntityRelativePos);
		L.RegFunction("DisposeModel",DisposeModel);
		L.RegFunction("Dispose",Dispose);
		// New is the Lua-side constructor, called as GameRender2DComponent.New(), and maps to the
		// creation callback that takes no arguments.
		L.RegFunction("New",_CreatePelvaVio_GameRender2DComponent);
		// The shared op_ToString handler makes tostring(obj) in Lua work on this userdata.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter. A null setter, as for PrefabName and
		// LoadComplete, leaves that property readable from Lua but not assignable.
		L.RegVar("onLoadComplete",get_onLoadComplete,set_onLoadComplete);
		L.RegVar("PrefabName",get_PrefabName,null);
		L.RegVar("TexAlpha",get_TexAlpha,set_TexAlpha);
		L.RegVar("IdxUIMaterial",get_IdxUIMaterial,set_IdxUIMaterial);
		L.RegVar("LoadComplete",get_LoadComplete,null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_GameRender2DComponent(System.IntPtr L)
	{
		try
		{
			// For a static call like New, lua_gettop equals the number of arguments passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the empty form is accepted. New(x) with any argument goes to the luaL_throw
			// branch, which raises a Lua error instead of ignoring the extra value.
			if (count == 0)
			{
				PelvaVio.GameRender2DComponent obj = new PelvaVio.GameRender2DComponent();
				// PushObject wraps the new component as Lua userdata, and returning 1 tells Lua
				// that one result is on the stack.
				LuaInterface.ToLua.PushObject(L,obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L,"invalid arguments to ctor method: PelvaVio.GameRender2DComponent.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Load(System.IntPtr L)
	{
		try
		{
			// Slot 1 is self, from obj:Load(name), and slot 2 is the string, so exactly 2 values
			// are required. A dot call such as obj.Load(name) passes only 1 value and fails this
			// check.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject validates that slot 1 holds this component type before the cast.
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GameRender2DComponent>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Load(arg0);
			// Returning 0 means no results go back to Lua.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GameRender2DComponent>(L, 1);
			MUEngine.Entity arg0 = (MUEngine.Entity)LuaInterface.ToLua.CheckObject<MUEngine.Entity>(L, 2);
			obj.LoadEntity(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetHumanRidingEntity(System.IntPtr L)
	{
		try
		{
			// Three slots in order: self, the actor entity, then a string.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GameRender2DComponent>(L, 1);
			PelvaVio.LuaMUActorEntity arg0 = (PelvaVio.LuaMUActorEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetHumanRidingEntity(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLoadedEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GameRender2DComponent>(L, 1);
			PelvaVio.LuaEntity arg0 = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 2);
			obj.SetLoadedEntity(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCameraSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GameRender2DComponent>(L, 1);
			// luaL_checknumber yields a double that is narrowed to float here. For example, 0.1
			// becomes the nearest float, 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetCameraSize(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetEntityRelativePos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GameRender2DComponent>(L, 1);
			// ToVector2 reads slot 2 as a Lua-side Vector2 value, not as two separate numbers.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.SetEntityRelativePos(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int DisposeModel(System.IntPtr L)
	{
		try
		{
			// Only self is passed, so exactly one value must be on the stack. Dispose below
			// follows the same rule.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GameRender2DComponent>(L, 1);
			obj.DisposeModel();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Dispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GameRender2DComponent>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onLoadComplete(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception together with
		// the nil-index message.
		object o = null;

		try
		{
			// ToObject does not type-check. A nil self casts to null, and the member read below
			// then throws; the catch converts that into the nil-index error.
			o = LuaInterface.ToLua.ToObject(L,1);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)o;
			System.Action ret = obj.onLoadComplete;
			// Casting to Delegate selects ToLua's delegate overload of Push.
			LuaInterface.ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLoadComplete on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PrefabName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L,1);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)o;
			string ret = obj.PrefabName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PrefabName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_TexAlpha(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L,1);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)o;
			float ret = obj.TexAlpha;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TexAlpha on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IdxUIMaterial(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L,1);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)o;
			int ret = obj.IdxUIMaterial;
			// IdxUIMaterial goes back to Lua as an integer, unlike TexAlpha, which is pushed as a
			// float number.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IdxUIMaterial on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LoadComplete(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L,1);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)o;
			// LoadComplete can only be read, because its RegVar has no setter.
			bool ret = obj.LoadComplete;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LoadComplete on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onLoadComplete(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L,1);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)o;
			// CheckDelegate converts the Lua function in slot 2 into an Action. Plain assignment
			// replaces any earlier handler rather than adding to it.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.onLoadComplete = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLoadComplete on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_TexAlpha(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L,1);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)o;
			// TexAlpha arrives from Lua as a double and is narrowed to float before it is stored.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TexAlpha = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TexAlpha on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IdxUIMaterial(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L,1);
			PelvaVio.GameRender2DComponent obj = (PelvaVio.GameRender2DComponent)o;
			// The cast to int truncates toward zero, so 2.9 stores 2 and -1.5 stores -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.IdxUIMaterial = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IdxUIMaterial on a nil value");
		}
	}
}
