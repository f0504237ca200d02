/*
 * Lets Lua obtain the PCScanCodeLogin MonoBehaviour, start its request, set and timer calls, and
 * read or replace its five string callbacks. Lua first calls the static GetInstance with a dot,
 * then makes every other call on the returned object with a colon. Slot 1 is therefore self, and
 * each argument count includes it. None of the request methods pushes a value back, so in this
 * wrapper the only values Lua can read from the object are the LuaCallback_* fields. Each field
 * getter and setter works on the same object, and a setter replaces whatever delegate was there
 * before.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.PCScanCodeLogin into Lua: the PC sign-in and pay requests by QR code, each
/// answered through the LuaCallback_* field Lua sets (the reply's JSON text).
/// </summary>
public class PelvaVio_PCScanCodeLoginWrap
{
	public static void Register(LuaState L)
	{
		// MonoBehaviour is given as the base so Lua can reach members registered for it on this
		// object as well.
		L.BeginClass(typeof(PelvaVio.PCScanCodeLogin), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("GetPCLoginCode", GetPCLoginCode);
		L.RegFunction("GetQRScanResult", GetQRScanResult);
		L.RegFunction("ChangeToken", ChangeToken);
		L.RegFunction("GetPayCode", GetPayCode);
		L.RegFunction("GetPayResult", GetPayResult);
		L.RegFunction("SetPcLoginUuid", SetPcLoginUuid);
		L.RegFunction("SetToken", SetToken);
		L.RegFunction("SetPcPayUuid", SetPcPayUuid);
		L.RegFunction("SetTimerLoginResult", SetTimerLoginResult);
		L.RegFunction("SetTimerScanPay", SetTimerScanPay);
		L.RegFunction("StopAllCoroutine", StopAllCoroutine);
		L.RegFunction("SyncUserInfo", SyncUserInfo);
		L.RegFunction("SyncUserInfo2", SyncUserInfo2);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each callback field gets both a getter and a setter, so Lua uses plain field syntax, for
		// example login.LuaCallback_GetCode = function(s) end.
		L.RegVar("LuaCallback_GetCode", get_LuaCallback_GetCode, set_LuaCallback_GetCode);
		L.RegVar("LuaCallback_GetScanResult", get_LuaCallback_GetScanResult, set_LuaCallback_GetScanResult);
		L.RegVar("LuaCallback_ChangeToken", get_LuaCallback_ChangeToken, set_LuaCallback_ChangeToken);
		L.RegVar("LuaCallback_GetPayCode", get_LuaCallback_GetPayCode, set_LuaCallback_GetPayCode);
		L.RegVar("LuaCallback_GetPayResult", get_LuaCallback_GetPayResult, set_LuaCallback_GetPayResult);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// GetInstance is static and takes no arguments, so it is called with a dot; whatever
			// it returns is pushed as the single result.
			ToLua.CheckArgsCount(L, 0);
			PelvaVio.PCScanCodeLogin o = PelvaVio.PCScanCodeLogin.GetInstance();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPCLoginCode(IntPtr L)
	{
		try
		{
			// The request calls take only self; the wrapper passes no data and returns nothing to
			// Lua.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			obj.GetPCLoginCode();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetQRScanResult(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			obj.GetQRScanResult();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeToken(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			obj.ChangeToken();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPayCode(IntPtr L)
	{
		try
		{
			// Eight slots: self, then seven values read purely by position. Slot 3 is the only
			// number, truncated to int, so 12.9 becomes 12, and the rest must be strings.
			ToLua.CheckArgsCount(L, 8);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			string arg5 = ToLua.CheckString(L, 7);
			string arg6 = ToLua.CheckString(L, 8);
			obj.GetPayCode(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPayResult(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			obj.GetPayResult();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPcLoginUuid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			// The string in slot 2 goes through unchanged, with no length or format check here.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetPcLoginUuid(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetToken(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The Lua number in slot 3 is narrowed from double to float, so 30 arrives as 30.0f.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetToken(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPcPayUuid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Same layout as SetToken: a string in slot 2 and a number narrowed to float in slot
			// 3.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetPcPayUuid(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetTimerLoginResult(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			// Slot 2 must be a Lua boolean; nil or 0 raises instead of being read as false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetTimerLoginResult(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetTimerScanPay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			// Like SetTimerLoginResult, this needs a real boolean in slot 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetTimerScanPay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopAllCoroutine(IntPtr L)
	{
		try
		{
			// Takes only self; the call is forwarded with no arguments.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			obj.StopAllCoroutine();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SyncUserInfo(IntPtr L)
	{
		try
		{
			// Ten slots: self plus nine values. Slot 5 is the only number, truncated to int, and
			// every other slot is read as a string.
			ToLua.CheckArgsCount(L, 10);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			string arg5 = ToLua.CheckString(L, 7);
			string arg6 = ToLua.CheckString(L, 8);
			string arg7 = ToLua.CheckString(L, 9);
			string arg8 = ToLua.CheckString(L, 10);
			obj.SyncUserInfo(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SyncUserInfo2(IntPtr L)
	{
		try
		{
			// Same ten-slot shape as SyncUserInfo, except slot 5 is read as a string here rather
			// than as a number.
			ToLua.CheckArgsCount(L, 10);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)ToLua.CheckObject<PelvaVio.PCScanCodeLogin>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			string arg5 = ToLua.CheckString(L, 7);
			string arg6 = ToLua.CheckString(L, 8);
			string arg7 = ToLua.CheckString(L, 9);
			string arg8 = ToLua.CheckString(L, 10);
			obj.SyncUserInfo2(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_GetCode(IntPtr L)
	{
		// o lives outside the try so the catch can pass it to toluaL_exception, which reports the
		// nil-index message when slot 1 was nil.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)o;
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_GetCode;
			// The cast selects ToLua's delegate overload of Push, so Lua receives the stored
			// delegate as a callable value.
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_GetCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_GetScanResult(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)o;
			// Reads the delegate currently stored in the field, with no copy or wrapping beyond
			// the push.
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_GetScanResult;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_GetScanResult on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_ChangeToken(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)o;
			// Same pattern as the other getters; if slot 1 is nil the cast gives null and the
			// field read throws into the catch.
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_ChangeToken;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_ChangeToken on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_GetPayCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)o;
			// Returns the delegate Lua last assigned, or whatever C# stored there.
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_GetPayCode;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_GetPayCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_GetPayResult(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)o;
			// Like the other four getters, this ignores any arguments past slot 1.
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_GetPayResult;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_GetPayResult on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_GetCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)o;
			// CheckDelegate turns the Lua function in slot 2 into a UnityAction<string>. The plain
			// assignment then replaces any earlier callback instead of adding to it.
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_GetCode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_GetCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_GetScanResult(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)o;
			// Slot 2 is converted the same way as in the other setters, and this callback
			// overwrites the previous one.
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_GetScanResult = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_GetScanResult on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_ChangeToken(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)o;
			// Assigning here drops the old ChangeToken delegate from the field.
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_ChangeToken = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_ChangeToken on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_GetPayCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)o;
			// Same replace-not-append rule: only the most recently assigned function stays stored.
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_GetPayCode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_GetPayCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_GetPayResult(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PCScanCodeLogin obj = (PelvaVio.PCScanCodeLogin)o;
			// The last setter follows the same pattern. A wrong type in slot 2 makes CheckDelegate
			// raise before the field changes, so the old callback stays.
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_GetPayResult = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_GetPayResult on a nil value");
		}
	}
}
