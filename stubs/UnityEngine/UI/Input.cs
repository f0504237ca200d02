// Unity stand-in: Input, Touch, TouchPhase and KeyCode; the state is fed by the player or a test.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
	public enum TouchType { Direct = 0, Indirect = 1, Stylus = 2 }

	public partial struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
		public float pressure { get; set; }
		public float maximumPossiblePressure { get; set; }
		public TouchType type { get; set; }
		public float radius { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127, KeypadEnter = 271,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
		Mouse0 = 323, Mouse1 = 324, Mouse2 = 325,
	}

	/// <summary>
	/// Input as data. A press or release fed between frames (SetMouseButton, SetKey) reads as Down/Up during the next
	/// frame; held state stays until changed. Touches stay as set (SetTouches) until set again.
	/// </summary>
	public static partial class Input
	{
		static readonly bool[] s_Buttons = new bool[3];
		static readonly int[] s_ButtonDown = { -1, -1, -1 }, s_ButtonUp = { -1, -1, -1 };
		static readonly Dictionary<KeyCode, int> s_KeyDown = new Dictionary<KeyCode, int>(), s_KeyUp = new Dictionary<KeyCode, int>();
		static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
		static Touch[] s_Touches = new Touch[0];

		public static Vector3 mousePosition { get; set; }
		public static Vector2 mouseScrollDelta { get; set; }
		public static Vector3 acceleration { get; set; }
		public static bool touchPressureSupported { get; set; }
		public static bool touchSupported { get; set; } = true;
		public static bool multiTouchEnabled { get; set; } = true;
		public static bool mousePresent { get; set; } = true;
		public static bool anyKey { get { return s_Keys.Count > 0 || s_Buttons[0] || s_Buttons[1] || s_Buttons[2]; } }

		public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
		public static int touchCount { get { return s_Touches.Length; } }
		public static Touch GetTouch(int index) { return s_Touches[index]; }
		public static void SetTouches(params Touch[] touches) { s_Touches = touches ?? new Touch[0]; }

		static int NextFrame { get { return Time.frameCount + 1; } }
		public static void SetMouseButton(int button, bool pressed)
		{
			if (s_Buttons[button] == pressed) return;
			s_Buttons[button] = pressed;
			if (pressed) s_ButtonDown[button] = NextFrame; else s_ButtonUp[button] = NextFrame;
		}
		public static bool GetMouseButton(int button) { return s_Buttons[button]; }
		public static bool GetMouseButtonDown(int button) { return s_ButtonDown[button] == Time.frameCount; }
		public static bool GetMouseButtonUp(int button) { return s_ButtonUp[button] == Time.frameCount; }

		public static void SetKey(KeyCode key, bool pressed)
		{
			if (key >= KeyCode.Mouse0 && key <= KeyCode.Mouse2) { SetMouseButton(key - KeyCode.Mouse0, pressed); return; }
			if (pressed ? !s_Keys.Add(key) : !s_Keys.Remove(key)) return;
			(pressed ? s_KeyDown : s_KeyUp)[key] = NextFrame;
		}
		public static bool GetKey(KeyCode key) { return key >= KeyCode.Mouse0 && key <= KeyCode.Mouse2 ? GetMouseButton(key - KeyCode.Mouse0) : s_Keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return key >= KeyCode.Mouse0 && key <= KeyCode.Mouse2 ? GetMouseButtonDown(key - KeyCode.Mouse0) : s_KeyDown.TryGetValue(key, out int f) && f == Time.frameCount; }
		public static bool GetKeyUp(KeyCode key) { return key >= KeyCode.Mouse0 && key <= KeyCode.Mouse2 ? GetMouseButtonUp(key - KeyCode.Mouse0) : s_KeyUp.TryGetValue(key, out int f) && f == Time.frameCount; }

		public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }
		public static float GetAxis(string axisName) { return s_Axes.TryGetValue(axisName, out float v) ? v : 0f; }
		public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }

		/// <summary>Back to no input (tests).</summary>
		public static void ResetInputAxes()
		{
			for (int i = 0; i < 3; i++) { s_Buttons[i] = false; s_ButtonDown[i] = s_ButtonUp[i] = -1; }
			s_Keys.Clear(); s_KeyDown.Clear(); s_KeyUp.Clear(); s_Axes.Clear();
			s_Touches = new Touch[0];
			mouseScrollDelta = Vector2.zero;
		}
	}
}
