/*
 * Exposes PelvaVio.LuaAliyun to Lua scripts through ToLua. Register builds a Lua class table that
 * maps each name to one of the static callbacks below, plus getter and setter pairs for two string
 * fields. Each instance callback reads the LuaAliyun object from stack slot 1 and the arguments
 * from later slots, then calls the matching C# method. It pushes a string result or nothing and
 * returns the number of values pushed. Overloads are chosen by argument count, with missing
 * trailing arguments filled in as null delegates or fixed defaults, and thrown exceptions are
 * turned into Lua errors instead of leaving the callback.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for PelvaVio.LuaAliyun. Every entry point is a static callback that reads its
/// arguments from the Lua stack and returns how many values it pushed back.
/// </summary>
public class PelvaVio_LuaAliyunWrap
{
	/// <summary>
	/// The RegFunction and RegVar calls add entries to the class table opened by BeginClass, so
	/// they must stay between BeginClass and EndClass. typeof(object) is given as the base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.LuaAliyun), typeof(object));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("SetBucket", SetBucket);
		L.RegFunction("GetBucket", GetBucket);
		L.RegFunction("InitOverseas", InitOverseas);
		L.RegFunction("Init", Init);
		L.RegFunction("DownOverrideFile", DownOverrideFile);
		L.RegFunction("DownloadFile", DownloadFile);
		L.RegFunction("UploadFileOverseas", UploadFileOverseas);
		L.RegFunction("UploadFile", UploadFile);
		L.RegFunction("DeleteFile", DeleteFile);
		L.RegFunction("DeleteFileList", DeleteFileList);
		L.RegFunction("AbortTask", AbortTask);
		L.RegFunction("AbortAllTasks", AbortAllTasks);
		L.RegFunction("UploadPicToTest", UploadPicToTest);
		L.RegFunction("UploadPicToTestByTask", UploadPicToTestByTask);
		// Lua's LuaAliyun.New() runs the constructor wrapper, and __tostring routes tostring(obj)
		// to ToLua's generic conversion.
		L.RegFunction("New", _CreatePelvaVio_LuaAliyun);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter and a setter, so Lua reads obj.BucketName_NoCheck through
		// get_BucketName_NoCheck and assigns it through set_BucketName_NoCheck.
		L.RegVar("BucketName_NoCheck", get_BucketName_NoCheck, set_BucketName_NoCheck);
		L.RegVar("BucketName_Check", get_BucketName_Check, set_BucketName_Check);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback invoked from native Lua code, which
	/// ahead-of-time compiled platforms need in order to call a static C# method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_LuaAliyun(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of values on the stack, which is the argument count.
			// Only a zero-argument dot call, LuaAliyun.New(), creates an object, while any
			// argument at all goes to the error branch.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.LuaAliyun o = new PelvaVio.LuaAliyun();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message, and its return value is
				// assigned only so that result is set on every path.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaAliyun.New");
			}
		}
		catch (Exception e)
		{
			// toluaL_exception reports the C# exception as a Lua error, so the exception is not
			// propagated out of a callback that native code invoked.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		int result;
		try
		{
			// The count must be exactly 0, so Lua has to use LuaAliyun.GetInstance(). A colon call
			// would put the class table in slot 1, giving a count of 1, and raise an error.
			ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaAliyun luaAliyun = PelvaVio.LuaAliyun.GetInstance();
			ToLua.PushObject(L, luaAliyun);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBucket(IntPtr L)
	{
		int result;
		try
		{
			// With a colon call such as aliyun:SetBucket(type, name), slot 1 holds the instance
			// and slots 2 and 3 the two strings, giving the required count of 3. Nothing is
			// pushed, so 0 is returned.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
			string bucketType = ToLua.CheckString(L, 2);
			string bucketName = ToLua.CheckString(L, 3);
			luaAliyun.SetBucket(bucketType, bucketName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBucket(IntPtr L)
	{
		int result;
		try
		{
			// The count is 2 here: the instance plus bucketType. The string GetBucket returns is
			// pushed as the single Lua result.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
			string bucketType = ToLua.CheckString(L, 2);
			string s = luaAliyun.GetBucket(bucketType);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitOverseas(IntPtr L)
	{
		int result;
		try
		{
			// Five arguments leave useCSharp false, while six let the caller choose. Any other count
			// is rejected.
			int count = LuaDLL.lua_gettop(L);
			// The count includes the instance in slot 1, so 5 means four real arguments and 6
			// means five.
			if (count == 5)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string accessKeyId = ToLua.CheckString(L, 2);
				string accessKeySecret = ToLua.CheckString(L, 3);
				string endPoint = ToLua.CheckString(L, 4);
				// luaL_checknumber returns a double, and the cast truncates toward zero, so a Lua
				// value of 3.9 becomes a maxRunningTaskCount of 3.
				int maxRunningTaskCount = (int)LuaDLL.luaL_checknumber(L, 5);
				// When useCSharp is omitted here, this call passes false, as UploadFileOverseas
				// below does for its own useCSharp.
				luaAliyun.InitOverseas(accessKeyId, accessKeySecret, endPoint, maxRunningTaskCount, false);
				result = 0;
			}
			else if (count == 6)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string accessKeyId = ToLua.CheckString(L, 2);
				string accessKeySecret = ToLua.CheckString(L, 3);
				string endPoint = ToLua.CheckString(L, 4);
				int maxRunningTaskCount = (int)LuaDLL.luaL_checknumber(L, 5);
				// Slot 6 must be a Lua boolean. Its value is passed as useCSharp unchanged.
				bool useCSharp = LuaDLL.luaL_checkboolean(L, 6);
				luaAliyun.InitOverseas(accessKeyId, accessKeySecret, endPoint, maxRunningTaskCount, useCSharp);
				result = 0;
			}
			else
			{
				// Any other count goes here, for example a call missing the endpoint (count 4) or
				// one with an extra trailing value (count 7).
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaAliyun.InitOverseas");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			// Init has one fixed form with no useCSharp argument. Exactly the instance plus four values
			// are required.
			ToLua.CheckArgsCount(L, 5);
			// Init reads the same four values in the same slots as the five-argument form of
			// InitOverseas.
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
			string accessKeyId = ToLua.CheckString(L, 2);
			string accessKeySecret = ToLua.CheckString(L, 3);
			string endPoint = ToLua.CheckString(L, 4);
			int maxRunningTaskCount = (int)LuaDLL.luaL_checknumber(L, 5);
			luaAliyun.Init(accessKeyId, accessKeySecret, endPoint, maxRunningTaskCount);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DownOverrideFile(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Three forms are accepted by count. With 3, both callbacks are null. With 4, only a
			// progress handler is passed. With 5, a completion callback is added. For example,
			// aliyun:DownOverrideFile(key, path, onProgress) has count 4, so onDownComplete is
			// null.
			if (count == 3)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileOutput = ToLua.CheckString(L, 3);
				string s = luaAliyun.DownOverrideFile(fileKey, fileOutput, null, null);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileOutput = ToLua.CheckString(L, 3);
				// CheckDelegate turns the Lua function in slot 4 into a C# EventHandler, so
				// progress events raised by the OSS transfer reach the Lua function.
				EventHandler<Aliyun.OSS.StreamTransferProgressArgs> onDownFileStatus = ToLua.CheckDelegate<EventHandler<Aliyun.OSS.StreamTransferProgressArgs>>(L, 4);
				string s = luaAliyun.DownOverrideFile(fileKey, fileOutput, onDownFileStatus, null);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileOutput = ToLua.CheckString(L, 3);
				EventHandler<Aliyun.OSS.StreamTransferProgressArgs> onDownFileStatus = ToLua.CheckDelegate<EventHandler<Aliyun.OSS.StreamTransferProgressArgs>>(L, 4);
				// The callbacks are positional, so a completion callback can only be given after a
				// progress handler in slot 4.
				PelvaVio.DownloadCallback onDownComplete = ToLua.CheckDelegate<PelvaVio.DownloadCallback>(L, 5);
				string s = luaAliyun.DownOverrideFile(fileKey, fileOutput, onDownFileStatus, onDownComplete);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaAliyun.DownOverrideFile");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DownloadFile(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// DownloadFile takes the same three forms as DownOverrideFile, with the same slots and
			// the same null defaults, and pushes back the string the C# method returns.
			if (count == 3)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileOutput = ToLua.CheckString(L, 3);
				string s = luaAliyun.DownloadFile(fileKey, fileOutput, null, null);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileOutput = ToLua.CheckString(L, 3);
				EventHandler<Aliyun.OSS.StreamTransferProgressArgs> onDownFileStatus = ToLua.CheckDelegate<EventHandler<Aliyun.OSS.StreamTransferProgressArgs>>(L, 4);
				string s = luaAliyun.DownloadFile(fileKey, fileOutput, onDownFileStatus, null);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileOutput = ToLua.CheckString(L, 3);
				EventHandler<Aliyun.OSS.StreamTransferProgressArgs> onDownFileStatus = ToLua.CheckDelegate<EventHandler<Aliyun.OSS.StreamTransferProgressArgs>>(L, 4);
				PelvaVio.DownloadCallback onDownComplete = ToLua.CheckDelegate<PelvaVio.DownloadCallback>(L, 5);
				string s = luaAliyun.DownloadFile(fileKey, fileOutput, onDownFileStatus, onDownComplete);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaAliyun.DownloadFile");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UploadFileOverseas(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Five forms, from 3 to 7 values, fill parameters left to right. Any parameter not
			// supplied takes the default of its form: useMd5 true, both callbacks null and
			// useCSharp false. For example, count 5 passes the caller's useMd5 and progress
			// handler, with a null completion callback and false.
			if (count == 3)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileInput = ToLua.CheckString(L, 3);
				// With only a key and a path, useMd5 defaults to true and useCSharp defaults to
				// false.
				string s = luaAliyun.UploadFileOverseas(fileKey, fileInput, true, null, null, false);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileInput = ToLua.CheckString(L, 3);
				// Slot 4 must be a Lua boolean when present. It replaces the true used by the
				// three-value form.
				bool useMd5 = LuaDLL.luaL_checkboolean(L, 4);
				string s = luaAliyun.UploadFileOverseas(fileKey, fileInput, useMd5, null, null, false);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileInput = ToLua.CheckString(L, 3);
				bool useMd5 = LuaDLL.luaL_checkboolean(L, 4);
				EventHandler<Aliyun.OSS.StreamTransferProgressArgs> onUploadFileStatus = ToLua.CheckDelegate<EventHandler<Aliyun.OSS.StreamTransferProgressArgs>>(L, 5);
				string s = luaAliyun.UploadFileOverseas(fileKey, fileInput, useMd5, onUploadFileStatus, null, false);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 6)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileInput = ToLua.CheckString(L, 3);
				bool useMd5 = LuaDLL.luaL_checkboolean(L, 4);
				EventHandler<Aliyun.OSS.StreamTransferProgressArgs> onUploadFileStatus = ToLua.CheckDelegate<EventHandler<Aliyun.OSS.StreamTransferProgressArgs>>(L, 5);
				// The completion delegate type comes from Aliyun.OSS.Helper, and the Lua function
				// in slot 6 is wrapped as that delegate.
				Aliyun.OSS.Helper.OnPutObject onUploadComplete = ToLua.CheckDelegate<Aliyun.OSS.Helper.OnPutObject>(L, 6);
				string s = luaAliyun.UploadFileOverseas(fileKey, fileInput, useMd5, onUploadFileStatus, onUploadComplete, false);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 7)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileInput = ToLua.CheckString(L, 3);
				bool useMd5 = LuaDLL.luaL_checkboolean(L, 4);
				EventHandler<Aliyun.OSS.StreamTransferProgressArgs> onUploadFileStatus = ToLua.CheckDelegate<EventHandler<Aliyun.OSS.StreamTransferProgressArgs>>(L, 5);
				Aliyun.OSS.Helper.OnPutObject onUploadComplete = ToLua.CheckDelegate<Aliyun.OSS.Helper.OnPutObject>(L, 6);
				// useCSharp can only be set in the full seven-argument form. Every shorter form
				// passes false.
				bool useCSharp = LuaDLL.luaL_checkboolean(L, 7);
				string s = luaAliyun.UploadFileOverseas(fileKey, fileInput, useMd5, onUploadFileStatus, onUploadComplete, useCSharp);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaAliyun.UploadFileOverseas");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UploadFile(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// UploadFile accepts the same 3 to 6 value forms as UploadFileOverseas with the same
			// defaults, but it has no useCSharp parameter, so a seventh value is rejected.
			if (count == 3)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileInput = ToLua.CheckString(L, 3);
				// As with the overseas upload, omitting useMd5 passes true here.
				string s = luaAliyun.UploadFile(fileKey, fileInput, true, null, null);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileInput = ToLua.CheckString(L, 3);
				bool useMd5 = LuaDLL.luaL_checkboolean(L, 4);
				string s = luaAliyun.UploadFile(fileKey, fileInput, useMd5, null, null);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileInput = ToLua.CheckString(L, 3);
				bool useMd5 = LuaDLL.luaL_checkboolean(L, 4);
				EventHandler<Aliyun.OSS.StreamTransferProgressArgs> onUploadFileStatus = ToLua.CheckDelegate<EventHandler<Aliyun.OSS.StreamTransferProgressArgs>>(L, 5);
				string s = luaAliyun.UploadFile(fileKey, fileInput, useMd5, onUploadFileStatus, null);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else if (count == 6)
			{
				PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
				string fileKey = ToLua.CheckString(L, 2);
				string fileInput = ToLua.CheckString(L, 3);
				bool useMd5 = LuaDLL.luaL_checkboolean(L, 4);
				EventHandler<Aliyun.OSS.StreamTransferProgressArgs> onUploadFileStatus = ToLua.CheckDelegate<EventHandler<Aliyun.OSS.StreamTransferProgressArgs>>(L, 5);
				Aliyun.OSS.Helper.OnPutObject onUploadComplete = ToLua.CheckDelegate<Aliyun.OSS.Helper.OnPutObject>(L, 6);
				string s = luaAliyun.UploadFile(fileKey, fileInput, useMd5, onUploadFileStatus, onUploadComplete);
				LuaDLL.lua_pushstring(L, s);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaAliyun.UploadFile");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeleteFile(IntPtr L)
	{
		int result;
		try
		{
			// DeleteFile has a single form, so the callback in slot 3 cannot be omitted. The
			// method pushes nothing and any outcome reaches Lua only through that callback.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
			string fileKey = ToLua.CheckString(L, 2);
			Aliyun.OSS.Helper.OnDeleteObject callback = ToLua.CheckDelegate<Aliyun.OSS.Helper.OnDeleteObject>(L, 3);
			luaAliyun.DeleteFile(fileKey, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeleteFileList(IntPtr L)
	{
		int result;
		try
		{
			// Four values are required: the instance, the bucket name, the key list and the
			// callback.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
			string bucket = ToLua.CheckString(L, 2);
			// The key list is read with CheckObject and not by converting a table, so slot 3 must
			// hold a wrapped C# IList<string> object.
			System.Collections.Generic.IList<string> fileKeys = (System.Collections.Generic.IList<string>)ToLua.CheckObject<System.Collections.Generic.IList<string>>(L, 3);
			Aliyun.OSS.Helper.OnDeleteObjects callback = ToLua.CheckDelegate<Aliyun.OSS.Helper.OnDeleteObjects>(L, 4);
			luaAliyun.DeleteFileList(bucket, fileKeys, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AbortTask(IntPtr L)
	{
		int result;
		try
		{
			// A task is cancelled by its id. The id is passed through to AbortTask unchanged.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
			string taskId = ToLua.CheckString(L, 2);
			luaAliyun.AbortTask(taskId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AbortAllTasks(IntPtr L)
	{
		int result;
		try
		{
			// Only the instance is expected, so the call is aliyun:AbortAllTasks() with no further
			// values.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
			luaAliyun.AbortAllTasks();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UploadPicToTest(IntPtr L)
	{
		int result;
		try
		{
			// The string UploadPicToTest returns is pushed straight back to Lua as the call's
			// result.
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
			string picPath = ToLua.CheckString(L, 2);
			string s = luaAliyun.UploadPicToTest(picPath);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UploadPicToTestByTask(IntPtr L)
	{
		int result;
		try
		{
			// Unlike UploadPicToTest, this form pushes nothing and returns 0, and its outcome is
			// delivered to Lua through the delegate in slot 3.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)ToLua.CheckObject<PelvaVio.LuaAliyun>(L, 1);
			string picPath = ToLua.CheckString(L, 2);
			Aliyun.Green.Service.OnPronTaskObj onPronTaskCompleted = ToLua.CheckDelegate<Aliyun.Green.Service.OnPronTaskObj>(L, 3);
			luaAliyun.UploadPicToTestByTask(picPath, onPronTaskCompleted);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BucketName_NoCheck(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it to toluaL_exception along with
		// the nil-value message.
		object obj = null;
		int result;
		try
		{
			// The getter reads slot 1 with ToObject and a plain cast, without a typed check. A
			// missing or wrong object therefore surfaces as an exception that the catch reports.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)obj;
			string bucketName_NoCheck = luaAliyun.BucketName_NoCheck;
			LuaDLL.lua_pushstring(L, bucketName_NoCheck);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BucketName_NoCheck on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BucketName_Check(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)obj;
			string bucketName_Check = luaAliyun.BucketName_Check;
			LuaDLL.lua_pushstring(L, bucketName_Check);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BucketName_Check on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BucketName_NoCheck(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)obj;
			// For a Lua assignment such as obj.BucketName_NoCheck = "name", slot 1 holds the
			// instance and slot 2 the new value. CheckString raises an error if slot 2 is not a
			// string.
			string bucketName_NoCheck = ToLua.CheckString(L, 2);
			luaAliyun.BucketName_NoCheck = bucketName_NoCheck;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BucketName_NoCheck on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BucketName_Check(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// This setter follows the same pattern as set_BucketName_NoCheck, with the instance in
			// slot 1 and the new BucketName_Check value in slot 2.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.LuaAliyun luaAliyun = (PelvaVio.LuaAliyun)obj;
			string bucketName_Check = ToLua.CheckString(L, 2);
			luaAliyun.BucketName_Check = bucketName_Check;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BucketName_Check on a nil value");
		}
		return result;
	}
}
