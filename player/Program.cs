// The player: does Unity's part for the game. It reads the settings, builds the boot scene that
// Main (game/Main.cs) expects, and runs the player loop for a number of frames or until the game quits.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Dictionary<string, string> settings = Settings.Parse(args);
		Settings.Apply(settings);
		// The user's input (--input FILE), fed to the Input stand-in before the frames it names.
		InputFile input = settings.TryGetValue("input", out var inputFile) ? InputFile.Load(inputFile) : null;
		BootScene.Build();
		// A Lua script of the user's, run once Lua has started (--lua FILE).
		if (settings.TryGetValue("lua", out var lua)) LuaClient.Instance.RunFile(lua);
		int frames = int.Parse(Settings.Get(settings, "frames", "300"));
		int ran = EngineLoop.Run(frames, Settings.Get(settings, "realtime", "false") == "true", input == null ? null : input.BeforeFrame);
		Console.WriteLine("player: ran " + ran + " frames");
		// The end of the run is a quit, as in Unity.
		EngineLoop.Exit();
		return 0;
	}
}

/// <summary>The player's settings: "--key value" on the command line, or "key=value" lines of a --settings file.</summary>
public static class Settings
{
	public static Dictionary<string, string> Parse(string[] args)
	{
		var s = new Dictionary<string, string>();
		for (int i = 0; i < args.Length; i++)
		{
			if (!args[i].StartsWith("--")) continue;
			string key = args[i].Substring(2);
			string value = i + 1 < args.Length && !args[i + 1].StartsWith("--") ? args[++i] : "true";
			if (key == "settings")
				foreach (string line in File.ReadAllLines(value))
				{
					int eq = line.IndexOf('=');
					if (eq > 0 && !line.TrimStart().StartsWith("#")) Set(s, line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
				}
			else Set(s, key, value);
		}
		return s;
	}

	/// <summary>A later value replaces an earlier one, but "host" values add up.</summary>
	static void Set(Dictionary<string, string> s, string key, string value) => s[key] = key == "host" && s.TryGetValue(key, out var had) ? had + "," + value : value;

	public static string Get(Dictionary<string, string> s, string key, string fallback) => s.TryGetValue(key, out var v) ? v : fallback;

	/// <summary>
	/// The data folder (default: the repository's content/), the persistent folder, the platform, the network kind
	/// (none, carrier or lan; default lan) and the addresses on this machine that answer for the hosts the code names.
	/// </summary>
	public static void Apply(Dictionary<string, string> s)
	{
		Application.internetReachability = Networks[Get(s, "network", "lan")];
		SetHosts(DefaultHosts + "," + Get(s, "host", ""));
		Application.contentPath = Get(s, "content", FindContent());
		if (s.TryGetValue("data", out var data)) Application.persistentDataPath = data;
		if (s.TryGetValue("platform", out var platform)) Application.platform = Enum.Parse<RuntimePlatform>(platform);
		if (s.TryGetValue("frame-time", out var ft)) EngineLoop.FrameTime = float.Parse(ft, System.Globalization.CultureInfo.InvariantCulture);
		if (s.TryGetValue("green-address", out var green)) Aliyun.Green.Service.HttpClient.Address = green;
	}

	static readonly Dictionary<string, NetworkReachability> Networks = new Dictionary<string, NetworkReachability>
	{
		["none"] = NetworkReachability.NotReachable,
		["carrier"] = NetworkReachability.ReachableViaCarrierDataNetwork,
		["lan"] = NetworkReachability.ReachableViaLocalAreaNetwork,
	};

	/// <summary>The hosts the code names (ProfilerAutoMove's path file, PCScanCodeLogin's QR-code service): the servers' stand-in.</summary>
	const string DefaultHosts = "profiler.example=127.0.0.1:8480,qrcode.sdk-service.example=127.0.0.1:8480";

	/// <summary>"NAME=ADDRESS" pairs, comma-separated: requests for NAME go to ADDRESS (host:port or a URL) on this machine.</summary>
	static void SetHosts(string pairs)
	{
		foreach (string pair in pairs.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
		{
			int eq = pair.IndexOf('=');
			if (eq <= 0) throw new FormatException("host: NAME=ADDRESS expected, not " + pair);
			UnityEngine.Networking.UnityWebRequest.hostAddresses[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
		}
	}

	/// <summary>The content/ beside player/: above the program, or where this file was built from.</summary>
	static string FindContent([System.Runtime.CompilerServices.CallerFilePath] string source = "")
	{
		for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "content")) && Directory.Exists(Path.Combine(d.FullName, "player")))
				return Path.Combine(d.FullName, "content");
		return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(source)), "content");
	}
}
