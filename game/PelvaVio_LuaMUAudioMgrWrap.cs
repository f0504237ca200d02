/*
 * Exposes PelvaVio.LuaMUAudioMgr to Lua scripts through tolua. Register binds each Lua-visible
 * name to a static callback. Each callback reads its receiver and arguments from the Lua stack,
 * calls the matching C# member and returns how many values it pushed. Overloads are chosen only by
 * how many stack slots arrive, with the receiver counted as slot 1, so an optional argument can
 * only be given after all the ones before it. Exceptions inside a callback are turned into Lua
 * errors by toluaL_exception instead of crossing the native boundary. All four properties get both
 * a getter and a setter.
 */
using System;
using LuaInterface;

public class PelvaVio_LuaMUAudioMgrWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must stay between BeginClass and EndClass, which open and
	/// close the class table that scripts see. The class is registered with System.Object as its
	/// base.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.LuaMUAudioMgr), typeof(System.Object));
		L.RegFunction("Create", Create);
		L.RegFunction("AddSound", AddSound);
		L.RegFunction("AddMainSound", AddMainSound);
		L.RegFunction("PlayAudio", PlayAudio);
		L.RegFunction("GetSoundLengthByName", GetSoundLengthByName);
		L.RegFunction("RemoveSound", RemoveSound);
		L.RegFunction("StopAudio", StopAudio);
		L.RegFunction("SetAllSilenceSwitch", SetAllSilenceSwitch);
		L.RegFunction("SetListenerObj3dPos", SetListenerObj3dPos);
		L.RegFunction("ResumeAudio", ResumeAudio);
		L.RegFunction("ResumeAudioAfterPause", ResumeAudioAfterPause);
		L.RegFunction("PauseAudioByType", PauseAudioByType);
		L.RegFunction("ResumeAudioByType", ResumeAudioByType);
		L.RegFunction("StopAudioByType", StopAudioByType);
		L.RegFunction("PlayAudioByType", PlayAudioByType);
		// New wraps the parameterless constructor, while Create wraps an existing MUAudioMgr, so
		// the two are separate entry points for getting an instance.
		L.RegFunction("New", _CreatePelvaVio_LuaMUAudioMgr);
		// Routes tostring(obj) in a script to ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each property is registered with both a getter and a setter, so scripts can read and
		// assign all four.
		L.RegVar("SwitchEffect", get_SwitchEffect, set_SwitchEffect);
		L.RegVar("SwitchBgm", get_SwitchBgm, set_SwitchBgm);
		L.RegVar("EffectVolume", get_EffectVolume, set_EffectVolume);
		L.RegVar("BgmVolume", get_BgmVolume, set_BgmVolume);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets the method be called through a native function pointer under
	/// ahead-of-time compilation. Every callback handed to RegFunction or RegVar carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_LuaMUAudioMgr(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of stack slots, which is the argument count for this
			// call.
			int count = LuaDLL.lua_gettop(L);

			// Only the no-argument form exists. Any argument, even nil, reaches the error branch.
			if (count == 0)
			{
				PelvaVio.LuaMUAudioMgr obj = new PelvaVio.LuaMUAudioMgr();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error, and its return value only satisfies the callback
				// signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaMUAudioMgr.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			// Create is called without a receiver, so exactly one slot holds the MUAudioMgr to
			// wrap.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when slot 1 is not an MUAudioMgr, before the C#
			// Create runs.
			MUEngine.MUAudioMgr arg0 = (MUEngine.MUAudioMgr)ToLua.CheckObject<MUEngine.MUAudioMgr>(L, 1);
			PelvaVio.LuaMUAudioMgr o = PelvaVio.LuaMUAudioMgr.Create(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddSound(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The branches run from 3 to 9 slots, and each step adds one trailing argument in the
			// fixed order name, GameObject, bool, bool, AudioType, bool, bool, callback. For
			// example, giving an AudioType needs both booleans before it, a count of 6, and a
			// callback needs all eight arguments, a count of 9.
			if (count == 3)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// The GameObject in slot 3 is required in every form, unlike AddMainSound, which
				// takes none.
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
				UnityEngine.AudioSource o = obj.AddSound(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
				// The overload is already fixed by the slot count, so a slot 4 that is not a Lua
				// boolean raises an error instead of trying another form.
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				UnityEngine.AudioSource o = obj.AddSound(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				UnityEngine.AudioSource o = obj.AddSound(arg0, arg1, arg2, arg3);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 6)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				// CheckObject with a Type checks slot 6 against AudioType and returns it as an
				// object, and the cast unboxes it to the enum.
				MUEngine.AudioType arg4 = (MUEngine.AudioType)ToLua.CheckObject(L, 6, typeof(MUEngine.AudioType));
				UnityEngine.AudioSource o = obj.AddSound(arg0, arg1, arg2, arg3, arg4);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 7)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				MUEngine.AudioType arg4 = (MUEngine.AudioType)ToLua.CheckObject(L, 6, typeof(MUEngine.AudioType));
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				UnityEngine.AudioSource o = obj.AddSound(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 8)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				MUEngine.AudioType arg4 = (MUEngine.AudioType)ToLua.CheckObject(L, 6, typeof(MUEngine.AudioType));
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
				UnityEngine.AudioSource o = obj.AddSound(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 9)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				MUEngine.AudioType arg4 = (MUEngine.AudioType)ToLua.CheckObject(L, 6, typeof(MUEngine.AudioType));
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
				// CheckDelegate turns the Lua function in slot 9 into a System.Action that C# can
				// invoke later.
				System.Action arg7 = ToLua.CheckDelegate<System.Action>(L, 9);
				UnityEngine.AudioSource o = obj.AddSound(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Fewer than 3 or more than 9 slots match no overload. A call that leaves out the
				// GameObject is one example.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUAudioMgr.AddSound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddMainSound(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// This uses the same count-based scheme as AddSound without the GameObject. It accepts
			// 2 to 8 slots, with arguments in the order name, bool, bool, AudioType, bool, bool,
			// callback. A count of 5, for example, supplies the AudioType after two booleans.
			if (count == 2)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// The AudioSource returned by the C# method is pushed back as the single Lua
				// result.
				UnityEngine.AudioSource o = obj.AddMainSound(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.AudioSource o = obj.AddMainSound(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				UnityEngine.AudioSource o = obj.AddMainSound(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				MUEngine.AudioType arg3 = (MUEngine.AudioType)ToLua.CheckObject(L, 5, typeof(MUEngine.AudioType));
				UnityEngine.AudioSource o = obj.AddMainSound(arg0, arg1, arg2, arg3);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 6)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				MUEngine.AudioType arg3 = (MUEngine.AudioType)ToLua.CheckObject(L, 5, typeof(MUEngine.AudioType));
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				UnityEngine.AudioSource o = obj.AddMainSound(arg0, arg1, arg2, arg3, arg4);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 7)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				MUEngine.AudioType arg3 = (MUEngine.AudioType)ToLua.CheckObject(L, 5, typeof(MUEngine.AudioType));
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				UnityEngine.AudioSource o = obj.AddMainSound(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 8)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				MUEngine.AudioType arg3 = (MUEngine.AudioType)ToLua.CheckObject(L, 5, typeof(MUEngine.AudioType));
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				System.Action arg6 = ToLua.CheckDelegate<System.Action>(L, 8);
				UnityEngine.AudioSource o = obj.AddMainSound(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Counts outside 2 to 8 raise this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUAudioMgr.AddMainSound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayAudio(IntPtr L)
	{
		try
		{
			// PlayAudio takes nothing beyond the receiver, so exactly one slot is required.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
			obj.PlayAudio();
			// Nothing is pushed, so the Lua call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSoundLengthByName(IntPtr L)
	{
		try
		{
			// Exactly two slots are required: the receiver and the sound name, which must be a
			// string.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			float o = obj.GetSoundLengthByName(arg0);
			// The float length widens exactly to a Lua double, so 0.1f reads back as
			// 0.100000001490116.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveSound(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two slots pass only the AudioSource to the one-argument overload. A third slot must
			// be a boolean and goes to the two-argument overload.
			if (count == 2)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				UnityEngine.AudioSource arg0 = (UnityEngine.AudioSource)ToLua.CheckObject<UnityEngine.AudioSource>(L, 2);
				obj.RemoveSound(arg0);
				return 0;
			}
			else if (count == 3)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				UnityEngine.AudioSource arg0 = (UnityEngine.AudioSource)ToLua.CheckObject<UnityEngine.AudioSource>(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.RemoveSound(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUAudioMgr.RemoveSound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopAudio(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With only the receiver, the flagless C# StopAudio overload runs. A second slot must
			// be a Lua boolean.
			if (count == 1)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				obj.StopAudio();
				return 0;
			}
			else if (count == 2)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.StopAudio(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUAudioMgr.StopAudio");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAllSilenceSwitch(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// This follows the same one-or-two-slot pattern as StopAudio. The flagless form calls
			// the parameterless C# overload.
			if (count == 1)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				obj.SetAllSilenceSwitch();
				return 0;
			}
			else if (count == 2)
			{
				PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetAllSilenceSwitch(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUAudioMgr.SetAllSilenceSwitch");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetListenerObj3dPos(IntPtr L)
	{
		try
		{
			// ToVector3 reads slot 2 as one Lua vector, not three separate numbers.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetListenerObj3dPos(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResumeAudio(IntPtr L)
	{
		try
		{
			// ResumeAudio and ResumeAudioAfterPause have the same shape: exactly two slots, the
			// receiver and the AudioSource to act on.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
			UnityEngine.AudioSource arg0 = (UnityEngine.AudioSource)ToLua.CheckObject<UnityEngine.AudioSource>(L, 2);
			obj.ResumeAudio(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResumeAudioAfterPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
			UnityEngine.AudioSource arg0 = (UnityEngine.AudioSource)ToLua.CheckObject<UnityEngine.AudioSource>(L, 2);
			obj.ResumeAudioAfterPause(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PauseAudioByType(IntPtr L)
	{
		try
		{
			// The four ByType callbacks each take exactly one AudioType after the receiver and
			// push nothing back to Lua.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
			MUEngine.AudioType arg0 = (MUEngine.AudioType)ToLua.CheckObject(L, 2, typeof(MUEngine.AudioType));
			obj.PauseAudioByType(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResumeAudioByType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
			MUEngine.AudioType arg0 = (MUEngine.AudioType)ToLua.CheckObject(L, 2, typeof(MUEngine.AudioType));
			obj.ResumeAudioByType(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopAudioByType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
			MUEngine.AudioType arg0 = (MUEngine.AudioType)ToLua.CheckObject(L, 2, typeof(MUEngine.AudioType));
			obj.StopAudioByType(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayAudioByType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)ToLua.CheckObject<PelvaVio.LuaMUAudioMgr>(L, 1);
			MUEngine.AudioType arg0 = (MUEngine.AudioType)ToLua.CheckObject(L, 2, typeof(MUEngine.AudioType));
			obj.PlayAudioByType(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SwitchEffect(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass along whatever receiver was
		// read.
		object o = null;

		try
		{
			// ToObject does no type check. A nil receiver leaves o null and fails at the property
			// read, and a receiver of another type fails at the cast.
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)o;
			bool ret = obj.SwitchEffect;
			// The flag is pushed as a Lua boolean, not a number.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// o is passed with the nil-index message, so toluaL_exception can tell a nil receiver
			// apart from a failure inside the property.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SwitchEffect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SwitchBgm(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)o;
			bool ret = obj.SwitchBgm;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SwitchBgm on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EffectVolume(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)o;
			float ret = obj.EffectVolume;
			// The float volume widens exactly to a Lua double on the way out.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectVolume on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BgmVolume(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)o;
			float ret = obj.BgmVolume;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BgmVolume on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SwitchEffect(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters read the receiver in the same untyped way as the getters, so a nil or
			// wrong-typed slot 1 ends in the catch block with this property's message.
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)o;
			// A slot 2 that is not a Lua boolean raises an error before the assignment runs, so
			// the old value stays in place.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SwitchEffect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SwitchEffect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SwitchBgm(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SwitchBgm = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SwitchBgm on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_EffectVolume(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)o;
			// luaL_checknumber returns a double, and the cast to float drops precision beyond
			// about seven significant digits, so 16777217 arrives as 16777216. This wrapper
			// applies no range check before assigning.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.EffectVolume = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectVolume on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BgmVolume(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUAudioMgr obj = (PelvaVio.LuaMUAudioMgr)o;
			// The conversion is the same as for EffectVolume, and this wrapper does no clamping.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.BgmVolume = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BgmVolume on a nil value");
		}
	}
}
