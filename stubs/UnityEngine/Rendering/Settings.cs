// Unity stand-in: QualitySettings, RenderSettings, LightmapSettings/LightmapData, Screen, Display, SystemInfo, Gizmos (settings as data, settable by the host).
using System;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public static partial class QualitySettings
	{
		public static int antiAliasing { get; set; }
		public static BlendWeights blendWeights { get; set; } = BlendWeights.FourBones;
		public static int masterTextureLimit { get; set; }
		public static int particleRaycastBudget { get; set; } = 4096;
		public static float lodBias { get; set; } = 2f;
		public static bool billboardsFaceCameraPosition { get; set; } = true;
		public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
		public static ShadowQuality shadows { get; set; } = ShadowQuality.All;
		public static ShadowResolution shadowResolution { get; set; } = ShadowResolution.Medium;
		public static float shadowDistance { get; set; } = 40f;
		public static int vSyncCount { get; set; } = 1;
		public static bool softParticles { get; set; }
		public static bool realtimeReflectionProbes { get; set; } = true;
		public static ColorSpace activeColorSpace { get; set; } = ColorSpace.Gamma;
	}

	public static partial class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300f;
		public static float reflectionIntensity { get; set; } = 1f;
		/// <summary>A scene starts with the default sky material, as in Unity.</summary>
		public static Material skybox { get; set; } = new Material(Shader.Find("Skybox/Procedural")) { name = "Default-Skybox" };
	}

	public static partial class LightmapSettings
	{
		public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
	}

	public sealed partial class LightmapData
	{
		public Texture2D lightmapColor { get; set; }
	}

	public static partial class Screen
	{
		public static int width { get; set; } = 1920;
		public static int height { get; set; } = 1080;
		/// <summary>Dots per inch of the display (the host sets the device's).</summary>
		public static float dpi { get; set; } = 96f;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		/// <summary>Number of SetResolution calls (the size itself goes into width/height).</summary>
		public static int setResolutionCount { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen) { SetResolution(width, height, fullscreen, 0); }
		public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
		{
			// This stub writes the new size into width and height at once and ignores fullscreen
			// and the refresh rate, unlike Unity, which applies the switch only after the current
			// frame ends.
			Screen.width = width; Screen.height = height; setResolutionCount++;
		}
	}

	public static partial class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	public partial class Display
	{
		static readonly Display s_Main = new Display();
		public static Display[] displays { get; } = { s_Main };
		public int systemWidth { get { return Screen.width; } }
		public int systemHeight { get { return Screen.height; } }
		/// <summary>One display: the position itself, on display 0.</summary>
		public static Vector3 RelativeMouseAt(Vector3 inputMouseCoordinates) { return new Vector3(inputMouseCoordinates.x, inputMouseCoordinates.y, 0f); }
	}

	public static partial class SystemInfo
	{
		static string Cpu(string key)
		{
			try
			{
				foreach (var l in File.ReadLines("/proc/cpuinfo"))
					if (l.StartsWith(key)) return l.Substring(l.IndexOf(':') + 1).Trim();
			}
			catch (Exception) { }
			return null;
		}

		public static string processorType { get; set; } = Cpu("model name") ?? RuntimeInformation.ProcessArchitecture.ToString();
		public static int processorFrequency { get; set; } = (int)(double.TryParse(Cpu("cpu MHz"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var mhz) ? mhz : 0);
		public static int systemMemorySize { get; set; } = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
		public static string operatingSystem { get; set; } = RuntimeInformation.OSDescription;
		/// <summary>
		/// A new random identifier is made on each run in this stub, unlike Unity, where the
		/// identifier stays the same for a device across runs.
		/// </summary>
		public static string deviceUniqueIdentifier { get; set; } = Guid.NewGuid().ToString("N");
		/// <summary>The GPU's name (the host may name one, e.g. a Mali, to take that path).</summary>
		public static string graphicsDeviceName { get; set; } = "Stand-in GPU";
		public static int graphicsMemorySize { get; set; } = 1024;
		public static float batteryLevel { get; set; } = -1f;
		public static bool supportsImageEffects { get; set; } = true;
		public static bool supportsInstancing { get; set; } = true;
		/// <summary>
		/// Every format is reported as supported in this stub, unlike Unity, which answers false
		/// for formats the graphics device can't render to.
		/// </summary>
		public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }

		static GraphicsDeviceType? s_Device;
		/// <summary>Direct3D11 on Windows, OpenGLES3 on Android, Metal on iOS, else OpenGLCore, unless set.</summary>
		public static GraphicsDeviceType graphicsDeviceType
		{
			get
			{
				if (s_Device.HasValue) return s_Device.Value;
				var p = Application.platform;
				return p == RuntimePlatform.WindowsPlayer || p == RuntimePlatform.WindowsEditor ? GraphicsDeviceType.Direct3D11
					: p == RuntimePlatform.Android ? GraphicsDeviceType.OpenGLES3 : p == RuntimePlatform.IPhonePlayer ? GraphicsDeviceType.Metal : GraphicsDeviceType.OpenGLCore;
			}
			set { s_Device = value; }
		}
		public static bool graphicsUVStartsAtTop
		{
			get { var d = graphicsDeviceType; return d == GraphicsDeviceType.Direct3D11 || d == GraphicsDeviceType.Direct3D12 || d == GraphicsDeviceType.Metal || d == GraphicsDeviceType.Vulkan; }
		}
		public static bool usesReversedZBuffer { get { return graphicsUVStartsAtTop; } }
	}

	/// <summary>Editor-only drawing: kept as state, draws nothing.</summary>
	public static partial class Gizmos
	{
		public static Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawIcon(Vector3 center, string name, bool allowScaling = true) { }
	}

	public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }
	public enum AnisotropicFiltering { Disable = 0, Enable = 1, ForceEnable = 2 }
	public enum ShadowQuality { Disable = 0, HardOnly = 1, All = 2 }
	public enum ShadowResolution { Low = 0, Medium = 1, High = 2, VeryHigh = 3 }
	public enum ColorSpace { Uninitialized = -1, Gamma = 0, Linear = 1 }
	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4, AutoRotation = 5 }
}
