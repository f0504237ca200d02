using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// An event that fades in over FadeInTime from its start and out over FadeOutTime to its end.
	/// </summary>
	public class FFadeInOutEvent : FEvent, IFadeInOutEvent
	{
		[SerializeField]
		private float _fadeInTime;
		[SerializeField]
		private float _fadeOutTime;

		public float FadeInTime { get { return _fadeInTime; } set { _fadeInTime = value; } }

		public float FadeOutTime { get { return _fadeOutTime; } set { _fadeOutTime = value; } }

		/// <summary>
		/// 0..1: rising during the fade-in, 1 in between, falling during the fade-out.
		/// </summary>
		public float GetFadePercent(float timeSinceTrigger)
		{
			return GetFadePercent(this, timeSinceTrigger);
		}

		public static float GetFadePercent(IFadeInOutEvent evt, float timeSinceTrigger)
		{
			float percent = 1f;
			if (evt.FadeInTime > 0f && timeSinceTrigger < evt.FadeInTime)
			{
				percent = timeSinceTrigger / evt.FadeInTime;
			}
			float timeToEnd = evt.LengthTime - timeSinceTrigger;
			if (evt.FadeOutTime > 0f && timeToEnd < evt.FadeOutTime)
			{
				percent = Mathf.Min(percent, timeToEnd / evt.FadeOutTime);
			}
			return Mathf.Clamp01(percent);
		}
	}
}
