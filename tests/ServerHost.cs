using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using UnityEngine;

/// <summary>Starts the loopback stand-in of the game's servers (stubs/Servers) once, on its default ports.</summary>
public static class ServerHost
{
	static Process process;

	public static void Start()
	{
		if (process != null || (Listening(7101) && Listening(8480))) return;
		string repo = Path.GetDirectoryName(Application.contentPath);
		var info = new ProcessStartInfo("dotnet", $"run --no-build --project \"{Path.Combine(repo, "stubs", "Servers")}\"")
		{ RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false, WorkingDirectory = repo };
		process = Process.Start(info);
		process.OutputDataReceived += (s, e) => { };
		process.ErrorDataReceived += (s, e) => { };
		process.BeginOutputReadLine();
		process.BeginErrorReadLine();
		AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { process.Kill(true); } catch { } };
		for (int i = 0; i < 300 && !(Listening(7101) && Listening(8480)); i++) System.Threading.Thread.Sleep(100);
	}

	static bool Listening(int port)
	{
		try { using var c = new TcpClient(); c.Connect("127.0.0.1", port); return true; }
		catch (SocketException) { return false; }
	}
}
