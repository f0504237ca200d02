using System;
using System.IO;
using LuaInterface;
using UnityEngine;

/// <summary>Starts the program once for all tests, as the player does, and runs Lua in it.</summary>
public static class GameHost
{
	static bool started;
	public static string DataFolder { get; } = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

	/// <summary>The servers' stand-in, the boot scene and Main's start-up, run until Lua has been started by the preload.</summary>
	public static void Start()
	{
		if (started) return;
		started = true;
		Settings.Apply(Settings.Parse(new[] { "--data", DataFolder }));
		try { ServerHost.Start(); }
		finally
		{
			BootScene.Build();
			for (int i = 0; i < 600 && !LuaClient.Instance.bPreload; i++) EngineLoop.Step();
			EngineLoop.Run(5);
		}
	}

	/// <summary>Runs a Lua chunk in the game's Lua state, as a user's script is run (errors are logged, not thrown).</summary>
	public static void Lua(string code)
	{
		string file = Path.Combine(DataFolder, "test-" + Guid.NewGuid().ToString("N") + ".lua");
		File.WriteAllText(file, code);
		LuaClient.Instance.RunFile(file);
	}

	/// <summary>Calls a Lua global function and gives its first result.</summary>
	public static object Call(string function, params object[] args)
	{
		object[] r = LuaClient.Instance.CallFunction(function, args);
		return r != null && r.Length > 0 ? r[0] : null;
	}

	/// <summary>Runs frames until the condition holds (at most the count); true when it held.</summary>
	public static bool Until(Func<bool> condition, int frames = 300)
	{
		for (int i = 0; i < frames; i++) { if (condition()) return true; EngineLoop.Step(); }
		return condition();
	}
}
