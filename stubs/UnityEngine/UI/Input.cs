// Unity stand-in: Input, Touch, TouchPhase and KeyCode; the state is fed by the player or a test.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public partial struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
		public float pressure { get; set; }
	}

	public enum KeyCode { None = 0, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276 }

	/// <summary>
	/// Input as data. A press or release fed between frames (SetMouseButton, SetKey) reads as Down/Up during the next
	/// frame; held state stays until changed. Touches stay as set (SetTouches) until set again.
	/// </summary>
	public static partial class Input
	{
		static readonly bool[] s_Buttons = new bool[3];
		static readonly int[] s_ButtonDown = { -1, -1, -1 }, s_ButtonUp = { -1, -1, -1 };
		static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
		static Touch[] s_Touches = new Touch[0];

		public static Vector3 mousePosition { get; set; }
		public static Vector2 mouseScrollDelta { get; set; }
		public static Vector3 acceleration { get; set; }
		public static bool touchPressureSupported { get; set; }

		public static int touchCount { get { return s_Touches.Length; } }
		public static Touch GetTouch(int index) { return s_Touches[index]; }
		public static void SetTouches(params Touch[] touches) { s_Touches = touches ?? new Touch[0]; }

		public static void SetMouseButton(int button, bool pressed)
		{
			if (s_Buttons[button] == pressed) return;
			s_Buttons[button] = pressed;
			if (pressed) s_ButtonDown[button] = Time.frameCount + 1; else s_ButtonUp[button] = Time.frameCount + 1;
		}
		public static bool GetMouseButton(int button) { return s_Buttons[button]; }
		public static bool GetMouseButtonDown(int button) { return s_ButtonDown[button] == Time.frameCount; }
		public static bool GetMouseButtonUp(int button) { return s_ButtonUp[button] == Time.frameCount; }

		public static void SetKey(KeyCode key, bool pressed) { if (pressed) s_Keys.Add(key); else s_Keys.Remove(key); }
		public static bool GetKey(KeyCode key) { return s_Keys.Contains(key); }

		/// <summary>Sets an axis ("Horizontal", "Mouse X", ...); "Mouse ScrollWheel" reads mouseScrollDelta.y when not set.</summary>
		public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }
		public static float GetAxis(string axisName)
		{
			if (s_Axes.TryGetValue(axisName, out float v)) return v;
			return axisName == "Mouse ScrollWheel" ? mouseScrollDelta.y : 0f;
		}

		/// <summary>Back to no input (tests).</summary>
		public static void ResetInputAxes()
		{
			for (int i = 0; i < 3; i++) { s_Buttons[i] = false; s_ButtonDown[i] = s_ButtonUp[i] = -1; }
			s_Keys.Clear(); s_Axes.Clear();
			s_Touches = new Touch[0];
			mouseScrollDelta = Vector2.zero;
		}
	}
}
