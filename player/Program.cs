// The player: does Unity's part for the game. It reads the settings, builds the boot scene that
// Main (004_msg/src/Main.cs) expects, and runs the player loop for a number of frames or until the game quits.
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
		BootScene.Build();
		// A Lua script of the user's, run once Lua has started (--lua FILE).
		if (settings.TryGetValue("lua", out var lua)) LuaClient.Instance.RunFile(lua);
		int frames = int.Parse(Settings.Get(settings, "frames", "300"));
		int ran = EngineLoop.Run(frames, Settings.Get(settings, "realtime", "false") == "true");
		Console.WriteLine("player: ran " + ran + " frames");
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
					if (eq > 0 && !line.TrimStart().StartsWith("#")) s[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
				}
			else s[key] = value;
		}
		return s;
	}

	public static string Get(Dictionary<string, string> s, string key, string fallback) => s.TryGetValue(key, out var v) ? v : fallback;

	/// <summary>The data folder (default: the repository's content/), the persistent folder, the platform.</summary>
	public static void Apply(Dictionary<string, string> s)
	{
		Application.contentPath = Get(s, "content", FindContent());
		if (s.TryGetValue("data", out var data)) Application.persistentDataPath = data;
		if (s.TryGetValue("platform", out var platform)) Application.platform = Enum.Parse<RuntimePlatform>(platform);
		if (s.TryGetValue("frame-time", out var ft)) EngineLoop.FrameTime = float.Parse(ft, System.Globalization.CultureInfo.InvariantCulture);
		if (s.TryGetValue("green-address", out var green)) Aliyun.Green.Service.HttpClient.Address = green;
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
