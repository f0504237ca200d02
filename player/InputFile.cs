// The user's input (--input FILE): timed lines that the player feeds to the Input stand-in, as a device would, before
// the frame each names; the EventSystem and EasyTouch read them from there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// One event a line, "#" starts a comment, frames counted from the start of the run (0):
/// "FRAME mouse X Y" moves the pointer to (X, Y) in screen pixels, "FRAME mouse X Y down|up" also presses or releases
/// mouse button 0; "FRAME wheel X Y DY" turns the wheel by DY over (X, Y) for that frame; "FRAME touch ID:PHASE:X,Y ..."
/// sets the touches held from that frame on (PHASE a TouchPhase name), "FRAME touch" alone lifts them all.
/// As on a device, a touch that began or moved rests (Stationary) in the frames after, and one that ended is gone.
/// </summary>
public class InputFile
{
	readonly List<(int frame, Action apply)> events = new List<(int, Action)>();
	int next;
	bool wheel;

	public static InputFile Load(string path) => new InputFile(File.ReadAllLines(path), path);

	public InputFile(string[] lines, string name = "input")
	{
		for (int i = 0; i < lines.Length; i++)
		{
			int hash = lines[i].IndexOf('#');
			string[] w = (hash < 0 ? lines[i] : lines[i].Substring(0, hash)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			try { events.Add((int.Parse(w[0], CultureInfo.InvariantCulture), Parse(w))); }
			catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				throw new FormatException(name + ":" + (i + 1) + ": " + lines[i].Trim() + " (" + e.Message + ")");
			}
		}
		events.Sort((a, b) => a.frame.CompareTo(b.frame));
	}

	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	Action Parse(string[] w)
	{
		switch (w[1])
		{
			case "mouse" when w.Length == 4 || w.Length == 5 && (w[4] == "down" || w[4] == "up"):
			{
				var at = new Vector3(F(w[2]), F(w[3]));
				if (w.Length == 4) return () => Input.mousePosition = at;
				bool down = w[4] == "down";
				return () => { Input.mousePosition = at; Input.SetMouseButton(0, down); };
			}
			case "wheel" when w.Length == 5:
			{
				var at = new Vector3(F(w[2]), F(w[3]));
				float dy = F(w[4]);
				return () => { Input.mousePosition = at; Input.mouseScrollDelta = new Vector2(0f, dy); wheel = true; };
			}
			case "touch":
			{
				Touch[] touches = w.Skip(2).Select(t =>
				{
					string[] p = t.Split(':');
					string[] xy = p[2].Split(',');
					if (p.Length != 3 || xy.Length != 2) throw new FormatException("ID:PHASE:X,Y expected");
					return new Touch { fingerId = int.Parse(p[0], CultureInfo.InvariantCulture), phase = Enum.Parse<TouchPhase>(p[1]), position = new Vector2(F(xy[0]), F(xy[1])) };
				}).ToArray();
				return () => SetTouches(touches);
			}
			default: throw new FormatException("mouse, wheel or touch expected");
		}
	}

	/// <summary>The touches, each with its move since the same finger's last position.</summary>
	static void SetTouches(Touch[] touches)
	{
		var held = Enumerable.Range(0, Input.touchCount).Select(Input.GetTouch).ToList();
		Input.SetTouches(touches.Select(t =>
		{
			int was = held.FindIndex(h => h.fingerId == t.fingerId);
			t.deltaPosition = was < 0 ? Vector2.zero : t.position - held[was].position;
			return t;
		}).ToArray());
	}

	/// <summary>Feeds the lines of this frame, after ending what lasted one frame only (the wheel, touch phases).</summary>
	public void BeforeFrame(int frame)
	{
		if (wheel) { Input.mouseScrollDelta = Vector2.zero; wheel = false; }
		if (Input.touchCount > 0)
			Input.SetTouches(Enumerable.Range(0, Input.touchCount).Select(Input.GetTouch)
				.Where(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
				.Select(t => new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary, pressure = t.pressure }).ToArray());
		for (; next < events.Count && events[next].frame <= frame; next++) events[next].apply();
	}
}
