using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using UnityEngine;

/// <summary>Starts the loopback stand-in of the game's servers (stubs/Servers) once, on its default ports.</summary>
public static class ServerHost
{
	static readonly int[] Ports = { 7101, 7102, 7103, 7104, 8480 };
	static Process process;
	static readonly StringBuilder output = new StringBuilder();

	/// <summary>Runs the stand-in's build (its OSS buckets in this run's data folder) until all its parts answer; a start
	/// that fails (a port still held) is tried again, and what it printed is given when none succeeds.</summary>
	public static void Start()
	{
		GameHost.Start(); // the settings first: the repository is found from the content folder
		if (process != null && !process.HasExited) return;
		string repo = Path.GetDirectoryName(Application.contentPath);
		string build = Path.GetRelativePath(Path.Combine(repo, "tests"), AppContext.BaseDirectory);
		string dll = Path.Combine(repo, "stubs", "Servers", build, "Servers.dll");
		char sep = Path.DirectorySeparatorChar;
		// With GAME_BUILD_DIR (Directory.Build.props) each project builds to bin/<project>/ there.
		if (!File.Exists(dll)) dll = Path.Combine(AppContext.BaseDirectory.Replace($"{sep}bin{sep}Tests{sep}", $"{sep}bin{sep}Servers{sep}"), "Servers.dll");
		for (int attempt = 0; attempt < 3 && !Array.TrueForAll(Ports, Listening); attempt++)
		{
			var info = new ProcessStartInfo("dotnet", $"\"{dll}\" --oss-root \"{Path.Combine(GameHost.DataFolder, "oss")}\"")
			{ RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false, WorkingDirectory = repo };
			Process started = process = Process.Start(info);
			AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { started.Kill(true); } catch { } };
			process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
			process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			for (int i = 0; i < 600 && !process.HasExited && !Array.TrueForAll(Ports, Listening); i++) System.Threading.Thread.Sleep(100);
			if (process.HasExited) System.Threading.Thread.Sleep(2000);
		}
		if (!Array.TrueForAll(Ports, Listening)) throw new InvalidOperationException("the servers' stand-in is not listening:\n" + output);
	}

	static bool Listening(int port)
	{
		try { using var c = new TcpClient(); c.Connect("127.0.0.1", port); return true; }
		catch (SocketException) { return false; }
	}
}
