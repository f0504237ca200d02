using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's log: InitLogCallback starts a new log file (log.txt in the persistent data folder)
/// and sends every Unity log message to logCallback, which appends it with its time and type
/// (errors and exceptions with their stack). Scripts write their own lines through logCallback.
/// </summary>
public static class D
{
    private static string sLogPath;

    public static void InitLogCallback()
    {
        sLogPath = Path.Combine(Application.persistentDataPath, "log.txt");
        try
        {
            File.WriteAllText(sLogPath, string.Empty);
        }
        catch (Exception)
        {
            sLogPath = null;
        }
        Application.logMessageReceived -= logCallback;
        Application.logMessageReceived += logCallback;
    }

    public static void logCallback(string condition, string stackTrace, LogType type)
    {
        if (sLogPath == null)
            return;
        string line = string.Format("[{0:HH:mm:ss.fff}] {1}: {2}\n", DateTime.Now, type, condition);
        if ((type == LogType.Error || type == LogType.Exception || type == LogType.Assert) && !string.IsNullOrEmpty(stackTrace))
            line += stackTrace.TrimEnd('\n') + "\n";
        try
        {
            File.AppendAllText(sLogPath, line);
        }
        catch (Exception)
        {
        }
    }
}
