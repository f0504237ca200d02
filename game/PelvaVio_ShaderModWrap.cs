/*
 * Exposes PelvaVio.ShaderMod to Lua by binding each script-facing name to a static callback. Each
 * instance callback takes the ShaderMod from stack slot 1, which is the receiver of a colon call,
 * converts any later slots to C# values and forwards them to the matching method. The receiver
 * counts toward every argument check, so a method with N parameters expects N+1 stack slots. The
 * static members singleFrame, Instance and SingleFrameRT are reached through property callbacks
 * that read no receiver at all. Each callback catches any .NET exception and hands it back to Lua
 * as a Lua error, so exceptions do not unwind through the native Lua call.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua-facing wrapper for PelvaVio.ShaderMod. Each static method reads its arguments from the Lua
/// stack, calls the instance, and returns how many values it pushed back.
/// </summary>
public class PelvaVio_ShaderModWrap
{
	/// <summary>
	/// Must run against a LuaState before scripts use PelvaVio.ShaderMod. The string given to each
	/// RegFunction is the name scripts call, so renaming a C# method leaves the script-facing name
	/// unchanged unless the string is edited too.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registering PrilaTia as the base lets scripts reach inherited members through this
		// class. Every registration must sit between BeginClass and EndClass.
		L.BeginClass(typeof(PelvaVio.ShaderMod), typeof(PelvaVio.PrilaTia), null);
		L.RegFunction("StartLowHpShader", StartLowHpShader);
		L.RegFunction("StopLowHpShader", StopLowHpShader);
		L.RegFunction("StartOldFilmShader", StartOldFilmShader);
		L.RegFunction("StopOldFilmShader", StopOldFilmShader);
		L.RegFunction("StartMotionBlurShader", StartMotionBlurShader);
		L.RegFunction("StopMotionBlurShader", StopMotionBlurShader);
		L.RegFunction("StartBlendShader", StartBlendShader);
		L.RegFunction("StopBlendShader", StopBlendShader);
		L.RegFunction("ClearBlendShader", ClearBlendShader);
		L.RegFunction("StartGrayShader", StartGrayShader);
		L.RegFunction("StopGrayShader", StopGrayShader);
		L.RegFunction("StartWaterWaveShader", StartWaterWaveShader);
		L.RegFunction("SetWaterWaveProperty", SetWaterWaveProperty);
		L.RegFunction("SetWaterWaveFadeOutTexture", SetWaterWaveFadeOutTexture);
		L.RegFunction("StopWaterWaveEffect", StopWaterWaveEffect);
		L.RegFunction("StartGradulChangeShader", StartGradulChangeShader);
		L.RegFunction("SetGradulChangeProperty", SetGradulChangeProperty);
		L.RegFunction("StartHSVShader", StartHSVShader);
		L.RegFunction("StopHSVShader", StopHSVShader);
		// Scripts build instances through ShaderMod.New(), which is routed to the constructor
		// callback below.
		L.RegFunction("New", _CreatePelvaVio_ShaderMod);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// singleFrame is registered with both a getter and a setter, so scripts may assign it.
		// Instance and SingleFrameRT pass null as the setter and are read-only from Lua.
		L.RegVar("singleFrame", get_singleFrame, set_singleFrame);
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("SingleFrameRT", get_SingleFrameRT, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_ShaderMod(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.ShaderMod obj = new PelvaVio.ShaderMod();
				ToLua.PushObject(L, obj);
				return 1;
			}

			// Raises a Lua error with this message instead of returning a value, so a caller with
			// the wrong arguments never receives an object.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.ShaderMod.New");
		}
		catch (Exception e)
		{
			// Turns the .NET exception into a Lua error, so the script sees a failure and the
			// exception does not cross back into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartLowHpShader(IntPtr L)
	{
		try
		{
			// Rejects any call whose stack holds a number of slots other than exactly one.
			ToLua.CheckArgsCount(L, 1);
			// Slot 1 must hold a ShaderMod. Any other value fails the check before the effect
			// method is reached.
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StartLowHpShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopLowHpShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StopLowHpShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartOldFilmShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StartOldFilmShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopOldFilmShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StopOldFilmShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartMotionBlurShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StartMotionBlurShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopMotionBlurShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StopMotionBlurShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartBlendShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StartBlendShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopBlendShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StopBlendShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearBlendShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.ClearBlendShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartGrayShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StartGrayShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopGrayShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StopGrayShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartWaterWaveShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StartWaterWaveShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetWaterWaveProperty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			// Lua numbers are doubles and are narrowed to float here. A value such as 0.1
			// therefore reaches the method only as its nearest float.
			float time = (float)LuaDLL.luaL_checknumber(L, 2);
			float ratio = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetWaterWaveProperty(time, ratio);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetWaterWaveFadeOutTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			obj.SetWaterWaveFadeOutTexture(texture);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Its Lua name ends in Effect, not Shader, so scripts must call StopWaterWaveEffect.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopWaterWaveEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StopWaterWaveEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartGradulChangeShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StartGradulChangeShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetGradulChangeProperty(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Receiver plus name only, so xWeight, yWeight and threshold all default to 1f.
			if (count == 2)
			{
				PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
				string shaderName = ToLua.CheckString(L, 2);
				obj.SetGradulChangeProperty(shaderName, 1f, 1f, 1f);
				return 0;
			}
			if (count == 3)
			{
				PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
				string shaderName = ToLua.CheckString(L, 2);
				float xWeight = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.SetGradulChangeProperty(shaderName, xWeight, 1f, 1f);
				return 0;
			}
			// Receiver, name, xWeight and yWeight are given, and only threshold defaults to 1f.
			if (count == 4)
			{
				PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
				string shaderName = ToLua.CheckString(L, 2);
				float xWeight = (float)LuaDLL.luaL_checknumber(L, 3);
				float yWeight = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.SetGradulChangeProperty(shaderName, xWeight, yWeight, 1f);
				return 0;
			}
			// All four values come from the script and none are filled in.
			if (count == 5)
			{
				PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
				string shaderName = ToLua.CheckString(L, 2);
				float xWeight = (float)LuaDLL.luaL_checknumber(L, 3);
				float yWeight = (float)LuaDLL.luaL_checknumber(L, 4);
				float threshold = (float)LuaDLL.luaL_checknumber(L, 5);
				obj.SetGradulChangeProperty(shaderName, xWeight, yWeight, threshold);
				return 0;
			}

			// Reached for counts below 2 or above 5, such as a call with no name.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.ShaderMod.SetGradulChangeProperty");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartHSVShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			float h = (float)LuaDLL.luaL_checknumber(L, 2);
			float s = (float)LuaDLL.luaL_checknumber(L, 3);
			float v = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.StartHSVShader(h, s, v);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopHSVShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShaderMod obj = (PelvaVio.ShaderMod)ToLua.CheckObject<PelvaVio.ShaderMod>(L, 1);
			obj.StopHSVShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_singleFrame(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, PelvaVio.ShaderMod.singleFrame);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Pushes whatever Instance currently holds. No receiver is read because the property
			// is static.
			ToLua.PushObject(L, PelvaVio.ShaderMod.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SingleFrameRT(IntPtr L)
	{
		try
		{
			// The cast selects the UnityEngine.Object overload of Push rather than the general
			// object one.
			ToLua.Push(L, (UnityEngine.Object)PelvaVio.ShaderMod.SingleFrameRT);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_singleFrame(IntPtr L)
	{
		try
		{
			// The assigned value sits in slot 2 and must be a Lua boolean for the check to pass.
			// Slot 1 is not read because singleFrame is static.
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			PelvaVio.ShaderMod.singleFrame = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
