/*
 * Exposes the LuaYIM class to Lua scripts. Register builds a Lua class table whose entries are the
 * static callbacks below. When Lua calls one of them, it checks the Lua stack, converts each
 * argument to its C# type, forwards the call to the LuaYIM method of the same name and pushes any
 * result back. Instance entries expect the object at stack index 1, so scripts call them as
 * obj:Method(...), and the argument counts they check include that object. Every callback catches
 * C# exceptions and turns them into Lua errors so they do not cross into the native Lua library.
 */
using System;
using LuaInterface;
using System.Collections.Generic;
using PelvaVio;
using YIMEngine;

/// <summary>
/// Holds only static members and keeps no state of its own. All state lives in the LuaYIM object
/// that Lua passes in or gets from LuaYIM.GetInstance.
/// </summary>
public class PelvaVio_LuaYIMWrap
{
	/// <summary>
	/// MonoPInvokeCallback lets an ahead-of-time runtime such as IL2CPP hand this static method to
	/// the native Lua library as a C function pointer. Every callback in this class carries it for
	/// the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_LuaYIM(IntPtr L)
	{
		try
		{
			// lua_gettop gives how many values Lua passed. With dot syntax, LuaYIM.New(), that is
			// 0. LuaYIM:New() would pass the class table, giving 1, and fall into the error
			// branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaYIM obj = new LuaYIM();
				// The new object is pushed as userdata so that later colon calls receive it at
				// index 1. Returning 1 tells Lua that one value was pushed.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any non-zero count raises a Lua error with this message, and no object is built.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaYIM.New");
			}
		}
		catch (Exception e)
		{
			// A C# exception thrown while constructing is converted by toluaL_exception into a Lua
			// error, so the script sees it as a normal error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// BeginClass opens the LuaYIM table with System.Object as its base, each RegFunction binds a
	/// Lua-visible name to a callback, and EndClass closes the table. Every RegFunction must
	/// therefore run between those two calls. Lua names match the C# method names, so renaming a
	/// LuaYIM method means changing its entry here too.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaYIM), typeof(System.Object), null);
		// GetInstance is registered like the instance entries but is called with dot syntax,
		// because its callback checks for zero arguments.
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("SetServerZone", SetServerZone);
		L.RegFunction("SetSpeechLanguage", SetSpeechLanguage);
		L.RegFunction("Init", Init);
		L.RegFunction("UnInit", UnInit);
		L.RegFunction("AddLuaTable", AddLuaTable);
		L.RegFunction("Login", Login);
		// The On-prefixed entries are registered as well, so a script can invoke LuaYIM's handler
		// methods directly, with the same type checks as any other call.
		L.RegFunction("OnLogin", OnLogin);
		L.RegFunction("Logout", Logout);
		L.RegFunction("OnLogout", OnLogout);
		L.RegFunction("JoinChatRoom", JoinChatRoom);
		L.RegFunction("OnJoinRoom", OnJoinRoom);
		L.RegFunction("LeaveChatRoom", LeaveChatRoom);
		L.RegFunction("OnLeaveRoom", OnLeaveRoom);
		L.RegFunction("OnUserJoinChatRoom", OnUserJoinChatRoom);
		L.RegFunction("OnUserLeaveChatRoom", OnUserLeaveChatRoom);
		L.RegFunction("OnGetRoomMemberCount", OnGetRoomMemberCount);
		L.RegFunction("SetAudioCachePath", SetAudioCachePath);
		L.RegFunction("StartAudioSpeech", StartAudioSpeech);
		L.RegFunction("StopAudioSpeech", StopAudioSpeech);
		L.RegFunction("CancleAudioMessage", CancleAudioMessage);
		L.RegFunction("OnStopAudioSpeechStatus", OnStopAudioSpeechStatus);
		L.RegFunction("DownloadFileByUrl", DownloadFileByUrl);
		L.RegFunction("OnDownloadByUrl", OnDownloadByUrl);
		L.RegFunction("ConvertAMRToWav", ConvertAMRToWav);
		L.RegFunction("StartPlayAudio", StartPlayAudio);
		L.RegFunction("OnPlayCompletion", OnPlayCompletion);
		L.RegFunction("StopPlayAudio", StopPlayAudio);
		L.RegFunction("IsPlaying", IsPlaying);
		L.RegFunction("SetVolume", SetVolume);
		L.RegFunction("OnGetMicrophoneStatus", OnGetMicrophoneStatus);
		L.RegFunction("OnDownload", OnDownload);
		L.RegFunction("OnSendMessageStatus", OnSendMessageStatus);
		L.RegFunction("SendTextMessage", SendTextMessage);
		L.RegFunction("OnRecvMessage", OnRecvMessage);
		L.RegFunction("UpdateMessages", UpdateMessages);
		L.RegFunction("OnStartSendAudioMessage", OnStartSendAudioMessage);
		L.RegFunction("OnSendAudioMessageStatus", OnSendAudioMessageStatus);
		L.RegFunction("OnQueryHistoryMessage", OnQueryHistoryMessage);
		L.RegFunction("OnQueryRoomHistoryMessageFromServer", OnQueryRoomHistoryMessageFromServer);
		L.RegFunction("OnQuerySessionHistoryMsgFromServer", OnQuerySessionHistoryMsgFromServer);
		L.RegFunction("OnRecvNewMessage", OnRecvNewMessage);
		L.RegFunction("OnAccusationResultNotify", OnAccusationResultNotify);
		L.RegFunction("OnGetForbiddenSpeakInfo", OnGetForbiddenSpeakInfo);
		L.RegFunction("OnGetRecognizeSpeechText", OnGetRecognizeSpeechText);
		L.RegFunction("OnBlockUser", OnBlockUser);
		L.RegFunction("OnUnBlockAllUser", OnUnBlockAllUser);
		L.RegFunction("OnGetBlockUsers", OnGetBlockUsers);
		L.RegFunction("OnRecordVolume", OnRecordVolume);
		L.RegFunction("GetPersistentDataPath", GetPersistentDataPath);
		L.RegFunction("ClearAudioCache", ClearAudioCache);
		L.RegFunction("OnKickOff", OnKickOff);
		L.RegFunction("OnRecordVolumeChange", OnRecordVolumeChange);
		// New is the Lua-side constructor and maps to the zero-argument check in
		// _CreatePelvaVio_LuaYIM.
		L.RegFunction("New", _CreatePelvaVio_LuaYIM);
		// __tostring is the metamethod that Lua's tostring uses. ToLua's op_ToString supplies the
		// text for the userdata.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// LuaYIM.GetInstance is static in C#, so no object sits on the stack. CheckArgsCount
			// raises a Lua error if the script passes anything at all.
			ToLua.CheckArgsCount(L, 0);
			LuaYIM _this = LuaYIM.GetInstance();
			// The returned instance is pushed as userdata; this is the object a script then uses
			// with colon syntax for the other entries.
			ToLua.PushObject(L, _this);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetServerZone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject<LuaYIM> raises a Lua error when index 1 is not a LuaYIM. This catches a
			// dot call that forgot the object, because the zone would then sit at index 1.
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// The zone is read as an object checked against the ServerZone enum type and unboxed
			// by the cast, not as a plain number.
			YIMEngine.ServerZone arg0 = (YIMEngine.ServerZone)ToLua.CheckObject(L, 2, typeof(YIMEngine.ServerZone));
			obj.SetServerZone(arg0);
			// Returning 0 tells Lua that the void method produced no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpeechLanguage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// luaL_checknumber yields a double, and the cast drops any fraction toward zero, so
			// 2.7 becomes 2 and -2.7 becomes -2.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpeechLanguage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Four values are required: the object, two strings and a ServerZone. Three or five
			// values raise a Lua error before anything is read.
			ToLua.CheckArgsCount(L, 4);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// CheckString raises a Lua error if the slot is not a string. Index 2 becomes Init's
			// first parameter and index 3 its second.
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			YIMEngine.ServerZone arg2 = (YIMEngine.ServerZone)ToLua.CheckObject(L, 4, typeof(YIMEngine.ServerZone));
			// The int status from Init is pushed as a Lua integer, and the return value 1 counts
			// that single result.
			System.Int32 o = obj.Init(arg0, arg1, arg2);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnInit(IntPtr L)
	{
		try
		{
			// A count of 1 means only the object; any extra Lua argument is rejected rather than
			// ignored.
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			obj.UnInit();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLuaTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// CheckLuaTable turns the Lua table at index 2 into a C# LuaTable reference. Any
			// non-table value there raises a Lua error.
			LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.AddLuaTable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Login(IntPtr L)
	{
		try
		{
			// Three strings at indices 2 to 4 are passed to LuaYIM.Login in stack order, and its
			// int result is pushed back as the one return value.
			ToLua.CheckArgsCount(L, 4);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			System.Int32 o = obj.Login(arg0, arg1, arg2);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLogin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// The error code arrives as an ErrorCode enum object, checked by type and unboxed, the
			// same way ServerZone is handled.
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.OnLogin(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Logout(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Logout takes no arguments beyond the object, but still returns an int to Lua.
			System.Int32 o = obj.Logout();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLogout(IntPtr L)
	{
		try
		{
			// OnLogout, like Logout, takes only the object, but returns nothing.
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			obj.OnLogout();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JoinChatRoom(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// The room string is the only argument, and the int result from JoinChatRoom is pushed
			// for the script to inspect.
			System.Int32 o = obj.JoinChatRoom(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnJoinRoom(IntPtr L)
	{
		try
		{
			// Three values: the object, an ErrorCode and a string, in that order. Swapping the
			// code and the string fails the type checks.
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.OnJoinRoom(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeaveChatRoom(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// Mirrors JoinChatRoom: one string in, one int pushed out.
			System.Int32 o = obj.LeaveChatRoom(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLeaveRoom(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			System.String arg1 = ToLua.CheckString(L, 3);
			// Same argument layout as OnJoinRoom, forwarded to OnLeaveRoom.
			obj.OnLeaveRoom(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUserJoinChatRoom(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Both values at indices 2 and 3 must be strings, and they are passed in stack order.
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.OnUserJoinChatRoom(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUserLeaveChatRoom(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.OnUserLeaveChatRoom(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGetRoomMemberCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			System.String arg1 = ToLua.CheckString(L, 3);
			// The count arrives as a double and is cast to UInt32. An unchecked conversion of a
			// negative double or one above 4294967295 gives an unspecified value in C#, so only
			// values in that range map predictably.
			System.UInt32 arg2 = (System.UInt32)LuaDLL.luaL_checknumber(L, 4);
			obj.OnGetRoomMemberCount(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAudioCachePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// The path string is forwarded unchanged; any check on it is up to
			// LuaYIM.SetAudioCachePath.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.SetAudioCachePath(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartAudioSpeech(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// luaL_checkboolean accepts only a Lua boolean. A number such as 1 or 0 raises a Lua
			// error instead of being read as true or false.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			System.String o = obj.StartAudioSpeech(arg0);
			// StartAudioSpeech returns a string, which lua_pushstring passes back to Lua as the
			// single result.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAudioSpeech(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// The int result of StopAudioSpeech is pushed so the script can tell whether stopping
			// worked.
			System.Int32 o = obj.StopAudioSpeech();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancleAudioMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Same shape as StopAudioSpeech: the object only, with one int pushed back.
			System.Int32 o = obj.CancleAudioMessage();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnStopAudioSpeechStatus(IntPtr L)
	{
		try
		{
			// Eight values: the object, an ErrorCode, a 64-bit unsigned value, a string, two ints
			// and two strings.
			ToLua.CheckArgsCount(L, 8);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			// The 64-bit value is read with tolua_checkuint64 rather than luaL_checknumber. A Lua
			// double holds whole numbers exactly only up to 2^53, so larger 64-bit values would
			// lose digits.
			System.UInt64 arg1 = LuaDLL.tolua_checkuint64(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			// Both int slots are truncated from doubles, so 5.9 arrives as 5.
			System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			System.String arg5 = ToLua.CheckString(L, 7);
			System.String arg6 = ToLua.CheckString(L, 8);
			obj.OnStopAudioSpeechStatus(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownloadFileByUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			// Two strings go to DownloadFileByUrl in stack order, and its int result is pushed.
			System.Int32 o = obj.DownloadFileByUrl(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDownloadByUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			System.String arg1 = ToLua.CheckString(L, 3);
			// The error code comes first, then two strings, matching OnDownloadByUrl's parameter
			// order.
			System.String arg2 = ToLua.CheckString(L, 4);
			obj.OnDownloadByUrl(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConvertAMRToWav(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			// Takes two strings, index 2 first, and pushes ConvertAMRToWav's int status.
			System.Int32 o = obj.ConvertAMRToWav(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartPlayAudio(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// One string in and one int out, like JoinChatRoom.
			System.Int32 o = obj.StartPlayAudio(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlayCompletion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			// The ErrorCode sits at index 2 and the string at index 3, as in OnJoinRoom.
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.OnPlayCompletion(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopPlayAudio(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Takes only the object and pushes StopPlayAudio's int result.
			System.Int32 o = obj.StopPlayAudio();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPlaying(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			System.Boolean o = obj.IsPlaying();
			// lua_pushboolean turns the C# bool into a Lua true or false, so scripts can test it
			// directly.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Narrowing the double to float can lose precision; for example, 0.1 is stored as
			// about 0.100000001.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetVolume(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGetMicrophoneStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// The status is checked against the AudioDeviceStatus enum type rather than ErrorCode,
			// so passing an ErrorCode here raises a Lua error.
			YIMEngine.AudioDeviceStatus arg0 = (YIMEngine.AudioDeviceStatus)ToLua.CheckObject(L, 2, typeof(YIMEngine.AudioDeviceStatus));
			obj.OnGetMicrophoneStatus(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDownload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			// The message at index 3 must be a wrapped MessageInfoBase, or an object of a type
			// derived from it, for CheckObject<MessageInfoBase> to accept it.
			YIMEngine.MessageInfoBase arg1 = (YIMEngine.MessageInfoBase)ToLua.CheckObject<YIMEngine.MessageInfoBase>(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			obj.OnDownload(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSendMessageStatus(IntPtr L)
	{
		try
		{
			// Two overloads of OnSendMessageStatus are chosen by stack size alone. Six values call
			// the five-parameter form, seven call the six-parameter form, and any other count
			// reaches the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
				System.UInt64 arg0 = LuaDLL.tolua_checkuint64(L, 2);
				YIMEngine.ErrorCode arg1 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 3, typeof(YIMEngine.ErrorCode));
				// In the six-value form index 4 is a boolean, while in the seven-value form it is
				// a number. A script that mixes up the two layouts fails a type check there.
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.UInt64 arg4 = LuaDLL.tolua_checkuint64(L, 6);
				obj.OnSendMessageStatus(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
				System.UInt64 arg0 = LuaDLL.tolua_checkuint64(L, 2);
				YIMEngine.ErrorCode arg1 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 3, typeof(YIMEngine.ErrorCode));
				// The seven-value form inserts a UInt32 at index 4, which shifts the boolean to 5,
				// the int to 6 and the second 64-bit value to 7.
				System.UInt32 arg2 = (System.UInt32)LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
				System.UInt64 arg5 = LuaDLL.tolua_checkuint64(L, 7);
				obj.OnSendMessageStatus(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				// Reached for any count other than 6 or 7, including 5, so a missing argument is
				// reported as a Lua error instead of being filled with a default.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaYIM.OnSendMessageStatus");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendTextMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			// Takes a string, an int truncated from a double, and a string, in that order, and
			// pushes SendTextMessage's int result.
			System.Int32 o = obj.SendTextMessage(arg0, arg1, arg2);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRecvMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// The single message argument goes through the same MessageInfoBase type check as in
			// OnDownload.
			YIMEngine.MessageInfoBase arg0 = (YIMEngine.MessageInfoBase)ToLua.CheckObject<YIMEngine.MessageInfoBase>(L, 2);
			obj.OnRecvMessage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMessages(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Takes only the object. UpdateMessages returns nothing, so nothing is pushed.
			obj.UpdateMessages();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnStartSendAudioMessage(IntPtr L)
	{
		try
		{
			// Six values: the object, a 64-bit id, an ErrorCode, two strings and an int.
			ToLua.CheckArgsCount(L, 6);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			System.UInt64 arg0 = LuaDLL.tolua_checkuint64(L, 2);
			YIMEngine.ErrorCode arg1 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 3, typeof(YIMEngine.ErrorCode));
			System.String arg2 = ToLua.CheckString(L, 4);
			System.String arg3 = ToLua.CheckString(L, 5);
			System.Int32 arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			obj.OnStartSendAudioMessage(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSendAudioMessageStatus(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Overloads are chosen by count, as in OnSendMessageStatus: nine values call the
			// eight-parameter form and ten call the nine-parameter form.
			if (count == 9)
			{
				LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
				System.UInt64 arg0 = LuaDLL.tolua_checkuint64(L, 2);
				YIMEngine.ErrorCode arg1 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 3, typeof(YIMEngine.ErrorCode));
				System.String arg2 = ToLua.CheckString(L, 4);
				System.String arg3 = ToLua.CheckString(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
				System.Boolean arg5 = LuaDLL.luaL_checkboolean(L, 7);
				System.Int32 arg6 = (System.Int32)LuaDLL.luaL_checknumber(L, 8);
				System.UInt64 arg7 = LuaDLL.tolua_checkuint64(L, 9);
				obj.OnSendAudioMessageStatus(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 10)
			{
				LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
				System.UInt64 arg0 = LuaDLL.tolua_checkuint64(L, 2);
				YIMEngine.ErrorCode arg1 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 3, typeof(YIMEngine.ErrorCode));
				System.String arg2 = ToLua.CheckString(L, 4);
				System.String arg3 = ToLua.CheckString(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
				// The ten-value form adds a UInt32 at index 7. This moves the boolean to 8, the
				// int to 9 and the final 64-bit value to 10.
				System.UInt32 arg5 = (System.UInt32)LuaDLL.luaL_checknumber(L, 7);
				System.Boolean arg6 = LuaDLL.luaL_checkboolean(L, 8);
				System.Int32 arg7 = (System.Int32)LuaDLL.luaL_checknumber(L, 9);
				System.UInt64 arg8 = LuaDLL.tolua_checkuint64(L, 10);
				obj.OnSendAudioMessageStatus(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				return 0;
			}
			else
			{
				// Any count other than 9 or 10 ends here with a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaYIM.OnSendAudioMessageStatus");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnQueryHistoryMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			System.String arg1 = ToLua.CheckString(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			// Index 5 must hold a C# List<HistoryMsg> already wrapped for Lua. CheckObject checks
			// it against that exact generic type, so a plain Lua table is not turned into a list.
			System.Collections.Generic.List<YIMEngine.HistoryMsg> arg3 = (System.Collections.Generic.List<YIMEngine.HistoryMsg>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<YIMEngine.HistoryMsg>));
			obj.OnQueryHistoryMessage(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnQueryRoomHistoryMessageFromServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			System.String arg1 = ToLua.CheckString(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			// Same layout as OnQueryHistoryMessage, but the list type is List<MessageInfoBase>.
			System.Collections.Generic.List<YIMEngine.MessageInfoBase> arg3 = (System.Collections.Generic.List<YIMEngine.MessageInfoBase>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<YIMEngine.MessageInfoBase>));
			obj.OnQueryRoomHistoryMessageFromServer(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnQuerySessionHistoryMsgFromServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			System.String arg1 = ToLua.CheckString(L, 3);
			// Takes one value fewer than the room version, with no int before the list; the list
			// sits at index 4.
			System.Collections.Generic.List<YIMEngine.MessageInfoBase> arg2 = (System.Collections.Generic.List<YIMEngine.MessageInfoBase>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<YIMEngine.MessageInfoBase>));
			obj.OnQuerySessionHistoryMsgFromServer(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRecvNewMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// The chat type is checked against the ChatType enum and the string follows at index
			// 3.
			YIMEngine.ChatType arg0 = (YIMEngine.ChatType)ToLua.CheckObject(L, 2, typeof(YIMEngine.ChatType));
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.OnRecvNewMessage(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAccusationResultNotify(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Index 2 holds an AccusationDealResult enum value rather than an ErrorCode, and index
			// 4 is cast to UInt32 under the same range limit as OnGetRoomMemberCount.
			YIMEngine.AccusationDealResult arg0 = (YIMEngine.AccusationDealResult)ToLua.CheckObject(L, 2, typeof(YIMEngine.AccusationDealResult));
			System.String arg1 = ToLua.CheckString(L, 3);
			System.UInt32 arg2 = (System.UInt32)LuaDLL.luaL_checknumber(L, 4);
			obj.OnAccusationResultNotify(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGetForbiddenSpeakInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			// The third value must be a wrapped List<ForbiddenSpeakInfo>, checked by type like the
			// history lists.
			System.Collections.Generic.List<YIMEngine.ForbiddenSpeakInfo> arg1 = (System.Collections.Generic.List<YIMEngine.ForbiddenSpeakInfo>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<YIMEngine.ForbiddenSpeakInfo>));
			obj.OnGetForbiddenSpeakInfo(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGetRecognizeSpeechText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Unlike most handlers, the 64-bit id comes before the ErrorCode, so the ErrorCode is
			// at index 3.
			System.UInt64 arg0 = LuaDLL.tolua_checkuint64(L, 2);
			YIMEngine.ErrorCode arg1 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 3, typeof(YIMEngine.ErrorCode));
			System.String arg2 = ToLua.CheckString(L, 4);
			obj.OnGetRecognizeSpeechText(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBlockUser(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			System.String arg1 = ToLua.CheckString(L, 3);
			// The trailing flag must be a real Lua boolean, as luaL_checkboolean rejects numbers.
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.OnBlockUser(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUnBlockAllUser(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// The ErrorCode is the only argument after the object.
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			obj.OnUnBlockAllUser(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGetBlockUsers(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)ToLua.CheckObject(L, 2, typeof(YIMEngine.ErrorCode));
			// Index 3 must be a wrapped C# List<string>. A Lua array of strings does not pass
			// CheckObject's type check.
			System.Collections.Generic.List<System.String> arg1 = (System.Collections.Generic.List<System.String>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<System.String>));
			obj.OnGetBlockUsers(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRecordVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// The volume is truncated to an int, so 37.8 arrives as 37.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.OnRecordVolume(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPersistentDataPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// GetPersistentDataPath returns a string, pushed as the single Lua result.
			System.String o = obj.GetPersistentDataPath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAudioCache(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Takes only the object and pushes nothing, since ClearAudioCache is void.
			obj.ClearAudioCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnKickOff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Takes only the object and returns no values to Lua.
			obj.OnKickOff();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRecordVolumeChange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaYIM obj = (LuaYIM)ToLua.CheckObject<LuaYIM>(L, 1);
			// Unlike OnRecordVolume, this volume keeps its fraction, narrowed from double to
			// float, so 0.5 arrives as 0.5.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.OnRecordVolumeChange(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
