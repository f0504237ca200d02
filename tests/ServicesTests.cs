/*
 * Exercises the services the game reaches from Lua, against the loopback servers that ServerHost
 * starts: object storage upload, download, listing and delete, picture moderation, chat, the
 * platform SDK login, the profiler's sample file and SQLite checks. Most tests run a Lua chunk
 * whose callbacks store results in the global table SvcR. C# reads them back through SvcGet with
 * GameHost.Call. The Prelude builds that table and points the storage client at local port 7102.
 * Answers come on other threads, so Wait runs frames and sleeps between checks until they arrive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Aliyun.OSS;
using Aliyun.OSS.Helper;
using Microsoft.Data.Sqlite;
using PelvaVio;
using ProfilerDataNS;
using UnityEngine;
using Xunit;

/// <summary>The outside services reached from Lua: OSS bucket, picture moderation, chat, platform SDK, profiler, SQLite.</summary>
public class ServicesTests
{
	// Lua keeps what the callbacks gave in SvcR; SvcGet(k) reads it back.
	const string Prelude = "SvcR = {} function SvcGet(k) return SvcR[k] end local a = PelvaVio.LuaAliyun.GetInstance() a:InitOverseas('standin-id', 'standin-secret', 'http://127.0.0.1:7102', 2, true) ";

	public ServicesTests() { GameHost.Start(); ServerHost.Start(); }

	/// <summary>
	/// Reads one SvcR entry through the Lua global SvcGet; it stays null until a callback has set
	/// it.
	/// </summary>
	static object R(string key) => GameHost.Call("SvcGet", key);

	/// <summary>
	/// One frame follows each chunk so that work the chunk queued for a frame has started.
	/// </summary>
	static void Lua(string code) { GameHost.Lua(code); EngineLoop.Step(); }

	/// <summary>Frames until the condition holds, at most 10 s of wall time: the answers come from other threads.</summary>
	static bool Wait(Func<bool> condition) => GameHost.Until(() => { if (condition()) return true; System.Threading.Thread.Sleep(5); return false; }, 2000);

	/// <summary>
	/// The GUID in the name keeps the files of different tests and runs apart.
	/// </summary>
	static string TempFile(byte[] bytes)
	{
		string path = Path.Combine(GameHost.DataFolder, "svc-" + Guid.NewGuid().ToString("N") + ".bin");
		File.WriteAllBytes(path, bytes);
		return path;
	}

	[Fact]
	public void AFileUploadsWithProgressAndDownloadsBackEqual()
	{
		// Seed 7 gives the same 300000 bytes on each run.
		var bytes = new byte[300000];
		new System.Random(7).NextBytes(bytes);
		string key = "svc/" + Guid.NewGuid().ToString("N") + ".bin", src = TempFile(bytes), dest = Path.Combine(GameHost.DataFolder, "svc-down");
		// The upload's completion callback starts the download of the same key, so SvcR.got is set
		// only after both have finished.
		Lua(Prelude + $@"
			local function progress(sender, p) SvcR.progress = p end
			a:UploadFileOverseas('{key}', '{src}', true, progress, function(k, e) SvcR.put = e
				a:DownOverrideFile(k, '{dest}', nil, function(k2, code) SvcR.got = code end)
			end, true)");
		// Progress is reported at most twice a second, the end state last (possibly after the completion).
		Assert.True(Wait(() => R("got") != null && R("progress") != null));
		Assert.Equal((int)OssAssistErrorCode.OK, Convert.ToInt32(R("put")));
		Assert.Equal(0, Convert.ToInt32(R("got")));
		// The last progress report must show every byte sent: TransferredBytes equals both the
		// file length and TotalBytes.
		var p = (StreamTransferProgressArgs)R("progress");
		Assert.Equal(bytes.Length, p.TransferredBytes);
		Assert.Equal(p.TotalBytes, p.TransferredBytes);
		// The download lands at dest joined with the key's own folders, and it matches the upload
		// byte for byte.
		Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(dest, key)));

		// A key the bucket lacks: the download reports 404 and writes nothing.
		Lua($"SvcR.got = nil PelvaVio.LuaAliyun.GetInstance():DownOverrideFile('svc/missing-{key}', '{dest}', nil, function(k, code) SvcR.got = code end)");
		Assert.True(Wait(() => R("got") != null));
		Assert.Equal((int)OssAssistErrorCode.ResNotFound, Convert.ToInt32(R("got")));
		// No file is left at the path the missing key would have taken.
		Assert.False(File.Exists(Path.Combine(dest, "svc/missing-" + key)));
	}

	[Fact]
	public void ObjectsAreListedAndDeletedOneAndMany()
	{
		// A new prefix per run limits the listing to this test's three objects.
		string prefix = "svc/" + Guid.NewGuid().ToString("N") + "/";
		var mgr = OssAssistManager.GetInstance();
		Lua(Prelude);
		int done = 0;
		// These puts go straight to OssAssistManager, using the client the Prelude set up from
		// Lua; done counts their callbacks.
		for (int i = 0; i < 3; i++)
			mgr.StartPutObject("rgtest", prefix + i, TempFile(new byte[] { (byte)i }), true, null, (k, e) => done++);
		Assert.True(Wait(() => done == 3));
		ObjectListing listing = null;
		// Starts a listing under the prefix, waits for its callback and gives the keys in the
		// listing's order, which for keys prefix+0 to prefix+2 is ascending.
		Func<List<string>> list = () =>
		{
			listing = null;
			mgr.StartListObjects("rgtest", prefix, true, l => listing = l, null, 100);
			Assert.True(Wait(() => listing != null));
			var keys = new List<string>();
			foreach (var s in listing.ObjectSummaries) keys.Add(s.Key);
			return keys;
		};
		Assert.Equal(new[] { prefix + 0, prefix + 1, prefix + 2 }, list());

		Lua(@"function SvcDelete(one, many)
				local a = PelvaVio.LuaAliyun.GetInstance()
				a:DeleteFile(one, function(k, e) SvcR.one = e end)
				a:DeleteFileList('rgtest', many, function(failed) SvcR.many = failed end)
			end");
		// C# passes a .NET List to SvcDelete: one key goes through DeleteFile and the other two
		// through the batch delete.
		GameHost.Call("SvcDelete", prefix + 0, new List<string> { prefix + 1, prefix + 2 });
		Assert.True(Wait(() => R("one") != null && R("many") != null));
		Assert.Equal((int)OssAssistErrorCode.OK, Convert.ToInt32(R("one")));
		// An empty failed list means both keys of the batch went, and a new listing then finds
		// nothing.
		Assert.Empty((List<string>)R("many"));
		Assert.Empty(list());
		// A batch the bucket refuses (a name it does not take) reports every key as failed.
		List<string> failed = null;
		mgr.StartDeleteObjects("Not_A_Bucket", new List<string> { prefix + 3 }, f => failed = f);
		Assert.True(Wait(() => failed != null));
		// The failed list names a key that was never uploaded, so the failure belongs to the
		// batch, not to a missing object.
		Assert.Equal(new[] { prefix + 3 }, failed);
	}

	[Fact]
	public void AFileUploadsWithoutItsMd5AndAFileThatCannotBeReadIsNotUploaded()
	{
		string key = "svc/" + Guid.NewGuid().ToString("N");
		var mgr = OssAssistManager.GetInstance();
		Lua(Prelude);
		var put = new Dictionary<string, OssAssistErrorCode>();
		// The fourth argument is false here, unlike in the other puts: the upload without its MD5.
		mgr.StartPutObject("rgtest", key + "-plain", TempFile(new byte[] { 4, 5, 6 }), false, null, (k, e) => put[k] = e);
		// No file at this path: the put reports Other instead of throwing, and the get below finds
		// nothing stored.
		mgr.StartPutObject("rgtest", key + "-missing", Path.Combine(GameHost.DataFolder, "svc-none.bin"), true, null, (k, e) => put[k] = e);
		// Results are keyed by object key, so the two callbacks fill two entries in whatever order
		// they come.
		Assert.True(Wait(() => put.Count == 2));
		Assert.Equal(OssAssistErrorCode.OK, put[key + "-plain"]);
		Assert.Equal(OssAssistErrorCode.Other, put[key + "-missing"]);

		var got = new Dictionary<string, OssAssistErrorCode>();
		byte[] plain = null;
		// The get callback's third argument is the object's bytes.
		mgr.StartGetObject("rgtest", key + "-plain", (k, e, b) => { got[k] = e; plain = b; });
		mgr.StartGetObject("rgtest", key + "-missing", (k, e, b) => got[k] = e);
		Assert.True(Wait(() => got.Count == 2));
		Assert.Equal(new byte[] { 4, 5, 6 }, plain);
		Assert.Equal(OssAssistErrorCode.ResNotFound, got[key + "-missing"]);
		bool deleted = false;
		// Deletes the plain object so the bucket keeps nothing of this test; the callback's code
		// is not checked.
		mgr.StartDeleteObject("rgtest", key + "-plain", (k, e) => deleted = true);
		Assert.True(Wait(() => deleted));
	}

	[Fact]
	public void EachCallerOfTheSameObjectTaskInOneFrameIsAnswered()
	{
		string prefix = "svc/" + Guid.NewGuid().ToString("N") + "/", src = TempFile(new byte[] { 7 });
		var mgr = OssAssistManager.GetInstance();
		Lua(Prelude);
		// Each pair of calls is queued before a frame runs it, and each caller's callback must
		// still fire once, tagged with its own n.
		var answers = new List<string>();
		// Two callers, each with its own callback, ask for the same task before a frame runs it.
		for (int i = 0; i < 2; i++) { int n = i; mgr.StartPutObject("rgtest", prefix + "a", src, true, null, (k, e) => answers.Add("put " + e + " " + n)); }
		Assert.True(Wait(() => answers.Count == 2));
		for (int i = 0; i < 2; i++) { int n = i; mgr.StartGetObject("rgtest", prefix + "a", (k, e, b) => answers.Add("get " + e + " " + n)); }
		// The gets and lists are queued together; each list finds the one object, "a", put above.
		for (int i = 0; i < 2; i++) { int n = i; mgr.StartListObjects("rgtest", prefix, true, l => answers.Add("list " + l.ObjectSummaries.Count + " " + n), null, 100); }
		Assert.True(Wait(() => answers.Count == 6));
		for (int i = 0; i < 2; i++) { int n = i; mgr.StartDeleteObject("rgtest", prefix + "a", (k, e) => answers.Add("delete " + e + " " + n)); }
		// Deleting "b", which was never put, still reports no failed keys.
		for (int i = 0; i < 2; i++) { int n = i; mgr.StartDeleteObjects("rgtest", new List<string> { prefix + "b" }, failed => answers.Add("deletes " + failed.Count + " " + n)); }
		Assert.True(Wait(() => answers.Count == 10));
		// The ordinal sort removes the effect of callback order across threads; the whole list is
		// compared, so a duplicate or missing answer fails.
		answers.Sort(StringComparer.Ordinal);
		Assert.Equal(new[] { "delete OK 0", "delete OK 1", "deletes 0 0", "deletes 0 1", "get OK 0", "get OK 1", "list 1 0", "list 1 1", "put OK 0", "put OK 1" }, answers);
	}

	[Fact]
	public void PicturesAreFetchedAndJudgedAgainstTheBlockedFolderAtOnceAndByTask()
	{
		// The stand-in's blocked folder holds photo_1001.png of the image stand-in, not avatar_1001.png.
		Lua(Prelude + @"
			local img = 'http://127.0.0.1:7104/'
			SvcR.blocked = a:UploadPicToTest(img .. 'photo_1001.png')
			SvcR.passed = a:UploadPicToTest(img .. 'avatar_1001.png')
			SvcR.empty = a:UploadPicToTest('')
			a:UploadPicToTestByTask(img .. 'photo_1001.png', function(url, json) SvcR.url = url SvcR.json = json end)
			a:UploadPicToTestByTask('http://127.0.0.1:1/none.png', function(url, json) SvcR.unreachable = json end)");
		// UploadPicToTest answers at once with the service's JSON: the picture in the blocked
		// folder gives block and no pass, the other gives pass and no block, and an empty URL
		// gives code 480.
		string blocked = (string)R("blocked"), passed = (string)R("passed");
		Assert.Contains("\"suggestion\":\"block\"", blocked);
		Assert.DoesNotContain("\"pass\"", blocked);
		Assert.Contains("\"suggestion\":\"pass\"", passed);
		Assert.DoesNotContain("\"block\"", passed);
		Assert.Contains("\"code\":480", (string)R("empty"));
		// Polled every 5 s: the first poll is still under review (280), the second has the verdicts.
		EngineLoop.Run(200);
		Assert.Null(R("json"));
		Assert.True(Wait(() => R("json") != null && R("unreachable") != null));
		// The task callback gives back the URL it was asked about along with the JSON, which
		// includes a terrorism result with a block suggestion.
		Assert.Equal("http://127.0.0.1:7104/photo_1001.png", R("url"));
		Assert.Contains("{\"scene\":\"terrorism\",\"label\":\"terrorism\",\"suggestion\":\"block\"", (string)R("json"));
		// An unreachable picture address still gets a 480 answer through the task callback.
		Assert.Contains("\"code\":480", (string)R("unreachable"));

		// The player's --green-address moves the calls: with nothing there, a scan answers empty.
		string was = Aliyun.Green.Service.HttpClient.Address;
		// green-address repoints the moderation client; content is given again with the same path.
		// The finally puts the old address back.
		Settings.Apply(new Dictionary<string, string> { ["content"] = Application.contentPath, ["green-address"] = "http://127.0.0.1:1" });
		try
		{
			Lua("SvcR.moved = PelvaVio.LuaAliyun.GetInstance():UploadPicToTest('http://127.0.0.1:7104/avatar_1001.png')");
			// Nothing listens on loopback port 1, so the scan answers with an empty string instead
			// of JSON.
			Assert.Equal("", R("moved"));
			// A scan by task that cannot be sent answers at once, empty as well.
			Lua("PelvaVio.LuaAliyun.GetInstance():UploadPicToTestByTask('http://127.0.0.1:7104/avatar_1001.png', function(url, json) SvcR.movedTask = json end)");
			// Read after the single frame that Lua() runs, with no Wait.
			Assert.Equal("", R("movedTask"));
		}
		finally { Aliyun.Green.Service.HttpClient.Address = was; }
	}

	[Fact]
	public void ChatLoginRoomAndTextComeBackThroughTheLuaTable()
	{
		// Builds its own SvcR without the Prelude. Each callback starts the next step: login joins
		// the room and joining sends a text, so one received message proves the whole chain.
		Lua(@"SvcR = {} function SvcGet(k) return SvcR[k] end
			local y = PelvaVio.LuaYIM.GetInstance()
			local t = {}
			function t:OnLoginResult(code, id) SvcR.login = code .. ' ' .. id y:JoinChatRoom('svc-room') end
			function t:OnJoinRoomResult(code, room) SvcR.room = code .. ' ' .. room y:SendTextMessage('svc-room', 2, 'hello room') end
			function t:OnRecvMessage(chatType, sender, recv, text) SvcR.msg = chatType .. ' ' .. sender .. ' ' .. recv .. ' ' .. text end
			function t:OnLeaveRoomResult(code, room) SvcR.left = room end
			y:AddLuaTable(t)
			SvcR.init = y:Init('svc-key', 'svc-secret', 0)
			SvcR.loginCall = y:Login('svc-user', 'pw', '')
			function SvcPump() y:UpdateMessages() end");
		// Both calls return 0 here; their results come later through the table's callbacks.
		Assert.Equal(0, Convert.ToInt32(R("init")));
		Assert.Equal(0, Convert.ToInt32(R("loginCall")));
		// Calls SvcPump, which is UpdateMessages, on each frame so that queued results reach the
		// table.
		Assert.True(GameHost.Until(() => { GameHost.Call("SvcPump"); return R("msg") != null; }, 100));
		Assert.Equal("0 svc-user", R("login"));
		Assert.Equal("0 svc-room", R("room"));
		// Chat type 2 as sent; the sender is the logged-in user and the receiver is the room.
		Assert.Equal("2 svc-user svc-room hello room", R("msg"));
		Lua("local y = PelvaVio.LuaYIM.GetInstance() y:LeaveChatRoom('svc-room') y:Logout()");
		Assert.True(GameHost.Until(() => R("left") != null, 30));
	}

	[Fact]
	public void APlatformSdkLoginResultReachesTheLuaCallback()
	{
		// The SDK answers on Android only; the agent is set up for it again as the game's start would.
		RuntimePlatform was = Application.platform;
		Application.platform = RuntimePlatform.Android;
		try
		{
			Lua(@"SvcR = {} function SvcGet(k) return SvcR[k] end
				local sdk = PelvaVio.PlatformSDK.GetInstance()
				sdk:Init()
				sdk.IsSDKLegal = true
				sdk.LuaCallback_Login = function(user, password, token, msg) SvcR.login = user .. ' ' .. msg SvcR.token = token end
				sdk:Login()");
			Assert.True(Wait(() => R("login") != null));
			// The user is GameActivity's UserId with msg "success", and the token has 32
			// characters.
			Assert.Equal(AndroidNative.GameActivity.UserId + " success", R("login"));
			Assert.Equal(32, ((string)R("token")).Length);
		}
		finally
		{
			Application.platform = was;
			// The flags, callback and platform id are reset. Each PlatformSDKListener is
			// destroyed, and a frame passes so Unity's deferred Destroy takes effect before Init
			// builds a new one.
			PlatformSDK sdk = PlatformSDK.GetInstance();
			sdk.IsSDKLegal = false;
			sdk.LuaCallback_Login = null;
			sdk.PlatformID = 0;
			// Back to an agent as the game started it: one listener, no activity.
			foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
				if (go.name == "PlatformSDKListener") UnityEngine.Object.Destroy(go);
			EngineLoop.Step();
			sdk.Init();
			EngineLoop.Step();
		}
	}

	[Fact]
	public void ProfilerSamplesLandInProfilerDataAndReadBack()
	{
		// AutoProfileLua(nil) creates the AutoProfile object with a ProfilerWatchTool, which
		// records samples while frames run.
		Lua("PelvaVio.LuaRoot.AutoProfileLua(nil)");
		GameObject profile = GameObject.Find("AutoProfile");
		Assert.NotNull(profile.GetComponent<ProfilerWatchTool>());
		EngineLoop.Run(100);
		// The sample file is read only after the object is destroyed and a frame has run.
		UnityEngine.Object.Destroy(profile);
		EngineLoop.Step();
		ProfilerData[] samples;
		using (var fs = File.OpenRead(Path.Combine(Application.persistentDataPath, "profilerData.bin")))
			samples = (ProfilerData[])new BinaryFormatter().Deserialize(fs);
		// 100 frames give three samples: only the first has a scene name, and the last measures
		// about 30 fps.
		Assert.Equal(3, samples.Length);
		Assert.NotNull(samples[0].sceneName);
		Assert.Null(samples[1].sceneName);
		Assert.InRange(samples[2].fps, 29f, 31f);
	}

	[Fact]
	public void SqliteLoadReadsTheTablesOfADatabaseFromLua()
	{
		string path = Path.Combine(Application.persistentDataPath, "svc.db");
		// Pooling=false lets the connection release the file when it is disposed, before the game
		// opens it.
		using (var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString()))
		{
			c.Open();
			using (var cmd = c.CreateCommand()) { cmd.CommandText = "CREATE TABLE IF NOT EXISTS t (v INTEGER)"; cmd.ExecuteNonQuery(); }
		}
		// A text file that is not a database.
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "svc-bad.db"), "not a database");
		Lua(@"function SvcDb()
				return tostring(SQLiteLoad.CheckDBUsed('svc.db')) .. ' ' .. tostring(SQLiteLoad.CheckDBUsed('svc-bad.db'))
					.. ' ' .. tostring(SQLiteLoad.CheckDBUsed('svc-none.db')) .. ' ' .. SQLiteLoad.GetDBPath('svc.db')
			end");
		// CheckDBUsed is true only for the real database, false for the text file and for the
		// missing one; GetDBPath gives its full path under the persistent data path.
		Assert.Equal("true false false " + path, GameHost.Call("SvcDb"));
	}
}
