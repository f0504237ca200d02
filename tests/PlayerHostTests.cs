/*
 * Drives the player from the outside, as a user would. An InputFile replays scripted mouse, touch
 * and wheel lines, frame by frame, through the hook that EngineLoop.Run calls before each frame.
 * Other tests launch Player.dll as a child process, with command-line or settings-file options,
 * and check what it prints. Those child-process tests each start an HttpListener on a free
 * loopback port and give every request the same body. The constructor starts GameHost and
 * ServerHost before each test; each returns early once already running, so the Lua state, the boot
 * scene and the server process are shared by all tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.Json.Nodes;
using HedgehogTeam.EasyTouch;
using PelvaVio;
using ProfilerDataNS;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The player's part as host: the user's input file, the quit at the end of a run, the network kind, the hosts the code names.</summary>
public class PlayerHostTests
{
	public PlayerHostTests() { GameHost.Start(); ServerHost.Start(); }

	[Fact]
	public void AnInputFileClicksAButtonMadeFromLuaAndABadLineNamesItself()
	{
		// The Lua chunk makes a button under panel whose click listener counts in UIT.clicks, and
		// defines PHClicks so C# can read that count through GameHost.Call.
		GameObject view = UIView.Open("UI-Controls.prefab", @"
			UIT.clicks = 0
			panel:LMake('GameButton', 'Button'):SetEventListener(0, function() UIT.clicks = UIT.clicks + 1 end)
			function PHClicks() return UIT.clicks end");
		try
		{
			// The coordinates are written with the invariant culture so a locale's decimal comma
			// cannot change the text the input file parses.
			Vector2 at = UIView.At(view.transform.Find("Button"));
			string xy = at.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + at.y.ToString(System.Globalization.CultureInfo.InvariantCulture);
			// Frame 0 moves the pointer onto the button, frame 1 presses and frame 2 releases: one
			// click. The comment line, the blank line and the trailing comment must all be
			// accepted by the parse.
			var input = new InputFile(new[] { "# a click", "0 mouse " + xy, "1 mouse " + xy + " down", "", "2 mouse " + xy + " up  # released" });
			// The hook gets each frame number from 0 before that frame runs, so four frames cover
			// the press and the release.
			EngineLoop.Run(4, false, input.BeforeFrame);
			Assert.Equal(1.0, Convert.ToDouble(GameHost.Call("PHClicks")));
			// A bad line fails the whole parse. 'Pressed' is not one of the phases the other lines
			// use (Began, Moved, Ended), so the message starts with the file name given, the
			// 1-based line number 2 and that line's text.
			var e = Assert.Throws<FormatException>(() => new InputFile(new[] { "0 mouse 1 2", "5 touch 0:Pressed:1,2" }, "in.txt"));
			Assert.StartsWith("in.txt:2: 5 touch 0:Pressed:1,2", e.Message);
		}
		finally { Input.ResetInputAxes(); Object.Destroy(view); EngineLoop.Step(); }
	}

	[Fact]
	public void ATouchRestsAfterItBeganAndIsGoneAfterItEndedAndTheWheelTurnsForOneFrame()
	{
		// Records the EasyTouch gestures in the order they fire; the handlers are removed in the
		// finally so later tests do not see them.
		var seen = new List<string>();
		EasyTouch.TouchStartHandler start = g => seen.Add("start");
		EasyTouch.LongTapStartHandler longTap = g => seen.Add("long");
		EasyTouch.PinchOutHandler pinch = g => seen.Add("pinch " + g.deltaPinch);
		EasyTouch.On_TouchStart += start; EasyTouch.On_LongTapStart += longTap; EasyTouch.On_PinchOut += pinch;
		try
		{
			// Held 40 frames (1.3 s): one touch start, then a long tap; two fingers moving apart: a pinch.
			var input = new InputFile(new[] { "0 touch 0:Began:300,300", "40 touch 0:Ended:300,300",
				"50 touch 0:Began:400,300 1:Began:500,300", "51 touch 0:Moved:350,300 1:Moved:550,300", "52 touch 0:Ended:350,300 1:Ended:550,300",
				"60 wheel 10 20 -1" });
			// Two frames after the Began at frame 0, a finger that has not moved is reported as
			// Stationary, not as Began again.
			EngineLoop.Run(2, false, input.BeforeFrame);
			Assert.Equal(TouchPhase.Stationary, Input.GetTouch(0).phase);
			// The hook's number is offset by 2 so the file's frame numbers carry on from the first
			// run: frames 2 to 51 take in the Ended at 40, the two-finger Began at 50 and the
			// Moved at 51.
			EngineLoop.Run(50, false, n => input.BeforeFrame(n + 2));
			// Finger 1 went from 500 to 550 on frame 51, so its delta is (50, 0).
			Assert.Equal(new Vector2(50, 0), Input.GetTouch(1).deltaPosition);
			// Frames 52 and 53: the Ended at 52 is reported, and after it no touch is left.
			EngineLoop.Run(2, false, n => input.BeforeFrame(n + 52));
			Assert.Equal(0, Input.touchCount);
			// Called directly, without a frame running: the wheel line's last number becomes the
			// scroll delta's y, (0, -1), and frame 61, which has no line, clears it.
			input.BeforeFrame(60);
			Assert.Equal(new Vector2(0, -1), Input.mouseScrollDelta);
			input.BeforeFrame(61);
			Assert.Equal(Vector2.zero, Input.mouseScrollDelta);
			// The fingers went from 100 apart (400 to 500) to 200 apart (350 to 550): pinch 100.
			// The second touch gives one start per finger and no long tap, since it lasts two
			// frames.
			Assert.Equal(new[] { "start", "long", "start", "start", "pinch 100" }, seen);
		}
		finally
		{
			EasyTouch.On_TouchStart -= start; EasyTouch.On_LongTapStart -= longTap; EasyTouch.On_PinchOut -= pinch;
			// Resetting the axes and running 15 frames lets the cleared input pass through before
			// the next test.
			Input.ResetInputAxes(); EngineLoop.Run(15);
		}
	}

	/// <summary>Runs the player (the servers' stand-in answers) with these options; gives what it printed.</summary>
	static string Player(string options)
	{
		// The DOTNET_STARTUP_HOOKS variable names the assembly holding StartupHook, so that hook
		// runs in the child before its Main. Only standard output is redirected, and it is read to
		// the end before waiting, so the child cannot block on a full pipe.
		var info = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "Player.dll")}\" {options}") { RedirectStandardOutput = true, UseShellExecute = false };
		info.Environment["DOTNET_STARTUP_HOOKS"] = typeof(StartupHook).Assembly.Location;
		using Process p = Process.Start(info);
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return output;
	}

	[Fact]
	public void TheEndOfARunQuitsSoTheProfilerWritesItsSamplesAndTheAutoMoveReadsItsPathFromTheStandIn()
	{
		// A new data folder per run keeps a profilerData.bin from an earlier run out of the check.
		string dir = Path.Combine(GameHost.DataFolder, "quit-" + Guid.NewGuid().ToString("N")), lua = Path.Combine(dir, "profile.lua");
		Directory.CreateDirectory(dir);
		// The Lua prints each scene that onTempSwitchScene is given, then starts the auto profile.
		File.WriteAllText(lua, @"
			PelvaVio.LuaInputMod.Instance():InitInput({ onTempSwitchScene = function(self, sn) print('scene ' .. sn) end })
			PelvaVio.LuaRoot.AutoProfileLua(nil)");
		// The samples file is read once the child has exited after its 240 frames.
		string output = Player($"--frames 240 --realtime --data \"{dir}\" --lua \"{lua}\"");
		// profiler.example's path file (stubs/Servers/web/pathData.json): its first scene.
		Assert.Contains("scene 1001", output);
		using var file = File.OpenRead(Path.Combine(dir, "profilerData.bin"));
#pragma warning disable SYSLIB0011
		// BinaryFormatter is obsolete (SYSLIB0011); the warning is silenced only around this read
		// of the ProfilerData array.
		var samples = (ProfilerData[])new BinaryFormatter().Deserialize(file);
#pragma warning restore SYSLIB0011
		Assert.InRange(samples.Length, 2, 10);
		Assert.All(samples, s => Assert.True(s.fps > 0f));
	}

	[Fact]
	public void TheAutoMoveReadsAPathFileWhoseLastRouteHasOnePoint()
	{
		// Port 0 lets the OS choose a free loopback port. The TcpListener is stopped at once so
		// that the HttpListener can bind that port.
		var web = new HttpListener();
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		web.Prefixes.Add($"http://127.0.0.1:{port}/");
		web.Start();
		// Gives the same body to every request until web.Close makes GetContext throw, which ends
		// the loop quietly.
		System.Threading.Tasks.Task.Run(() =>
		{
			// A single route, scene 1003, whose posList holds one point: the case this test
			// covers.
			byte[] body = Encoding.UTF8.GetBytes("[\n{\"sceneName\":\"Town\",\"sn\":1003,\"time\":20,\"posList\":[\"4_4\"]}\n]\n");
			try { while (true) { HttpListenerContext c = web.GetContext(); c.Response.OutputStream.Write(body, 0, body.Length); c.Response.Close(); } }
			catch (Exception) { }
		});
		string dir = Path.Combine(GameHost.DataFolder, "path-" + Guid.NewGuid().ToString("N")), lua = Path.Combine(dir, "profile.lua");
		try
		{
			Directory.CreateDirectory(dir);
			File.WriteAllText(lua, @"
				PelvaVio.LuaInputMod.Instance():InitInput({ onTempSwitchScene = function(self, sn) print('scene ' .. sn) end })
				PelvaVio.LuaRoot.AutoProfileLua(nil)");
			// --host sends the profiler's host name to the local listener, so the path comes from
			// the body above and the printed scene is 1003.
			Assert.Contains("scene 1003", Player($"--frames 90 --realtime --host profiler.example=127.0.0.1:{port} --data \"{dir}\" --lua \"{lua}\""));
		}
		finally { web.Close(); Directory.Delete(dir, true); }
	}

	[Fact]
	public void ALargePatchOnACarrierNetworkAsksFirst()
	{
		var web = new HttpListener();
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		web.Prefixes.Add($"http://127.0.0.1:{port}/");
		web.Start();
		// The content server: each request gets the version file (the app's check and the engine's each read it).
		System.Threading.Tasks.Task.Run(() =>
		{
			// The served version is res 9 and lists one file of 31457280 bytes, which is 30 × 1024
			// × 1024 and is shown as 30.00M.
			byte[] body = Encoding.UTF8.GetBytes("app=1.0.0\nres=9\nfile=big.bin 31457280\n");
			try { while (true) { HttpListenerContext c = web.GetContext(); c.Response.OutputStream.Write(body, 0, body.Length); c.Response.Close(); } }
			catch (Exception) { }
		});
		string dir = Path.Combine(GameHost.DataFolder, "carrier-" + Guid.NewGuid().ToString("N")), settings = Path.Combine(dir, "settings.txt");
		try
		{
			Directory.CreateDirectory(dir);
			// The content folder is copied so that its version.txt can be rewritten without
			// touching the shared one.
			foreach (string f in Directory.GetFiles(Application.contentPath, "*", SearchOption.AllDirectories))
			{
				string to = Path.Combine(dir, "content", Path.GetRelativePath(Application.contentPath, f));
				Directory.CreateDirectory(Path.GetDirectoryName(to));
				File.Copy(f, to);
			}
			// The copy is at res 1, below the served 9, and names the local listener as its
			// server, so an update is due.
			File.WriteAllLines(Path.Combine(dir, "content", "version.txt"), new[] { "app=1.0.0", "res=1", $"server=http://127.0.0.1:{port}/" });
			// The options come from a settings file here; network=carrier is the case in which the
			// box must show the 30.00M size.
			File.WriteAllLines(settings, new[] { "network=carrier", "frames=90", "realtime=true", "content=" + Path.Combine(dir, "content"), "data=" + Path.Combine(dir, "data") });
			Assert.Contains("box: 將有30.00M內容需要更新", Player($"--settings \"{settings}\""));
		}
		finally { web.Close(); Directory.Delete(dir, true); }
	}

	/// <summary>
	/// Polls the request once per frame, up to GameHost.Until's default of 300 frames, until it
	/// gives text; the test fails otherwise, and the text is parsed as JSON.
	/// </summary>
	static JsonNode Answer(Func<string> request) { string text = null; Assert.True(GameHost.Until(() => (text = request()) != null)); return JsonNode.Parse(text); }

	[Fact]
	public void ALoginCodeAskedForFromLuaComesFromTheAddressTheHostSettingGivesTheQrCodeService()
	{
		// qrcode.sdk-service.example is answered by the servers' stand-in, at the address the player's settings give it.
		GameHost.Lua(@"PHQr = PelvaVio.PCScanCodeLogin.GetInstance()
			PHQr.LuaCallback_GetCode = function(s) PHCode = s end
			PHQr:GetPCLoginCode()
			function PHGetCode() return PHCode end");
		// Held so the finally can stop its coroutines and destroy its GameObject for the tests
		// that follow.
		PCScanCodeLogin qr = PCScanCodeLogin.GetInstance();
		try
		{
			// The code arrives through the Lua callback as JSON text; state.code 200 and a
			// non-empty pcLoginUuid show that the service answered.
			JsonNode login = Answer(() => GameHost.Call("PHGetCode") as string);
			Assert.Equal(200, (int)login["state"]["code"]);
			Assert.False(string.IsNullOrEmpty((string)login["data"]["pcLoginUuid"]));
		}
		finally { qr.StopAllCoroutine(); Object.Destroy(qr.gameObject); EngineLoop.Step(); }
	}
}
