using System;
using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// A value at a frame, with the easing used from this node to the next; sorts by frame.
	/// </summary>
	public class FCurveNode : IComparable
	{
		public int Frame { get; set; }
		public float Value { get; set; }
		public FEasingType EasingType { get; set; }

		public FCurveNode(int frame, float value, FEasingType easingType)
		{
			Frame = frame;
			Value = value;
			EasingType = easingType;
		}

		public int CompareTo(object obj)
		{
			FCurveNode other = obj as FCurveNode;
			return other == null ? 1 : Frame.CompareTo(other.Frame);
		}
	}

	/// <summary>
	/// The part of a curve between two nodes: eased straight between their values, or, with two
	/// control points in (frame, value) space, a cubic Bezier read at the frame.
	/// </summary>
	public class FCurveSegment
	{
		public FCurveNode Start { get; private set; }
		public FCurveNode End { get; private set; }

		private readonly bool isBezier;
		private readonly Vector2 leaveControl;
		private readonly Vector2 arriveControl;

		public FCurveSegment(FCurveNode start, FCurveNode end)
		{
			Start = start;
			End = end;
		}

		public FCurveSegment(FCurveNode start, FCurveNode end, Vector2 leaveControl, Vector2 arriveControl)
			: this(start, end)
		{
			isBezier = true;
			this.leaveControl = leaveControl;
			this.arriveControl = arriveControl;
		}

		public bool Contains(float frame)
		{
			return frame >= Start.Frame && frame <= End.Frame;
		}

		public float GetValue(float frame)
		{
			float length = End.Frame - Start.Frame;
			if (length <= 0f)
			{
				return End.Value;
			}
			float percent = FEasing.Tween(0f, 1f, (frame - Start.Frame) / length, Start.EasingType);
			if (!isBezier)
			{
				return Mathf.Lerp(Start.Value, End.Value, percent);
			}

			// The Bezier parameter whose x is the (eased) frame, found by bisection; x grows with
			// the parameter while the control points lie between the two nodes' frames.
			float targetX = Start.Frame + percent * length;
			float lo = 0f, hi = 1f, u = percent;
			for (int i = 0; i < 30; i++)
			{
				u = (lo + hi) * 0.5f;
				if (Bezier(Start.Frame, leaveControl.x, arriveControl.x, End.Frame, u) < targetX)
				{
					lo = u;
				}
				else
				{
					hi = u;
				}
			}
			return Bezier(Start.Value, leaveControl.y, arriveControl.y, End.Value, u);
		}

		private static float Bezier(float p0, float p1, float p2, float p3, float u)
		{
			float v = 1f - u;
			return v * v * v * p0 + 3f * v * v * u * p1 + 3f * v * u * u * p2 + u * u * u * p3;
		}
	}
}
