// Unity stand-in: the immediate-mode GUI that debug overlays draw with (nothing is drawn), Profiler and Caching settings.
namespace UnityEngine
{
	public partial class GUIStyleState { public Color textColor { get; set; } }
	public partial class GUIStyle
	{
		public GUIStyleState normal { get; } = new GUIStyleState();
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
	}
	public static partial class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { }
		/// <summary>
		/// Never reports a click here; in Unity it returns true in the frame the button is clicked.
		/// </summary>
		public static bool Button(Rect position, string text) => false;
	}
	public static partial class Caching
	{
		public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
	}
}

namespace UnityEngine.Profiling
{
	public static partial class Profiler
	{
		public static string logFile { get; set; }
		public static bool enabled { get; set; }
		public static bool enableBinaryLog { get; set; }
	}
}
