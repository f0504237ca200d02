/*
 * Runs the player end to end and drives its network layer from Lua. StartWith launches Player.dll
 * as a child process on a temporary copy of the content folder with a rewritten version file.
 * StartupHook is loaded into that process through DOTNET_STARTUP_HOOKS and prints the message box
 * text, game state and Lua preload flag as the player quits; StartWith cuts that line out of the
 * output. The network tests instead run Lua in the in-process host, collect replies or calls in
 * Lua globals, and poll them from C# while frames step.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using msg;
using PelvaVio;
using ProtoBuf;
using UnityEngine;
using Utils;
using Xunit;

/// <summary>How the start-up ends when the app is too old or the server is down: each a run of the player.</summary>
public class StartNetStartTests
{
	/// <summary>
	/// Both hosts are started before each test, since xUnit builds a new instance of the class for
	/// every test.
	/// </summary>
	public StartNetStartTests() { GameHost.Start(); ServerHost.Start(); }

	/// <summary>Runs the player on a copy of content/ whose version file has the given lines; gives what StartupHook printed.</summary>
	static string StartWith(params string[] versionLines)
	{
		// A fresh folder per run means the version file written below never touches the real
		// content folder.
		string dir = Path.Combine(Path.GetTempPath(), "startnet-" + Guid.NewGuid().ToString("N")), content = Path.Combine(dir, "content");
		foreach (string f in Directory.GetFiles(Application.contentPath, "*", SearchOption.AllDirectories))
		{
			string to = Path.Combine(content, Path.GetRelativePath(Application.contentPath, f));
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(f, to);
		}
		// Written after the copy, so it replaces the copied version file with the test's lines.
		File.WriteAllLines(Path.Combine(content, "version.txt"), versionLines);
		// --frames 90 bounds the run; the hook's line is printed when the player quits.
		var info = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "Player.dll")}\" --content \"{content}\" --data \"{Path.Combine(dir, "data")}\" --frames 90 --realtime")
		{ RedirectStandardOutput = true, UseShellExecute = false };
		// The runtime loads this test assembly into the player and calls StartupHook.Initialize
		// before the player's own code, so the hook can subscribe to quitting in time.
		info.Environment["DOTNET_STARTUP_HOOKS"] = typeof(StartNetStartTests).Assembly.Location;
		try
		{
			using Process p = Process.Start(info);
			// The whole output is read before waiting for exit, so a full pipe cannot block the
			// child.
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			// The last "box: " line is taken and its 5-character prefix dropped, so "box:
			// X|INIT|False" gives "X|INIT|False"; with no such line the whole output comes back,
			// which then shows up in a failing assertion.
			int at = output.LastIndexOf("box: ");
			return at < 0 ? output : output.Substring(at + 5).Trim();
		}
		finally { Directory.Delete(dir, true); }
	}

	[Fact]
	public void AnAppOlderThanTheServerServesStopsTheStartInTheUpdateAppMessageBox()
	{
		// With app=0.9.0 the start stops at the message box: the expected value is the prompt,
		// then state INIT and a Lua preload flag of False, the three parts StartupHook joins with
		// "|".
		Assert.Equal("版本過低，請更新！|INIT|False", StartWith("app=0.9.0", "res=1", "server=http://127.0.0.1:8480/", "serverlist=http://127.0.0.1:8480/serverlist.txt"));
	}

	[Fact]
	public void AStoppedServerEndsInTheMessageBoxWithoutButtons()
	{
		// Binding port 0 lets the OS pick a free port, and stopping the listener at once leaves
		// nothing listening there, so the player's connects are refused.
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		Assert.StartsWith("無法連接伺服器", StartWith("app=1.0.0", "res=1", $"server=http://127.0.0.1:{port}/", $"serverlist=http://127.0.0.1:{port}/serverlist.txt"));
	}
}

/// <summary>(In the player run by StartNetStartTests, through DOTNET_STARTUP_HOOKS.) Prints as the player quits what the message box says, the state and whether Lua started.</summary>
internal class StartupHook
{
	/// <summary>
	/// "none" in the printed line means no message box object existed when the player quit.
	/// </summary>
	public static void Initialize() => Application.quitting += () =>
	{
		GameObject box = GameObject.Find("UI-MessageBox");
		Console.WriteLine("box: " + (box == null ? "none" : box.transform.Find("Text-Prompt").GetComponent<UnityEngine.UI.Text>().text) + "|" + GameState.CurrentState + "|" + LuaClient.Instance.bPreload);
	};
}

/// <summary>The network from Lua (PelvaVio.LuaMsgHandler, the Net table of Main.lua) and a return to login.</summary>
public class StartNetNetworkTests
{
	public StartNetNetworkTests() { GameHost.Start(); ServerHost.Start(); }

	/// <summary>Frames until the condition holds, a little apart, since the network runs on its own threads.</summary>
	static bool Wait(Func<bool> condition) => GameHost.Until(() => { System.Threading.Thread.Sleep(2); return condition(); }, 1500);

	[Fact]
	public void ALoginAndAPingSentFromLuaComeBackAndParseAsTheStandInsReplies()
	{
		// Replies 112 and 1117 are stored as hex strings so they cross into C# as plain strings
		// that Convert.FromHexString turns back into bytes. OnConnect is wrapped for one call
		// only: it restores itself, then sends message 111 with a protobuf body and 1116 with an
		// empty one.
		GameHost.Lua(@"
			SNGot = {}
			for _, id in ipairs({112, 1117}) do
				Net.handlers[id] = function(bytes) local hex = bytes:gsub('.', function(c) return string.format('%02x', c:byte()) end) SNGot[id] = hex end
			end
			local onConnect = Net.OnConnect
			Net.OnConnect = function()
				Net.OnConnect = onConnect
				Net.Handler:SendMessage(111, '\10\4test\42\5' .. '1.0.0')
				Net.Handler:SendMessage(1116, '')
			end
			Net.Handler:Connect('127.0.0.1', 7101)
			function SNHex(id) return SNGot[id] end
			function SNEnd() Net.handlers[112] = nil Net.handlers[1117] = nil Net.Handler:DisConnect() end");
		EngineLoop.Step();
		// Only the 1117 reply is waited for; the 112 reply is read right after.
		Assert.True(Wait(() => GameHost.Call("SNHex", 1117) != null));
		var login = Assert.IsType<SCLoginResult>(MsgParser.Parse(112, new MemoryStream(Convert.FromHexString((string)GameHost.Call("SNHex", 112)))));
		Assert.True(login.resultCodeSpecified);
		Assert.Equal(0, login.resultCode);
		Assert.IsType<SCPing>(MsgParser.Parse(1117, new MemoryStream(Convert.FromHexString((string)GameHost.Call("SNHex", 1117)))));
		// Removes both handlers and disconnects, so later tests in the same host see the Net table
		// as before.
		GameHost.Call("SNEnd");
	}

	[Fact]
	public void AnIdMsgParserDoesNotKnowComesBackAsAReaderThatKeepsItsFields()
	{
		// 0x08 0x2A is protobuf field 1 holding the varint 42; id 9999 has no known type, so the
		// reader keeps that field for GetValue to read back.
		var reader = Assert.IsType<MsgbaseReader>(MsgParser.Parse(9999, new MemoryStream(new byte[] { 0x08, 0x2A })));
		Assert.Equal(42, Extensible.GetValue<int>(reader, 1));
	}

	[Fact]
	public void AConnectionTheServerDropsGoesThroughLuaBackToTheLoginAndClearAllResets()
	{
		var server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		// The timer module is disposed before the drop, and the test then waits for its Enable
		// flag, reading it as the sign that the reset path has run.
		TimerMod.Instance.Dispose();
		// Each of the six globals is wrapped to append its name to SNCalls before calling the
		// original, so the joined list gives the reset's order; SNCallsText puts the originals
		// back before returning.
		GameHost.Lua(@"
			SNCalls, SNSaved = {}, {}
			for _, name in ipairs({'ClearScenarioStatus', 'ClearSceneStatus', 'HideAllFrame', 'ResetAllMod', 'ProcessCreateRoleMod', 'ProcessLoginMod'}) do
				local f = _G[name]
				SNSaved[name] = f
				_G[name] = function(...) table.insert(SNCalls, name) return f(...) end
			end
			Net.Handler:Connect('127.0.0.1', " + ((IPEndPoint)server.LocalEndpoint).Port + @")
			function SNCallsText() for k, f in pairs(SNSaved) do _G[k] = f end return table.concat(SNCalls, ' ') end");
		EngineLoop.Step();
		// Accepting the one connection and closing it at once is the server-side drop that starts
		// the path back to login.
		server.AcceptTcpClient().Close();
		server.Stop();
		Assert.True(Wait(() => TimerMod.Instance.Enable));
		Assert.Equal("ClearScenarioStatus ClearSceneStatus HideAllFrame ResetAllMod ProcessCreateRoleMod ProcessLoginMod", GameHost.Call("SNCallsText"));
	}
}
