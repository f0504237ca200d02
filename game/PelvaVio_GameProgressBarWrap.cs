/*
 * Exposes the PelvaVio.GameProgressBar UI component to Lua scripts through the ToLua binding
 * layer. Register builds the Lua class table, with GameUIComponent as its base, and maps each Lua
 * name to one of the static callbacks below. Each callback receives the raw Lua state, reads its
 * arguments from the Lua stack with index 1 as the bar itself, calls the matching C# member and
 * returns how many values it pushed back. Every callback body except get_OnValueChanged is wrapped
 * in a try block that turns a .NET exception into a Lua error rather than letting it escape into
 * native code.
 */
using System;
using LuaInterface;
using PelvaVio;

public class PelvaVio_GameProgressBarWrap
{
	/// <summary>
	/// Must run while the state is open for class registration; the calls between BeginClass and
	/// EndClass all attach to the same class table, so EndClass has to come last.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameProgressBar), typeof(PelvaVio.GameUIComponent));
		L.RegFunction("SetValueTween", SetValueTween);
		L.RegFunction("AddTweenController", AddTweenController);
		L.RegFunction("ClearTweenCurrValue", ClearTweenCurrValue);
		L.RegFunction("AddValueChangeHandler", AddValueChangeHandler);
		L.RegFunction("AddTweenDoneCallBack", AddTweenDoneCallBack);
		L.RegFunction("RemoveTweenDoneCallBack", RemoveTweenDoneCallBack);
		L.RegFunction("Dispose", Dispose);
		// Lua creates instances with GameProgressBar.New(), which is routed to the constructor
		// callback below.
		L.RegFunction("New", _CreatePelvaVio_GameProgressBar);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("onTweenDone", get_onTweenDone, set_onTweenDone);
		L.RegVar("LevelUp", get_LevelUp, set_LevelUp);
		L.RegVar("Enable", get_Enable, set_Enable);
		L.RegVar("MinValue", get_MinValue, set_MinValue);
		L.RegVar("MaxValue", get_MaxValue, set_MaxValue);
		L.RegVar("WholeNumber", get_WholeNumber, set_WholeNumber);
		// DoIncrease, DoDecrease and SliderSpeedPerSecond get a null getter, so Lua can assign
		// these three but cannot read them back.
		L.RegVar("DoIncrease", null, set_DoIncrease);
		L.RegVar("DoDecrease", null, set_DoDecrease);
		L.RegVar("SliderSpeedPerSecond", null, set_SliderSpeedPerSecond);
		L.RegVar("Value", get_Value, set_Value);
		L.RegVar("ValueStr", get_ValueStr, set_ValueStr);
		L.RegVar("StyleName", get_StyleName, set_StyleName);
		// OnValueChanged is an event, so its getter and setter handle EventObject placeholders
		// rather than the delegate itself.
		L.RegVar("OnValueChanged", get_OnValueChanged, set_OnValueChanged);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_GameProgressBar(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which here is exactly the number
			// of arguments passed to New.
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless constructor is bound. GameProgressBar.New(5), for example,
			// sees a count of 1 and raises the error below.
			if (count == 0)
			{
				PelvaVio.GameProgressBar obj = new PelvaVio.GameProgressBar();
				ToLua.PushObject(L, obj);
				// One value, the new wrapped object, is returned to Lua.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameProgressBar.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetValueTween(IntPtr L)
	{
		try
		{
			// Two stack slots are expected, the bar and the target number, so calling it as
			// bar:SetValueTween(v) with the colon supplies both.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)ToLua.CheckObject<PelvaVio.GameProgressBar>(L, 1);
			// luaL_checknumber returns a double, which is narrowed to float here, so Lua values
			// with more precision than a float are rounded before reaching the bar.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.SetValueTween(arg0);
			// Zero means no return values are pushed to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTweenController(IntPtr L)
	{
		try
		{
			// Only the receiver is expected; any extra argument makes the count check throw, and
			// the catch turns that into a Lua error.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)ToLua.CheckObject<PelvaVio.GameProgressBar>(L, 1);
			obj.AddTweenController();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearTweenCurrValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)ToLua.CheckObject<PelvaVio.GameProgressBar>(L, 1);
			obj.ClearTweenCurrValue();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddValueChangeHandler(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)ToLua.CheckObject<PelvaVio.GameProgressBar>(L, 1);
			// CheckDelegate turns the Lua function in slot 2 into an Action<float> that the bar
			// can invoke with the new value.
			System.Action<System.Single> arg0 = ToLua.CheckDelegate<System.Action<System.Single>>(L, 2);
			obj.AddValueChangeHandler(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTweenDoneCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)ToLua.CheckObject<PelvaVio.GameProgressBar>(L, 1);
			// The add and remove callbacks convert the Lua function the same way, so removal only
			// works if the binding layer yields a delegate equal to the one that was added.
			System.Action arg0 = ToLua.CheckDelegate<System.Action>(L, 2);
			obj.AddTweenDoneCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveTweenDoneCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)ToLua.CheckObject<PelvaVio.GameProgressBar>(L, 1);
			System.Action arg0 = ToLua.CheckDelegate<System.Action>(L, 2);
			obj.RemoveTweenDoneCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)ToLua.CheckObject<PelvaVio.GameProgressBar>(L, 1);
			// Only the C# object is disposed here; the Lua-side reference still exists, so later
			// calls through it reach the disposed object.
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTweenDone(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on. When the Lua receiver was
		// nil, o stays null and the "nil value" message applies.
		object o = null;

		try
		{
			// ToObject does no type check, unlike CheckObject in the methods above. A wrong-type
			// receiver fails at the cast with InvalidCastException, and a nil receiver fails with
			// NullReferenceException at the member access.
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			System.Action ret = obj.onTweenDone;
			// Pushes the current delegate, which may be null if nothing was assigned.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTweenDone on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LevelUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			int ret = obj.LevelUp;
			// LevelUp is an int, so it is pushed as a Lua integer rather than as a float number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LevelUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			bool ret = obj.Enable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MinValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			System.Single ret = obj.MinValue;
			// The float is widened to a double for Lua, so reading it back gives the float's exact
			// value, which may differ slightly from the number first assigned. Assigning 0.1, for
			// example, reads back as about 0.100000001.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MinValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			System.Single ret = obj.MaxValue;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WholeNumber(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			bool ret = obj.WholeNumber;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WholeNumber on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Value(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			System.Single ret = obj.Value;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ValueStr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			System.String ret = obj.ValueStr;
			// The string is pushed by value, so Lua cannot change the bar's text through the
			// returned string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ValueStr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StyleName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			System.String ret = obj.StyleName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StyleName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnValueChanged(IntPtr L)
	{
		// Lua cannot read the live event. It always gets a fresh placeholder carrying only the
		// handler type Action<float>, which Lua-side += and -= fill with an operation and a
		// function before handing it to the setter below.
		ToLua.Push(L, new EventObject(typeof(System.Action<System.Single>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTweenDone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			// Assigning replaces any delegate stored before, unlike AddTweenDoneCallBack.
			System.Action arg0 = ToLua.CheckDelegate<System.Action>(L, 2);
			obj.onTweenDone = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTweenDone on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LevelUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			// The C# cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.LevelUp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LevelUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			// luaL_checkboolean reads slot 2 as a boolean and rejects a value that is not one.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Enable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MinValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.MinValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MinValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WholeNumber(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.WholeNumber = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WholeNumber on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DoIncrease(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DoIncrease = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DoIncrease on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DoDecrease(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DoDecrease = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DoDecrease on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SliderSpeedPerSecond(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			// Write-only from Lua; the speed is narrowed from double to float like the other
			// numeric setters.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SliderSpeedPerSecond = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SliderSpeedPerSecond on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Value(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// This assignment goes straight to the Value property; SetValueTween is the separate
			// method for a tweened change.
			obj.Value = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ValueStr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			// CheckString reads slot 2 as a string; a value it cannot convert raises an exception,
			// which the catch reports to Lua.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ValueStr = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ValueStr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StyleName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.StyleName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StyleName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnValueChanged(IntPtr L)
	{
		try
		{
			// Unlike the property setters, the receiver is type-checked here, and the catch passes
			// no receiver or nil message.
			PelvaVio.GameProgressBar obj = (PelvaVio.GameProgressBar)ToLua.CheckObject(L, 1, typeof(PelvaVio.GameProgressBar));
			EventObject arg0 = null;

			// A plain function or other non-userdata value means Lua tried a direct assignment
			// such as bar.OnValueChanged = f, which events do not allow.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'PelvaVio.GameProgressBar.OnValueChanged' can only appear on the left hand side of += or -= when used outside of the type 'PelvaVio.GameProgressBar'");
			}

			// The placeholder records whether Lua used += or -=, and its func is cast to
			// Action<float>. A function of another delegate type fails that cast, and the catch
			// reports it.
			if (arg0.op == EventOp.Add)
			{
				System.Action<System.Single> ev = (System.Action<System.Single>)arg0.func;
				// Handlers accumulate, so adding the same function twice makes it run twice for
				// each value change.
				obj.OnValueChanged += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action<System.Single> ev = (System.Action<System.Single>)arg0.func;
				obj.OnValueChanged -= ev;
			}

			// An EventObject whose op is neither Add nor Sub falls through both branches and
			// leaves the event unchanged.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
