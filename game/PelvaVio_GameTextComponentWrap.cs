/*
 * Exposes PelvaVio.GameTextComponent to Lua scripts through ToLua. Register builds the Lua class
 * table, and each private static callback reads its arguments from the Lua stack, calls the
 * matching C# member and pushes any result back. Every callback returns the number of values it
 * pushed: 1 for getters and queries, 0 for setters and actions. Methods check the receiver with
 * CheckObject and demand an exact argument count, while property accessors only fetch index 1 with
 * ToObject and cast it. Every callback catches C# exceptions and turns them into Lua errors
 * through toluaL_exception, so none crosses back into the Lua runtime.
 */
using System;
using LuaInterface;
using PelvaVio;
using UnityEngine;

public class PelvaVio_GameTextComponentWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket all registrations for this type, so every RegFunction and
	/// RegVar must sit between them. Naming GameUIComponent as the base lets Lua look up inherited
	/// members through that base class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(global::PelvaVio.GameTextComponent), typeof(global::PelvaVio.GameUIComponent), null);
		L.RegFunction("GetUpdatedLabelHeight", new LuaCSFunction(GetUpdatedLabelHeight));
		L.RegFunction("SetGradientColor", new LuaCSFunction(SetGradientColor));
		L.RegFunction("SetOutlineColor", new LuaCSFunction(SetOutlineColor));
		L.RegFunction("BeginTypeWriterShow", new LuaCSFunction(BeginTypeWriterShow));
		L.RegFunction("IsTypeWriterShowTextFinished", new LuaCSFunction(IsTypeWriterShowTextFinished));
		L.RegFunction("FinishTypeWriterShowText", new LuaCSFunction(FinishTypeWriterShowText));
		L.RegFunction("FadeAlpha", new LuaCSFunction(FadeAlpha));
		// New is the Lua-side constructor, and __tostring routes tostring(obj) through ToLua's
		// op_ToString.
		L.RegFunction("New", new LuaCSFunction(_CreatePelvaVio_GameTextComponent));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so both a Lua read of obj.alpha and an
		// assignment like obj.alpha = 0.5 reach the C# property.
		L.RegVar("Text", new LuaCSFunction(get_Text), new LuaCSFunction(set_Text));
		L.RegVar("color", new LuaCSFunction(get_color), new LuaCSFunction(set_color));
		L.RegVar("alpha", new LuaCSFunction(get_alpha), new LuaCSFunction(set_alpha));
		L.RegVar("FontSize", new LuaCSFunction(get_FontSize), new LuaCSFunction(set_FontSize));
		L.EndClass();
	}

	/// <summary>
	/// Accepts only a call with no arguments. With zero stack values it creates a component and
	/// pushes it as the single result; any other count raises a Lua error through luaL_throw
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameTextComponent(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				GameTextComponent o = new GameTextComponent();
				ToLua.PushObject(L, o);
				result = 1;
				return result;
			}
			result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameTextComponent.New");
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUpdatedLabelHeight(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the receiver, so Lua's obj:GetUpdatedLabelHeight() is exactly one
			// argument. The float height goes back as a Lua number.
			ToLua.CheckArgsCount(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)ToLua.CheckObject<PelvaVio.GameTextComponent>(L, 1);
			float updatedLabelHeight = gameTextComponent.GetUpdatedLabelHeight();
			LuaDLL.lua_pushnumber(L, updatedLabelHeight);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGradientColor(IntPtr L)
	{
		int result;
		try
		{
			// Three values are expected: the receiver, then the top and bottom colors, read with
			// ToColor in that order and passed straight to SetGradientColor.
			ToLua.CheckArgsCount(L, 3);
			GameTextComponent gameTextComponent = (GameTextComponent)ToLua.CheckObject<PelvaVio.GameTextComponent>(L, 1);
			Color top = ToLua.ToColor(L, 2);
			Color bottom = ToLua.ToColor(L, 3);
			gameTextComponent.SetGradientColor(top, bottom);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOutlineColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameTextComponent gameTextComponent = (GameTextComponent)ToLua.CheckObject<PelvaVio.GameTextComponent>(L, 1);
			Color color = ToLua.ToColor(L, 2);
			gameTextComponent.SetOutlineColor(color);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BeginTypeWriterShow(IntPtr L)
	{
		int result;
		try
		{
			// Four values are expected: the receiver, text, tick count and speed. Lua numbers
			// arrive as doubles, so the int cast truncates the tick count toward zero (3.9 becomes
			// 3) and the speed is narrowed to float.
			ToLua.CheckArgsCount(L, 4);
			GameTextComponent gameTextComponent = (GameTextComponent)ToLua.CheckObject<PelvaVio.GameTextComponent>(L, 1);
			string text = ToLua.CheckString(L, 2);
			int tickCount = (int)LuaDLL.luaL_checknumber(L, 3);
			float speed = (float)LuaDLL.luaL_checknumber(L, 4);
			gameTextComponent.BeginTypeWriterShow(text, tickCount, speed);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsTypeWriterShowTextFinished(IntPtr L)
	{
		int result;
		try
		{
			// Lets a script poll the state after BeginTypeWriterShow. The C# bool is pushed as a
			// Lua boolean, giving one result.
			ToLua.CheckArgsCount(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)ToLua.CheckObject<PelvaVio.GameTextComponent>(L, 1);
			bool o = gameTextComponent.IsTypeWriterShowTextFinished();
			LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FinishTypeWriterShowText(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)ToLua.CheckObject<PelvaVio.GameTextComponent>(L, 1);
			gameTextComponent.FinishTypeWriterShowText();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FadeAlpha(IntPtr L)
	{
		int result;
		try
		{
			// After the receiver come from, to and time, each checked as a number and narrowed to
			// float. Nothing is pushed back, so the Lua call yields no values.
			ToLua.CheckArgsCount(L, 4);
			GameTextComponent gameTextComponent = (GameTextComponent)ToLua.CheckObject<PelvaVio.GameTextComponent>(L, 1);
			float from = (float)LuaDLL.luaL_checknumber(L, 2);
			float to = (float)LuaDLL.luaL_checknumber(L, 3);
			float time = (float)LuaDLL.luaL_checknumber(L, 4);
			gameTextComponent.FadeAlpha(from, to, time);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Property accessors skip type checks: ToObject returns whatever sits at index 1. A nil or
	/// foreign receiver therefore fails at the cast or member access inside the try. The exception
	/// is passed to toluaL_exception together with obj and a nil-index message for the error
	/// report.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Text(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)obj;
			string text = gameTextComponent.Text;
			LuaDLL.lua_pushstring(L, text);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Text on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_color(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)obj;
			Color o = gameTextComponent.color;
			// The Color goes back to Lua through ToLua.Push rather than as a plain number.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_alpha(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)obj;
			float alpha = gameTextComponent.alpha;
			LuaDLL.lua_pushnumber(L, alpha);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index alpha on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FontSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)obj;
			int fontSize = gameTextComponent.FontSize;
			// FontSize is pushed as a Lua integer, unlike alpha, which goes out as a number.
			LuaDLL.lua_pushinteger(L, fontSize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index FontSize on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Text(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)obj;
			// The new value is read from index 2. A value that CheckString rejects raises an error
			// before the property is assigned.
			string text = ToLua.CheckString(L, 2);
			gameTextComponent.Text = text;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Text on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_color(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)obj;
			Color newColor = ToLua.ToColor(L, 2);
			gameTextComponent.color = newColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_alpha(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)obj;
			// Unlike the receiver, the new alpha is type-checked: luaL_checknumber raises a Lua
			// error for a non-number.
			float alpha = (float)LuaDLL.luaL_checknumber(L, 2);
			gameTextComponent.alpha = alpha;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index alpha on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_FontSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameTextComponent gameTextComponent = (GameTextComponent)obj;
			// A fractional Lua number is truncated toward zero, so obj.FontSize = 20.7 stores 20.
			int fontSize = (int)LuaDLL.luaL_checknumber(L, 2);
			gameTextComponent.FontSize = fontSize;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index FontSize on a nil value");
		}
		return result;
	}
}
