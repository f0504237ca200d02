using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// A straight piece of a path.
	/// </summary>
	public class LineSegment
	{
		public Vector3 Start { get; private set; }
		public Vector3 End { get; private set; }
		public float Length { get; private set; }

		public LineSegment(Vector3 start, Vector3 end)
		{
			Start = start;
			End = end;
			Length = Vector3.Distance(start, end);
		}
	}

	/// <summary>
	/// Cubic Bezier helpers for jump arcs and curved traces.
	/// </summary>
	public static class BezierUtility
	{
		/// <summary>
		/// Number of straight pieces a curve is fitted with.
		/// </summary>
		private const int FittingSegmentCount = 20;

		/// <summary>
		/// Control points of an arc from start to end: above each end by height times the
		/// distance between them.
		/// </summary>
		public static void GetTangent(Vector3 start, Vector3 end, float height, out Vector3 startTangent, out Vector3 endTangent)
		{
			Vector3 lift = Vector3.up * (height * Vector3.Distance(start, end));
			startTangent = start + lift;
			endTangent = end + lift;
		}

		/// <summary>
		/// The point at t (0..1) of the curve from start to end with the two control points.
		/// </summary>
		public static Vector3 GetPoint(Vector3 start, Vector3 end, Vector3 startTangent, Vector3 endTangent, float t)
		{
			t = Mathf.Clamp01(t);
			float u = 1f - t;
			return u * u * u * start + 3f * u * u * t * startTangent + 3f * u * t * t * endTangent + t * t * t * end;
		}

		/// <summary>
		/// The curve as straight pieces of equal parameter steps, from start to end.
		/// </summary>
		public static List<LineSegment> GetFittingSegment(Vector3 start, Vector3 end, Vector3 startTangent, Vector3 endTangent)
		{
			List<LineSegment> segments = new List<LineSegment>(FittingSegmentCount);
			Vector3 last = start;
			for (int i = 1; i <= FittingSegmentCount; i++)
			{
				Vector3 point = GetPoint(start, end, startTangent, endTangent, i / (float)FittingSegmentCount);
				segments.Add(new LineSegment(last, point));
				last = point;
			}
			return segments;
		}
	}
}
