/*
 * Serializable frame span with both ends included, compared by value.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// A range of frames from Start to End, both included; Length is End - Start.
	/// </summary>
	[Serializable]
	public struct FrameRange
	{
		[SerializeField]
		private int _start;
		[SerializeField]
		private int _end;

		public int Start { get { return _start; } set { _start = value; } }
		public int End { get { return _end; } set { _end = value; } }
		/// <summary>
		/// Length counts steps, not frames: [10, 15] has Length 5 but Contains six frames, 10 to
		/// 15.
		/// </summary>
		public int Length { get { return _end - _start; } }

		public FrameRange(int start, int end)
		{
			_start = start;
			_end = end;
		}

		public bool Contains(int frame)
		{
			return frame >= _start && frame <= _end;
		}

		public static bool operator ==(FrameRange a, FrameRange b)
		{
			return a._start == b._start && a._end == b._end;
		}

		public static bool operator !=(FrameRange a, FrameRange b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			// Any object that is not a FrameRange compares unequal.
			return obj is FrameRange && (FrameRange)obj == this;
		}

		public override int GetHashCode()
		{
			// Equal ranges always hash alike, e.g. [1, 2] gives 1 ^ 131072 = 131073.
			return _start ^ (_end << 16);
		}

		public override string ToString()
		{
			return string.Format("[{0}, {1}]", _start, _end);
		}
	}
}
