// Unity stand-in: Random, Unity's xorshift128 generator (int Range excludes max, float Range includes it).
using System;

namespace UnityEngine
{
	public static partial class Random
	{
		static uint s0, s1, s2, s3;

		static Random() { InitState(Environment.TickCount); }

		public static void InitState(int seed)
		{
			s0 = (uint)seed;
			s1 = s0 * 1812433253u + 1u;
			s2 = s1 * 1812433253u + 1u;
			s3 = s2 * 1812433253u + 1u;
		}

		static uint Next()
		{
			uint t = s0 ^ (s0 << 11);
			s0 = s1; s1 = s2; s2 = s3;
			s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
			return s3;
		}

		public static float value => (Next() & 0x7FFFFFu) * (1f / 8388607f);

		public static float Range(float minInclusive, float maxInclusive)
		{
			float t = value;
			return (1f - t) * minInclusive + t * maxInclusive;
		}

		public static int Range(int minInclusive, int maxExclusive)
		{
			if (minInclusive < maxExclusive) return (int)(minInclusive + Next() % (long)((long)maxExclusive - minInclusive));
			if (minInclusive > maxExclusive) return (int)(minInclusive - Next() % (long)((long)minInclusive - maxExclusive));
			return minInclusive;
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				float z = Range(-1f, 1f), a = Range(0f, 2f * Mathf.PI), r = Mathf.Sqrt(1f - z * z);
				return new Vector3(r * Mathf.Cos(a), r * Mathf.Sin(a), z) * (float)Math.Pow(value, 1.0 / 3.0);
			}
		}
	}
}
