using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// Easing curves; story files store them by name.
	/// </summary>
	public enum FEasingType
	{
		Linear,
		EaseInQuad, EaseOutQuad, EaseInOutQuad,
		EaseInCubic, EaseOutCubic, EaseInOutCubic,
		EaseInQuart, EaseOutQuart, EaseInOutQuart,
		EaseInQuint, EaseOutQuint, EaseInOutQuint,
		EaseInSine, EaseOutSine, EaseInOutSine,
		EaseInExpo, EaseOutExpo, EaseInOutExpo,
		EaseInCirc, EaseOutCirc, EaseInOutCirc,
	}

	public static class FEasing
	{
		/// <summary>
		/// The value between from and to at t (0..1, clamped) along the easing curve.
		/// </summary>
		public static float Tween(float from, float to, float t, FEasingType type)
		{
			t = Mathf.Clamp01(t);
			return from + (to - from) * Ease(t, type);
		}

		private static float Ease(float t, FEasingType type)
		{
			if (type == FEasingType.Linear)
			{
				return t;
			}
			int family = ((int)type - 1) / 3;
			int kind = ((int)type - 1) % 3;
			// In, out and in-out are built from the "in" curve of the family.
			if (kind == 0)
			{
				return EaseIn(t, family);
			}
			if (kind == 1)
			{
				return 1f - EaseIn(1f - t, family);
			}
			return t < 0.5f ? EaseIn(t * 2f, family) * 0.5f : 1f - EaseIn((1f - t) * 2f, family) * 0.5f;
		}

		private static float EaseIn(float t, int family)
		{
			switch (family)
			{
				case 0: return t * t;
				case 1: return t * t * t;
				case 2: return t * t * t * t;
				case 3: return t * t * t * t * t;
				case 4: return 1f - Mathf.Cos(t * Mathf.PI * 0.5f);
				case 5: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
				default: return 1f - Mathf.Sqrt(1f - t * t);
			}
		}
	}
}
