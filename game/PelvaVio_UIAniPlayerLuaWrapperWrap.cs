/// <summary>
/// Binding for PelvaVio.UIAniPlayerLuaWrapper, a plain C# object that Lua builds with New around an
/// existing UIAniPlayer.
/// </summary>
public class PelvaVio_UIAniPlayerLuaWrapperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// With object as the base type there is no Unity base binding. Only the members registered
		// here are reachable from Lua.
		L.BeginClass(typeof(PelvaVio.UIAniPlayerLuaWrapper), typeof(object));
		L.RegFunction("PlayAni", PlayAni);
		L.RegFunction("PlayAniToEnd", PlayAniToEnd);
		L.RegFunction("PlayStateToEnd", PlayStateToEnd);
		L.RegFunction("ResetAnimatorSpeed", ResetAnimatorSpeed);
		L.RegFunction("ResetToDefault", ResetToDefault);
		// New is called with a dot, as in UIAniPlayerLuaWrapper.New(player), so index 1 holds the
		// UIAniPlayer itself rather than a receiver.
		L.RegFunction("New", _CreatePelvaVio_UIAniPlayerLuaWrapper);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("IsPlaying", get_IsPlaying, null);
		L.RegVar("AnimatorSpeed", get_AnimatorSpeed, set_AnimatorSpeed);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePelvaVio_UIAniPlayerLuaWrapper(System.IntPtr L)
	{
		try
		{
			// Only the one-argument form exists. Zero arguments, or two and more, fall to the
			// error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				PelvaVio.UIAniPlayer arg0 = (PelvaVio.UIAniPlayer)LuaInterface.ToLua.CheckObject<PelvaVio.UIAniPlayer>(L, 1);
				PelvaVio.UIAniPlayerLuaWrapper obj = new PelvaVio.UIAniPlayerLuaWrapper(arg0);
				// PushObject hands the new wrapper to Lua as userdata, and it is the one value
				// returned.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.UIAniPlayerLuaWrapper.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayAni(System.IntPtr L)
	{
		try
		{
			// The three slots are the receiver, the name string and a Lua function.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.UIAniPlayerLuaWrapper obj = (PelvaVio.UIAniPlayerLuaWrapper)LuaInterface.ToLua.CheckObject<PelvaVio.UIAniPlayerLuaWrapper>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckDelegate turns the Lua function at index 3 into a System.Action that the C#
			// side can invoke later. A non-function value raises a Lua error.
			System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
			bool o = obj.PlayAni(arg0, arg1);
			// The bool from PlayAni is the single value returned to Lua.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayAniToEnd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.UIAniPlayerLuaWrapper obj = (PelvaVio.UIAniPlayerLuaWrapper)LuaInterface.ToLua.CheckObject<PelvaVio.UIAniPlayerLuaWrapper>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PlayAniToEnd(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayStateToEnd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.UIAniPlayerLuaWrapper obj = (PelvaVio.UIAniPlayerLuaWrapper)LuaInterface.ToLua.CheckObject<PelvaVio.UIAniPlayerLuaWrapper>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PlayStateToEnd(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResetAnimatorSpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.UIAniPlayerLuaWrapper obj = (PelvaVio.UIAniPlayerLuaWrapper)LuaInterface.ToLua.CheckObject<PelvaVio.UIAniPlayerLuaWrapper>(L, 1);
			obj.ResetAnimatorSpeed();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResetToDefault(System.IntPtr L)
	{
		try
		{
			// The two slots are the receiver and one string argument.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.UIAniPlayerLuaWrapper obj = (PelvaVio.UIAniPlayerLuaWrapper)LuaInterface.ToLua.CheckObject<PelvaVio.UIAniPlayerLuaWrapper>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ResetToDefault(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsPlaying(System.IntPtr L)
	{
		// o is declared outside the try so the catch can still see it and tell a nil receiver
		// apart from other failures.
		object o = null;

		try
		{
			// Property accessors skip CheckObject. A receiver of the wrong type fails at the cast
			// below, and that failure is reported through the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.UIAniPlayerLuaWrapper obj = (PelvaVio.UIAniPlayerLuaWrapper)o;
			bool ret = obj.IsPlaying;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// If o is null, for example when the receiver was nil, the nil-value message is
			// raised. Otherwise the original exception is reported.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPlaying on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AnimatorSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.UIAniPlayerLuaWrapper obj = (PelvaVio.UIAniPlayerLuaWrapper)o;
			float ret = obj.AnimatorSpeed;
			// The float value is widened and pushed as a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimatorSpeed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AnimatorSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.UIAniPlayerLuaWrapper obj = (PelvaVio.UIAniPlayerLuaWrapper)o;
			// Index 2 holds the value being assigned, and luaL_checknumber raises a Lua error for
			// a non-number. The cast from double to float loses precision, so an assigned 0.1 is
			// stored as the nearest float rather than exactly.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.AnimatorSpeed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimatorSpeed on a nil value");
		}
	}
}
