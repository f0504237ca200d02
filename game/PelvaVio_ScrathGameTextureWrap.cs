/*
 * Exposes PelvaVio.ScrathGameTexture to Lua scripts through ToLua, so Lua can construct it, call
 * its methods and read or write its members. Register builds the Lua class table, and each private
 * static callback is then entered from Lua with the object at stack index 1 and any arguments
 * after it. Each callback checks its arguments, forwards the call to the C# object, pushes any
 * result and returns how many values it pushed. Every callback catches exceptions and passes them
 * to toluaL_exception, so C# failures become Lua errors.
 */
using System;
using LuaInterface;

public class PelvaVio_ScrathGameTextureWrap
{
	/// <summary>
	/// Registration has to run between BeginClass and EndClass. Naming GameTexture as the base type
	/// lets Lua reach inherited members through this class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.ScrathGameTexture), typeof(PelvaVio.GameTexture), null);
		L.RegFunction("SetBackground", new LuaCSFunction(SetBackground));
		L.RegFunction("CheckBgLoaded", new LuaCSFunction(CheckBgLoaded));
		L.RegFunction("IsNullTexture", new LuaCSFunction(IsNullTexture));
		L.RegFunction("Reset", new LuaCSFunction(Reset));
		L.RegFunction("DisposeTexture", new LuaCSFunction(DisposeTexture));
		L.RegFunction("ReLoaded", new LuaCSFunction(ReLoaded));
		L.RegFunction("ScrathState", new LuaCSFunction(ScrathState));
		L.RegFunction("AutoState", new LuaCSFunction(AutoState));
		L.RegFunction("New", new LuaCSFunction(_CreatePelvaVio_ScrathGameTexture));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("OnLoaded", new LuaCSFunction(get_OnLoaded), new LuaCSFunction(set_OnLoaded));
		L.RegVar("OnScrathState", new LuaCSFunction(get_OnScrathState), new LuaCSFunction(set_OnScrathState));
		L.RegVar("Brush", new LuaCSFunction(get_Brush), new LuaCSFunction(set_Brush));
		L.RegVar("loadTexture", new LuaCSFunction(get_loadTexture), new LuaCSFunction(set_loadTexture));
		// Passing null as the setter makes Percent read-only from Lua.
		L.RegVar("Percent", new LuaCSFunction(get_Percent), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_ScrathGameTexture(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.ScrathGameTexture o = new PelvaVio.ScrathGameTexture();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.ScrathGameTexture.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBackground(IntPtr L)
	{
		int result;
		try
		{
			// The count includes self, so tex:SetBackground(bg) has exactly 2 stack entries.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)ToLua.CheckObject<PelvaVio.ScrathGameTexture>(L, 1);
			// The background must also be a ScrathGameTexture; other types fail CheckObject and
			// become a Lua error.
			PelvaVio.ScrathGameTexture bg = (PelvaVio.ScrathGameTexture)ToLua.CheckObject<PelvaVio.ScrathGameTexture>(L, 2);
			scrathGameTexture.SetBackground(bg);
			// Returning 0 tells Lua the call produced no return values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckBgLoaded(IntPtr L)
	{
		int result;
		try
		{
			// Only self is allowed, so any extra argument from Lua raises an error instead of
			// being ignored.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)ToLua.CheckObject<PelvaVio.ScrathGameTexture>(L, 1);
			scrathGameTexture.CheckBgLoaded();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsNullTexture(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)ToLua.CheckObject<PelvaVio.ScrathGameTexture>(L, 1);
			bool isNull = scrathGameTexture.IsNullTexture();
			// The C# bool becomes a Lua boolean, and returning 1 hands that single value back to
			// the caller.
			LuaDLL.lua_pushboolean(L, isNull);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		int result;
		try
		{
			// Reset, DisposeTexture and ReLoaded all follow the same pattern: check self only,
			// forward the call and return nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)ToLua.CheckObject<PelvaVio.ScrathGameTexture>(L, 1);
			scrathGameTexture.Reset();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisposeTexture(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)ToLua.CheckObject<PelvaVio.ScrathGameTexture>(L, 1);
			scrathGameTexture.DisposeTexture();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReLoaded(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)ToLua.CheckObject<PelvaVio.ScrathGameTexture>(L, 1);
			scrathGameTexture.ReLoaded();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ScrathState(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)ToLua.CheckObject<PelvaVio.ScrathGameTexture>(L, 1);
			// luaL_checkboolean raises an error unless argument 2 is a boolean. For example,
			// tex:ScrathState(true) passes true, while tex:ScrathState(1) fails.
			bool state = LuaDLL.luaL_checkboolean(L, 2);
			scrathGameTexture.ScrathState(state);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AutoState(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)ToLua.CheckObject<PelvaVio.ScrathGameTexture>(L, 1);
			// AutoState follows the same argument rules as ScrathState: self plus exactly one
			// boolean.
			bool state = LuaDLL.luaL_checkboolean(L, 2);
			scrathGameTexture.AutoState(state);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnLoaded(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			// ToObject does not check the type. If self is nil, the cast yields null and the
			// member access throws, which the catch reports with the "nil value" message. An
			// object of the wrong type fails at the cast instead.
			o = ToLua.ToObject(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)o;
			Action onLoaded = scrathGameTexture.OnLoaded;
			// The delegate is pushed as it stands, so a Lua script can read back a callback that
			// either C# or Lua assigned.
			ToLua.Push(L, onLoaded);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLoaded on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnScrathState(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)o;
			// OnScrathState takes one int, so a Lua function assigned here receives one number
			// argument when it is invoked.
			Action<int> onScrathState = scrathGameTexture.OnScrathState;
			ToLua.Push(L, onScrathState);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index OnScrathState on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Brush(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)o;
			float brush = scrathGameTexture.Brush;
			// The float is widened to a Lua number when pushed, so Lua sees the same value.
			LuaDLL.lua_pushnumber(L, brush);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index Brush on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loadTexture(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)o;
			UnityEngine.Texture loadTexture = scrathGameTexture.loadTexture;
			// ToLua.Push places the Texture on the Lua stack, including when loadTexture is null.
			ToLua.Push(L, loadTexture);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index loadTexture on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Percent(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)o;
			// Percent is only read here; this wrapper never writes it.
			float percent = scrathGameTexture.Percent;
			LuaDLL.lua_pushnumber(L, percent);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index Percent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnLoaded(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)o;
			// CheckDelegate turns the Lua value at index 2 into an Action. A value that cannot be
			// converted raises a Lua error, and the existing delegate is left unchanged.
			Action onLoaded = ToLua.CheckDelegate<Action>(L, 2);
			scrathGameTexture.OnLoaded = onLoaded;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLoaded on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnScrathState(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)o;
			// The conversion targets Action<int>, matching the OnScrathState getter.
			Action<int> onScrathState = ToLua.CheckDelegate<Action<int>>(L, 2);
			scrathGameTexture.OnScrathState = onScrathState;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index OnScrathState on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Brush(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)o;
			// luaL_checknumber returns a double, which is narrowed to float. Lua values that need
			// more precision than a float can hold are rounded; for example, 0.1 is stored as the
			// nearest float.
			float brush = (float)LuaDLL.luaL_checknumber(L, 2);
			scrathGameTexture.Brush = brush;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index Brush on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loadTexture(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.ScrathGameTexture scrathGameTexture = (PelvaVio.ScrathGameTexture)o;
			// Argument 2 must be a UnityEngine.Texture or a subtype; other values fail CheckObject
			// before any assignment happens.
			UnityEngine.Texture loadTexture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			scrathGameTexture.loadTexture = loadTexture;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index loadTexture on a nil value");
		}
		return result;
	}
}
