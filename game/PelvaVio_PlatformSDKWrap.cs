/*
 * Exposes PelvaVio.PlatformSDK to Lua scripts through ToLua. Register attaches a script-side name
 * to each static wrapper below, and every wrapper follows one pattern: read the Lua stack, call
 * the matching PlatformSDK member, push any result and return the count of pushed values. Method
 * wrappers take the receiver at stack index 1 through CheckObject, so scripts call them with colon
 * syntax. Property getters and setters fetch the receiver with ToObject, and setters read the new
 * value from index 2. Every numeric argument is cast to int on the way in. Every wrapper turns a
 * C# exception into a script error through toluaL_exception, so no exception crosses into native
 * Lua code.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.PlatformSDK for scripts. Each static method reads arguments from the Lua stack,
/// calls the instance member, pushes any result, and returns how many values it pushed. C#
/// exceptions are turned into script errors rather than escaping into the native Lua runtime.
/// </summary>
public class PelvaVio_PlatformSDKWrap
{
	/// <summary>
	/// Must run on a LuaState before any script refers to PlatformSDK, because the script-side
	/// names exist only after these calls. Every RegFunction and RegVar call sits between
	/// BeginClass and EndClass, and a binding added outside that pair would not be attached to this
	/// class. The string in each call is the key scripts index, and the delegate is the wrapper
	/// below that handles it.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers PelvaVio.PlatformSDK with System.Object as its base. Each string below is the
		// name scripts use. Renaming a string breaks every script that calls it, even if the C#
		// method keeps its name.
		L.BeginClass(typeof(PelvaVio.PlatformSDK), typeof(System.Object));
		// GetInstance and New are the entries that take no receiver, so scripts call them with a
		// dot. Every other function entry expects the object as its first value and is called with
		// a colon. For example, sdk:Login() passes one value, while sdk.Login() passes none and
		// fails the count check.
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Init", Init);
		// Login, Logout and ReLogin push no result; their wrappers return 0, so a script cannot
		// tell from the call itself whether the operation succeeded.
		L.RegFunction("Login", Login);
		L.RegFunction("Logout", Logout);
		L.RegFunction("ReLogin", ReLogin);
		// IsShowQrCodeScan is named like a query, but its wrapper pushes nothing. IsHasLogin and
		// IsSDKInit each push a boolean.
		L.RegFunction("IsShowQrCodeScan", IsShowQrCodeScan);
		L.RegFunction("ScanBusiness", ScanBusiness);
		L.RegFunction("IsHasLogin", IsHasLogin);
		L.RegFunction("IsSDKInit", IsSDKInit);
		L.RegFunction("GetLoginCount", GetLoginCount);
		L.RegFunction("Exit", Exit);
		// SyncUserInfo and SyncUserInfo2 both take nine values after the receiver. The fourth
		// value is a number for the first name and a string for the second, so moving a call from
		// one name to the other changes what the script must pass.
		L.RegFunction("SyncUserInfo", SyncUserInfo);
		L.RegFunction("SyncUserInfo2", SyncUserInfo2);
		L.RegFunction("SubmitUserInfo_LOGIN", SubmitUserInfo_LOGIN);
		L.RegFunction("SubmitUserInfo_CREATE_ROLE", SubmitUserInfo_CREATE_ROLE);
		// The script name matches the C# member's spelling exactly, and scripts must call it by
		// this spelling.
		L.RegFunction("SubmistUserInfo_ROLE_LEVEL_CHANGE", SubmistUserInfo_ROLE_LEVEL_CHANGE);
		L.RegFunction("SubmitUserInfo_ROLE_EXIT", SubmitUserInfo_ROLE_EXIT);
		// Pay, LogEvent, LogEventOnlyName and PushLocalNotificationEveryDayTime read one or more
		// numbers from the stack. Their wrappers truncate each number to int before the call.
		L.RegFunction("Pay", Pay);
		L.RegFunction("LogEvent", LogEvent);
		L.RegFunction("LogEventOnlyName", LogEventOnlyName);
		L.RegFunction("PushLocalNotificationEveryDayTime", PushLocalNotificationEveryDayTime);
		L.RegFunction("ClearLocalNotification", ClearLocalNotification);
		L.RegFunction("OpenSolvalorWebView", OpenSolvalorWebView);
		L.RegFunction("OpenAliService", OpenAliService);
		// GetPacketName, MakePhotoDir, GetChannelDir and GetMonitorBatteryState push a single
		// string. GetCPUFreq and GetRAM push a number, and IsNotificationEnabled pushes a boolean.
		L.RegFunction("GetPacketName", GetPacketName);
		L.RegFunction("MakePhotoDir", MakePhotoDir);
		L.RegFunction("GetChannelDir", GetChannelDir);
		L.RegFunction("LogPhone", LogPhone);
		L.RegFunction("UnityInitFinished", UnityInitFinished);
		// RegisterBattery and the LuaCallback_BatteryReceiver property are bound separately.
		// Calling this entry does not assign the callback; scripts set it through its RegVar
		// entry.
		L.RegFunction("RegisterBattery", RegisterBattery);
		// UploadFile and UpLoadFileBucket differ in letter case as well as in arity. Lua keys are
		// case-sensitive, so each must be called with its exact spelling.
		L.RegFunction("UploadFile", UploadFile);
		L.RegFunction("UpLoadFileBucket", UpLoadFileBucket);
		L.RegFunction("SetAccountId", SetAccountId);
		L.RegFunction("DebugMemory", DebugMemory);
		L.RegFunction("GetCPUFreq", GetCPUFreq);
		L.RegFunction("GetMonitorBatteryState", GetMonitorBatteryState);
		L.RegFunction("GetRAM", GetRAM);
		L.RegFunction("IsNotificationEnabled", IsNotificationEnabled);
		L.RegFunction("OpenUserCenter", OpenUserCenter);
		L.RegFunction("OpenUserQuestion", OpenUserQuestion);
		L.RegFunction("CheckMustPermissions", CheckMustPermissions);
		// The two sharing entries are the only function bindings whose wrappers accept more than
		// one argument count; each picks the call from the stack size.
		L.RegFunction("SharePicturesToFacebook", SharePicturesToFacebook);
		L.RegFunction("ShareURLToFacebook", ShareURLToFacebook);
		// "New" maps to the constructor wrapper, which accepts no arguments. __tostring uses
		// ToLua's generic op_ToString.
		L.RegFunction("New", _CreatePelvaVio_PlatformSDK);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar turns a PlatformSDK member into a script-side field. Reading
		// sdk.LuaCallback_Login runs the get_ wrapper, and assigning to it runs the set_ wrapper
		// with the receiver at index 1 and the new value at index 2.
		L.RegVar("LuaCallback_Login", get_LuaCallback_Login, set_LuaCallback_Login);
		L.RegVar("LuaCallback_Userinfo", get_LuaCallback_Userinfo, set_LuaCallback_Userinfo);
		L.RegVar("LuaCallback_Userinfo2", get_LuaCallback_Userinfo2, set_LuaCallback_Userinfo2);
		L.RegVar("LuaCallback_Userinfo3", get_LuaCallback_Userinfo3, set_LuaCallback_Userinfo3);
		L.RegVar("LuaCallback_Logout", get_LuaCallback_Logout, set_LuaCallback_Logout);
		L.RegVar("LuaCallback_Logcancel", get_LuaCallback_Logcancel, set_LuaCallback_Logcancel);
		L.RegVar("LuaCallback_KeycodeBack", get_LuaCallback_KeycodeBack, set_LuaCallback_KeycodeBack);
		L.RegVar("LuaCallback_BatteryReceiver", get_LuaCallback_BatteryReceiver, set_LuaCallback_BatteryReceiver);
		// Callback_UploadFile has no Lua prefix, unlike its neighbours, and its delegate type
		// differs from theirs. Scripts must use this exact name and assign a function that fits
		// that type.
		L.RegVar("Callback_UploadFile", get_Callback_UploadFile, set_Callback_UploadFile);
		L.RegVar("LuaCallback_IsShowQrCodeScan", get_LuaCallback_IsShowQrCodeScan, set_LuaCallback_IsShowQrCodeScan);
		L.RegVar("LuaCallback_Memory", get_LuaCallback_Memory, set_LuaCallback_Memory);
		L.RegVar("LuaCallback_OnTrimMemory", get_LuaCallback_OnTrimMemory, set_LuaCallback_OnTrimMemory);
		L.RegVar("LuaCallback_OnLowMemory", get_LuaCallback_OnLowMemory, set_LuaCallback_OnLowMemory);
		L.RegVar("LuaCallback_OnShowSDKInfo", get_LuaCallback_OnShowSDKInfo, set_LuaCallback_OnShowSDKInfo);
		L.RegVar("LuaCallback_OnShowSDKRoomlist", get_LuaCallback_OnShowSDKRoomlist, set_LuaCallback_OnShowSDKRoomlist);
		L.RegVar("LuaCallback_OnShowSDKArtist", get_LuaCallback_OnShowSDKArtist, set_LuaCallback_OnShowSDKArtist);
		L.RegVar("LuaCallback_OnShowSDKSchedule", get_LuaCallback_OnShowSDKSchedule, set_LuaCallback_OnShowSDKSchedule);
		L.RegVar("LuaCallback_OnKeyBoardChange", get_LuaCallback_OnKeyBoardChange, set_LuaCallback_OnKeyBoardChange);
		// From here on the properties carry plain values rather than delegates. PlatformID and
		// PlatformSubID are integers, IsSDKLegal, IsTestLogin and IsNeedSDK are booleans, and the
		// rest are strings.
		L.RegVar("PlatformID", get_PlatformID, set_PlatformID);
		L.RegVar("PlatformSubID", get_PlatformSubID, set_PlatformSubID);
		L.RegVar("IsSDKLegal", get_IsSDKLegal, set_IsSDKLegal);
		L.RegVar("IsTestLogin", get_IsTestLogin, set_IsTestLogin);
		L.RegVar("ChannelId", get_ChannelId, set_ChannelId);
		L.RegVar("SubChannelId", get_SubChannelId, set_SubChannelId);
		L.RegVar("ChannelName", get_ChannelName, set_ChannelName);
		L.RegVar("PushDeviceId", get_PushDeviceId, set_PushDeviceId);
		L.RegVar("DeviceModel", get_DeviceModel, set_DeviceModel);
		L.RegVar("VersionRelease", get_VersionRelease, set_VersionRelease);
		L.RegVar("Ram", get_Ram, set_Ram);
		L.RegVar("Mac", get_Mac, set_Mac);
		L.RegVar("DeviceType", get_DeviceType, set_DeviceType);
		L.RegVar("Idfa", get_Idfa, set_Idfa);
		// Registered with a null setter, so Os can be read from scripts but has no script-side
		// setter.
		L.RegVar("Os", get_Os, null);
		// IsNeedSDK is likewise read-only from scripts; only C# code can change it.
		L.RegVar("IsNeedSDK", get_IsNeedSDK, null);
		// Closes the registration scope opened by BeginClass, so it must follow the last
		// RegFunction or RegVar for this class.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a callback invoked from native Lua code. Under
	/// ahead-of-time compilation, methods registered with RegFunction need it to be callable from
	/// native code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_PlatformSDK(IntPtr L)
	{
		try
		{
			// The count is checked by hand because the constructor has only one form, and it takes
			// no arguments.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// Creates a new PlatformSDK object, not the one returned by GetInstance; state set
				// on it is separate.
				PelvaVio.PlatformSDK obj = new PelvaVio.PlatformSDK();
				// The script receives a reference to this new object and can call the methods
				// registered above on it with colon syntax.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a script error; the return statement only satisfies the method
				// signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.PlatformSDK.New");
			}
		}
		catch (Exception e)
		{
			// Converts any C# exception into a script error raised in the caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes whatever PlatformSDK.GetInstance returns. The RegVar setters store callbacks and
	/// property values on the object the script passes in, so an object built with New keeps values
	/// separate from this one.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// Zero arguments: GetInstance is static, so scripts call it with a dot and an empty
			// argument list.
			ToLua.CheckArgsCount(L, 0);
			// Colon syntax on the class passes the class table as an extra value.
			// PlatformSDK:GetInstance() therefore fails the zero-count check above, and
			// GetInstance is never called.
			PelvaVio.PlatformSDK o = PelvaVio.PlatformSDK.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Template for every receiver-only method below: check that exactly one value is on the stack,
	/// check that it is a PlatformSDK, call the member, then return 0 because nothing was pushed.
	/// The count check runs first, so sdk:Init(nil) fails; an explicit nil still takes a stack slot
	/// and makes the count two.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The single slot is the instance itself, so scripts call this with colon syntax and
			// no arguments. CheckObject raises a script error if index 1 is not a PlatformSDK.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// If Init throws, the catch below raises a script error. The calling script stops at
			// this call unless it went through pcall.
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Login(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// No value is pushed, so a script cannot read the login outcome from this call.
			// IsHasLogin is a separate call.
			obj.Login();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Logout(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Logout has the same shape as Login: receiver only, and nothing pushed.
			obj.Logout();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReLogin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// This wrapper makes exactly one call, to ReLogin. It does not call Logout or Login on
			// its own.
			obj.ReLogin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsShowQrCodeScan(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Returns 0, so the script gets no value back here, even though IsShowQrCodeScan is
			// named like a test.
			obj.IsShowQrCodeScan();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ScanBusiness(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// ScanBusiness receives no script arguments, so anything it needs must already be
			// available to the instance.
			obj.ScanBusiness();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsHasLogin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Returns 1 because exactly one Lua boolean was pushed.
			bool o = obj.IsHasLogin();
			// The script receives a real Lua boolean, so a test such as if sdk:IsHasLogin() then
			// behaves as expected. A pushed 0 would count as true in Lua.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsSDKInit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// The value is read fresh on every call; the wrapper keeps no script-side copy of the
			// result.
			bool o = obj.IsSDKInit();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLoginCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// The int is pushed as a Lua integer; the return value counts the one pushed result.
			int o = obj.GetLoginCount();
			// Any int fits exactly in a Lua number, so the count reaches scripts without rounding.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Exit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			obj.Exit();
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
			// The count includes the instance at index 1, so scripts must use colon syntax and
			// pass exactly nine further values. Any other count fails here, before any value is
			// converted.
			ToLua.CheckArgsCount(L, 10);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Each stack index is one higher than its parameter's position: index 2 becomes arg0
			// and index 10 becomes arg8. Adding a parameter to SyncUserInfo means shifting every
			// later index here and raising the count passed to CheckArgsCount.
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			// Position 5 is cast from a Lua number, which drops the fraction toward zero (7.9
			// becomes 7, -7.9 becomes -7) and is not range-checked. Every other position must be a
			// string.
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			string arg5 = ToLua.CheckString(L, 7);
			string arg6 = ToLua.CheckString(L, 8);
			string arg7 = ToLua.CheckString(L, 9);
			string arg8 = ToLua.CheckString(L, 10);
			// All nine values are converted before this call. A bad value at any position raises
			// an error, and SyncUserInfo is never entered with partial data.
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
			// Same arity as SyncUserInfo, but all nine values after the instance are read as
			// strings, including position 5. Callers switching between the two must change that
			// argument's type.
			ToLua.CheckArgsCount(L, 10);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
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
	static int SubmitUserInfo_LOGIN(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// The SubmitUserInfo entries receive nothing from the script beyond the receiver.
			// Whatever they report has to come from state the instance already holds or gathers
			// itself.
			obj.SubmitUserInfo_LOGIN();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SubmitUserInfo_CREATE_ROLE(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Same receiver-only shape as SubmitUserInfo_LOGIN.
			obj.SubmitUserInfo_CREATE_ROLE();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SubmistUserInfo_ROLE_LEVEL_CHANGE(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Renaming the C# member breaks this line at compile time. The key in Register is a
			// separate string and must be changed on its own if scripts are to use a new name.
			obj.SubmistUserInfo_ROLE_LEVEL_CHANGE();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SubmitUserInfo_ROLE_EXIT(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Same receiver-only shape as the other SubmitUserInfo entries; nothing is pushed.
			obj.SubmitUserInfo_ROLE_EXIT();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Pay(IntPtr L)
	{
		try
		{
			// Eight slots: the instance plus seven values, read in order as string, int, then five
			// strings.
			ToLua.CheckArgsCount(L, 8);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Scripts must pass values in this order: a string, then the number, then five
			// strings, as in sdk:Pay(s, n, a, b, c, d, e).
			string arg0 = ToLua.CheckString(L, 2);
			// The second value is cast from a Lua number to int, so a fractional amount is
			// truncated, not rounded. For example, 6.99 reaches Pay as 6.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			string arg5 = ToLua.CheckString(L, 7);
			string arg6 = ToLua.CheckString(L, 8);
			// luaL_checknumber follows Lua's conversion rules. A numeric string such as "6" at
			// index 3 is accepted and becomes 6, while a value such as "abc" raises an error
			// before Pay runs.
			obj.Pay(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogEvent(IntPtr L)
	{
		try
		{
			// Four slots: the instance, two strings, then a number.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// The third value is cast to int, truncating any fraction toward zero.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			// For sdk:LogEvent("a", "b", 2.5), arg2 is 2 and LogEvent receives ("a", "b", 2).
			obj.LogEvent(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogEventOnlyName(IntPtr L)
	{
		try
		{
			// Three slots: the instance, a string, then a number that is truncated to int.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Negative numbers are also truncated toward zero: -1.5 reaches LogEventOnlyName as
			// -1, not -2.
			obj.LogEventOnlyName(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PushLocalNotificationEveryDayTime(IntPtr L)
	{
		try
		{
			// Six slots: the instance, a number, two strings, then two numbers. Each number goes
			// through an int cast, so 8.5 arrives as 8.
			ToLua.CheckArgsCount(L, 6);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			// Indices map to parameters in order: 2 to arg0, 3 and 4 to the two strings, and 5 and
			// 6 to arg3 and arg4. For sdk:PushLocalNotificationEveryDayTime(1, "t", "b", 9.5, 30),
			// the call receives (1, "t", "b", 9, 30).
			obj.PushLocalNotificationEveryDayTime(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearLocalNotification(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// No argument says what to clear, so that choice is made entirely inside
			// ClearLocalNotification.
			obj.ClearLocalNotification();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OpenSolvalorWebView(IntPtr L)
	{
		try
		{
			// Two slots: the instance and one string.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The string is passed on unchanged; this wrapper does not inspect or alter it.
			obj.OpenSolvalorWebView(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OpenAliService(IntPtr L)
	{
		try
		{
			// Two slots: the instance and one string.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Same two-slot shape as OpenSolvalorWebView; the string goes through unchanged.
			obj.OpenAliService(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPacketName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// GetPacketName runs again on every script call; the wrapper does not cache the
			// string.
			string o = obj.GetPacketName();
			// One string result, so the method returns 1.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MakePhotoDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// MakePhotoDir runs on every script call, and the string it returns is pushed as is.
			// Calling the entry twice runs it twice.
			string o = obj.MakePhotoDir();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetChannelDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Same shape as GetPacketName: receiver only, one string pushed.
			string o = obj.GetChannelDir();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogPhone(IntPtr L)
	{
		try
		{
			// Two slots: the instance and one string.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The string is passed on unchanged, as with OpenSolvalorWebView.
			obj.LogPhone(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityInitFinished(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Receiver only, and nothing pushed; the call carries no data from the script.
			obj.UnityInitFinished();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RegisterBattery(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// This call does not assign LuaCallback_BatteryReceiver; scripts set that delegate
			// through its own RegVar setter.
			obj.RegisterBattery();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UploadFile(IntPtr L)
	{
		try
		{
			// Three slots: the instance and two strings, passed in stack order.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// This wrapper leaves Callback_UploadFile as it is. A script that wants that delegate
			// set assigns it through the property setter.
			obj.UploadFile(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpLoadFileBucket(IntPtr L)
	{
		try
		{
			// Four slots: the instance and three strings, passed in stack order.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			// The values at indices 2, 3 and 4 become arg0, arg1 and arg2. Swapping them in a
			// script swaps them in the call, and their content is not checked here.
			obj.UpLoadFileBucket(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAccountId(IntPtr L)
	{
		try
		{
			// Two slots: the instance and one string.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Only the string is passed on; the wrapper keeps no copy of it.
			obj.SetAccountId(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DebugMemory(IntPtr L)
	{
		try
		{
			// Two slots: the receiver and a single flag.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Index 2 is read with luaL_checkboolean, so a boolean is expected there rather than a
			// number or string.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DebugMemory(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCPUFreq(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// The int result is pushed as a Lua integer.
			int o = obj.GetCPUFreq();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMonitorBatteryState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// One string result, so the method returns 1.
			string o = obj.GetMonitorBatteryState();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRAM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// The float is widened to a Lua number and keeps float precision. For example, 1.1f
			// appears in scripts as 1.100000023841858.
			float o = obj.GetRAM();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsNotificationEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// One boolean result, so the method returns 1.
			bool o = obj.IsNotificationEnabled();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OpenUserCenter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// OpenUserCenter and OpenUserQuestion both take only the receiver and push nothing.
			obj.OpenUserCenter();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OpenUserQuestion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Same receiver-only shape as OpenUserCenter.
			obj.OpenUserQuestion();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckMustPermissions(IntPtr L)
	{
		try
		{
			// Two slots: the receiver and a PermissionsState value.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
			// Uses the non-generic CheckObject with an explicit type, so the value at index 2 must
			// be a PermissionsState that was pushed from C#.
			PelvaVio.PermissionsState arg0 = (PelvaVio.PermissionsState)ToLua.CheckObject(L, 2, typeof(PelvaVio.PermissionsState));
			// A value of another type fails in CheckObject, so CheckMustPermissions runs only with
			// an argument that passed the type check.
			obj.CheckMustPermissions(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SharePicturesToFacebook(IntPtr L)
	{
		try
		{
			// The overload is chosen by raw stack size, which includes the instance. Slot counts
			// 2, 3 and 4 mean one, two and three script arguments. Any other count reaches the
			// error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// Each branch repeats the receiver and string checks for only the positions it
				// needs. For sdk:SharePicturesToFacebook("p"), the stack holds the receiver and
				// "p", count is 2, and the callee receives ("p", "", "").
				PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// Omitted trailing arguments are filled with string.Empty, not null, so the callee
				// always receives three non-null strings when fewer were given.
				obj.SharePicturesToFacebook(arg0, string.Empty, string.Empty);
				return 0;
			}
			else if (count == 3)
			{
				// An explicit nil still counts toward the stack size.
				// sdk:SharePicturesToFacebook("p", nil) therefore lands in this branch, and index
				// 3 is checked as a string like any other position.
				PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// Two script arguments given, so only the last parameter defaults to string.Empty.
				obj.SharePicturesToFacebook(arg0, arg1, string.Empty);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				// With three script arguments, every value comes from the stack and none is
				// defaulted.
				obj.SharePicturesToFacebook(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Raised for zero, or for more than three, arguments after the instance.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.PlatformSDK.SharePicturesToFacebook");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShareURLToFacebook(IntPtr L)
	{
		try
		{
			// Same count-based dispatch as SharePicturesToFacebook: 2, 3 or 4 slots including the
			// instance. Missing trailing strings become string.Empty.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// For sdk:ShareURLToFacebook("u"), count is 2 and the callee receives ("u", "",
				// "").
				PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// Both omitted parameters are passed as string.Empty rather than null.
				obj.ShareURLToFacebook(arg0, string.Empty, string.Empty);
				return 0;
			}
			else if (count == 3)
			{
				PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// Only the third parameter is defaulted: ("u", "t") becomes ("u", "t", "").
				obj.ShareURLToFacebook(arg0, arg1, string.Empty);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)ToLua.CheckObject<PelvaVio.PlatformSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				// Three script arguments pass straight through in stack order.
				obj.ShareURLToFacebook(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Raised when the stack holds fewer than 2 or more than 4 values.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.PlatformSDK.ShareURLToFacebook");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_Login(IntPtr L)
	{
		// Declared before the try so the catch can pass it to toluaL_exception. It stays null if
		// the failure happens before ToObject returns, and every getter and setter below repeats
		// this pattern.
		object o = null;

		try
		{
			// Getters fetch the receiver with ToObject, not CheckObject, so a nil or wrong
			// receiver is not rejected here. The cast or the member read throws instead, and the
			// catch turns that into a script error.
			o = ToLua.ToObject(L, 1);
			// If index 1 holds another kind of C# object, this cast throws. If it holds nil, o is
			// null, the cast succeeds, and the member read on the next line throws instead.
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string, string, string, string> ret = obj.LuaCallback_Login;
			// The cast selects the delegate overload of Push, so the stored callback is handed to
			// the script as a delegate value.
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver is passed along with the message so toluaL_exception can report the
			// nil-index message when o is null, and the original exception otherwise.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Login on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_Userinfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// The field is read at call time. After a setter replaces the callback, the next read
			// returns the new delegate.
			UnityEngine.Events.UnityAction<string, string, string, string> ret = obj.LuaCallback_Userinfo;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Userinfo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_Userinfo2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Userinfo, Userinfo2 and Userinfo3 share the four-string signature but are separate
			// fields; assigning one leaves the others unchanged.
			UnityEngine.Events.UnityAction<string, string, string, string> ret = obj.LuaCallback_Userinfo2;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Userinfo2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_Userinfo3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string, string, string, string> ret = obj.LuaCallback_Userinfo3;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Userinfo3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_Logout(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// This callback takes a single string, unlike the four-string login and user-info
			// callbacks.
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_Logout;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Logout on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_Logcancel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Same single-string signature as LuaCallback_Logout, stored in its own field.
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_Logcancel;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Logcancel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_KeycodeBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// A parameterless UnityAction; a script function assigned to it receives no arguments.
			UnityEngine.Events.UnityAction ret = obj.LuaCallback_KeycodeBack;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_KeycodeBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_BatteryReceiver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Reading this property does not call RegisterBattery or register anything; it only
			// returns the stored delegate.
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_BatteryReceiver;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_BatteryReceiver on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Callback_UploadFile(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Unlike the other callbacks, this one has the Aliyun OSS OnPutObject delegate type
			// rather than a UnityAction.
			Aliyun.OSS.Helper.OnPutObject ret = obj.Callback_UploadFile;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Callback_UploadFile on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_IsShowQrCodeScan(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// This property is separate from the IsShowQrCodeScan method, which pushes no value
			// itself.
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_IsShowQrCodeScan;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_IsShowQrCodeScan on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_Memory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Same four-string signature as the login and user-info callbacks.
			UnityEngine.Events.UnityAction<string, string, string, string> ret = obj.LuaCallback_Memory;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Memory on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_OnTrimMemory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Single-string signature, unlike the parameterless LuaCallback_OnLowMemory that
			// follows.
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_OnTrimMemory;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnTrimMemory on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_OnLowMemory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Parameterless, like LuaCallback_KeycodeBack.
			UnityEngine.Events.UnityAction ret = obj.LuaCallback_OnLowMemory;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnLowMemory on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_OnShowSDKInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Takes two strings; the other OnShowSDK callbacks take one.
			UnityEngine.Events.UnityAction<string, string> ret = obj.LuaCallback_OnShowSDKInfo;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnShowSDKInfo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_OnShowSDKRoomlist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Roomlist, Artist and Schedule share the single-string signature, while OnShowSDKInfo
			// takes two strings.
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_OnShowSDKRoomlist;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnShowSDKRoomlist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_OnShowSDKArtist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_OnShowSDKArtist;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnShowSDKArtist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_OnShowSDKSchedule(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string> ret = obj.LuaCallback_OnShowSDKSchedule;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnShowSDKSchedule on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaCallback_OnKeyBoardChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// The only callback taking a bool and an int; the script function receives them in
			// that order.
			UnityEngine.Events.UnityAction<bool, int> ret = obj.LuaCallback_OnKeyBoardChange;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnKeyBoardChange on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatformID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// The int property is pushed as a Lua integer.
			int ret = obj.PlatformID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlatformID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatformSubID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Same integer push as PlatformID.
			int ret = obj.PlatformSubID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlatformSubID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsSDKLegal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Pushed as a Lua boolean.
			bool ret = obj.IsSDKLegal;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSDKLegal on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsTestLogin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Same boolean push as IsSDKLegal.
			bool ret = obj.IsTestLogin;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsTestLogin on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ChannelId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// String properties are pushed with lua_pushstring as they stand.
			string ret = obj.ChannelId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChannelId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SubChannelId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Same string push as ChannelId.
			string ret = obj.SubChannelId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SubChannelId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ChannelName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string ret = obj.ChannelName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChannelName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PushDeviceId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string ret = obj.PushDeviceId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PushDeviceId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DeviceModel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string ret = obj.DeviceModel;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DeviceModel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VersionRelease(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string ret = obj.VersionRelease;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index VersionRelease on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Ram(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string ret = obj.Ram;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Ram on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Mac(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string ret = obj.Mac;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Mac on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DeviceType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string ret = obj.DeviceType;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DeviceType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Idfa(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string ret = obj.Idfa;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Idfa on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Os(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// This class has no set_Os, so the C# side is the only writer of Os.
			string ret = obj.Os;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Os on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsNeedSDK(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			bool ret = obj.IsNeedSDK;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsNeedSDK on a nil value");
		}
	}

	/// <summary>
	/// Setters share the getters' receiver handling: ToObject at index 1, the new value at index 2,
	/// and the nil-index message when the receiver is missing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_Login(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// CheckDelegate converts the script value at index 2 into a delegate of exactly this
			// signature. The assignment replaces any earlier callback rather than adding to it, so
			// only the last script to set it is called.
			UnityEngine.Events.UnityAction<string, string, string, string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string, string, string, string>>(L, 2);
			obj.LuaCallback_Login = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Login on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_Userinfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string, string, string, string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string, string, string, string>>(L, 2);
			// Each setter writes one field only. Assigning LuaCallback_Userinfo leaves
			// LuaCallback_Login and the other Userinfo fields untouched.
			obj.LuaCallback_Userinfo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Userinfo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_Userinfo2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string, string, string, string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string, string, string, string>>(L, 2);
			obj.LuaCallback_Userinfo2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Userinfo2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_Userinfo3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string, string, string, string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string, string, string, string>>(L, 2);
			obj.LuaCallback_Userinfo3 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Userinfo3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_Logout(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Replaces the stored single-string callback with the script function at index 2.
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			// A later assignment overwrites this one, so a script that needs several handlers must
			// combine them in one function.
			obj.LuaCallback_Logout = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Logout on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_Logcancel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_Logcancel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Logcancel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_KeycodeBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// The script function must fit the parameterless UnityAction signature.
			UnityEngine.Events.UnityAction arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.LuaCallback_KeycodeBack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_KeycodeBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_BatteryReceiver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_BatteryReceiver = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_BatteryReceiver on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Callback_UploadFile(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// The script function is wrapped as an Aliyun OSS OnPutObject delegate, so its
			// parameters follow that delegate's signature.
			Aliyun.OSS.Helper.OnPutObject arg0 = ToLua.CheckDelegate<Aliyun.OSS.Helper.OnPutObject>(L, 2);
			// After this assignment, reading Callback_UploadFile from a script returns the
			// delegate built here.
			obj.Callback_UploadFile = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Callback_UploadFile on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_IsShowQrCodeScan(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_IsShowQrCodeScan = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_IsShowQrCodeScan on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_Memory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Four-string signature, matching the getter.
			UnityEngine.Events.UnityAction<string, string, string, string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string, string, string, string>>(L, 2);
			obj.LuaCallback_Memory = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_Memory on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_OnTrimMemory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_OnTrimMemory = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnTrimMemory on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_OnLowMemory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.LuaCallback_OnLowMemory = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnLowMemory on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_OnShowSDKInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Two-string signature, matching the getter.
			UnityEngine.Events.UnityAction<string, string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string, string>>(L, 2);
			obj.LuaCallback_OnShowSDKInfo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnShowSDKInfo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_OnShowSDKRoomlist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_OnShowSDKRoomlist = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnShowSDKRoomlist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_OnShowSDKArtist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_OnShowSDKArtist = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnShowSDKArtist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_OnShowSDKSchedule(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.LuaCallback_OnShowSDKSchedule = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnShowSDKSchedule on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LuaCallback_OnKeyBoardChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// The script function is wrapped as UnityAction<bool, int>.
			UnityEngine.Events.UnityAction<bool, int> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<bool, int>>(L, 2);
			obj.LuaCallback_OnKeyBoardChange = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaCallback_OnKeyBoardChange on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PlatformID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Cast from a Lua number, so a fractional value is truncated toward zero: 3.7 is
			// stored as 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// A script assignment of 3.7 stores 3 in obj.PlatformID. A numeric string such as "4"
			// is also converted by luaL_checknumber and stored as 4.
			obj.PlatformID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlatformID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PlatformSubID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Same truncating cast as PlatformID.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// PlatformSubID and PlatformID are separate members; this wrapper writes only
			// PlatformSubID.
			obj.PlatformSubID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlatformSubID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsSDKLegal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Index 2 is read with luaL_checkboolean, so a boolean is expected there.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// As in every setter here, the value is read before the assignment. A failed check at
			// index 2 raises the error while the property still holds its old value.
			obj.IsSDKLegal = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSDKLegal on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsTestLogin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Same boolean read as IsSDKLegal.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsTestLogin = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsTestLogin on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ChannelId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Index 2 is read with CheckString before the property is replaced.
			string arg0 = ToLua.CheckString(L, 2);
			// ChannelId is replaced only after CheckString succeeds, so a failed check leaves the
			// old value in place.
			obj.ChannelId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChannelId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SubChannelId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.SubChannelId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SubChannelId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ChannelName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			// Same string handling as ChannelId and SubChannelId.
			obj.ChannelName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChannelName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PushDeviceId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.PushDeviceId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PushDeviceId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DeviceModel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DeviceModel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DeviceModel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_VersionRelease(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.VersionRelease = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index VersionRelease on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Ram(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			// Ram is stored as a string here, while GetRAM returns a float; the two values are
			// kept separately.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Ram = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Ram on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Mac(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Mac = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Mac on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DeviceType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DeviceType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DeviceType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Idfa(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.PlatformSDK obj = (PelvaVio.PlatformSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			// Like every setter here, this pushes nothing and returns 0; a failed read at index 2
			// leaves Idfa unchanged.
			obj.Idfa = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Idfa on a nil value");
		}
	}
}
