// Unity stand-in: Application, with the paths, platform and network kind taken from the player's settings.
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static partial class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public delegate void LowMemoryCallback();
		public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

		static string content = Path.GetFullPath("content");
		static string persistent = Path.Combine(Path.GetTempPath(), "game-data");

		/// <summary>The data folder (what Unity calls StreamingAssets), set by the player.</summary>
		public static string contentPath { get => content; set => content = Path.GetFullPath(value); }
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static string dataPath => content;
		public static string streamingAssetsPath => content;
		public static string persistentDataPath { get { Directory.CreateDirectory(persistent); return persistent; } set => persistent = Path.GetFullPath(value); }
		public static string temporaryCachePath { get { string p = Path.Combine(persistentDataPath, "cache"); Directory.CreateDirectory(p); return p; } }
		public static string version { get; set; } = "1.0.0";
		public static int targetFrameRate { get; set; } = -1;
		/// <summary>
		/// Always true here, even when platform is set to an editor value; in Unity it is false in
		/// the editor outside play mode.
		/// </summary>
		public static bool isPlaying => true;
		public static bool isEditor => platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor;
		public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;
		/// <summary>
		/// Settable here and fixed at local-network reach unless set; in Unity it is read-only and
		/// reports the device's connection.
		/// </summary>
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static bool runInBackground { get; set; }

		/// <summary>Raised when the player quits, before OnApplicationQuit.</summary>
		public static event Action quitting;
		internal static void RaiseQuitting() => quitting?.Invoke();
		public static event LogCallback logMessageReceived;
		public static event LowMemoryCallback lowMemory;
		internal static void RaiseLog(string text, string stack, LogType type) => logMessageReceived?.Invoke(text, stack, type);

		public static void Quit() => EngineLoop.Quit();
	}
}
