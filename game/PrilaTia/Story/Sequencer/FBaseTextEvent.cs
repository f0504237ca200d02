using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// A text shown on a pooled widget of type T while the event runs, fading in and out with
	/// its alpha; the widget goes back to the pool when the event finishes or stops.
	/// </summary>
	public abstract class FBaseTextEvent<T> : FFadeInOutEvent where T : BaseTextWidget, new()
	{
		[SerializeField]
		private string _text = string.Empty;
		[SerializeField]
		private Color _textColor = Color.white;
		[SerializeField]
		private bool _enableShadow;
		[SerializeField]
		private Color _shadowColor = Color.black;
		[SerializeField]
		private bool _enableOutline;
		[SerializeField]
		private Color _outlineColor = Color.black;

		public override string Text { get { return _text; } }

		public Color TextColor { get { return _textColor; } set { _textColor = value; } }
		public bool EnableShadow { get { return _enableShadow; } set { _enableShadow = value; } }
		public Color ShadowColor { get { return _shadowColor; } set { _shadowColor = value; } }
		public bool EnableOutline { get { return _enableOutline; } set { _enableOutline = value; } }
		public Color OutlineColor { get { return _outlineColor; } set { _outlineColor = value; } }

		/// <summary>
		/// The widget showing the text; null while the event is not running.
		/// </summary>
		protected T TextWidget { get; private set; }

		protected override void OnTrigger(float timeSinceTrigger)
		{
			if (TextWidget == null)
			{
				TextWidget = StoryUIManager.Instance.GetWidget<T>();
			}
			if (!TextWidget.IsValid)
			{
				TextWidget.Initialize();
			}
			TextWidget.Text = _text;
			TextWidget.EnableShadow = EnableShadow;
			TextWidget.EnableOutline = EnableOutline;
			float percent;
			GetFadePercent(timeSinceTrigger, out percent);
			UpdateTextAlpha(percent);
			TextWidget.Enable = true;
		}

		protected override void OnUpdateEvent(float timeSinceTrigger)
		{
			float percent;
			GetFadePercent(timeSinceTrigger, out percent);
			UpdateTextAlpha(percent);
		}

		protected override void OnFinish()
		{
			ReleaseWidget();
		}

		protected override void OnStop()
		{
			ReleaseWidget();
		}

		/// <summary>
		/// Gives the fade percent; true until the fade-out begins, false during it.
		/// </summary>
		protected bool GetFadePercent(float timeSinceTrigger, out float percent)
		{
			percent = GetFadePercent(timeSinceTrigger);
			return timeSinceTrigger < LengthTime - FadeOutTime;
		}

		/// <summary>
		/// Shows the text, shadow and outline colours with their alpha scaled by alpha.
		/// </summary>
		protected void UpdateTextAlpha(float alpha)
		{
			if (TextWidget == null)
			{
				return;
			}
			TextWidget.TextColor = WithAlpha(TextColor, alpha);
			TextWidget.ShadowColor = WithAlpha(ShadowColor, alpha);
			TextWidget.OutlineColor = WithAlpha(OutlineColor, alpha);
		}

		private static Color WithAlpha(Color color, float alpha)
		{
			color.a *= alpha;
			return color;
		}

		private void ReleaseWidget()
		{
			if (TextWidget != null)
			{
				TextWidget.Dispose();
				TextWidget = null;
			}
		}

		protected override void OnSetValueToJsonEvnet(JsonEvent target)
		{
			base.OnSetValueToJsonEvnet(target);
			JsonBaseTextEvent json = target as JsonBaseTextEvent;
			json.Text = _text;
			json.TextColor = TextColor;
			json.FadeInTime = FadeInTime;
			json.FadeOutTime = FadeOutTime;
			json.EnableShadow = EnableShadow;
			json.ShadowColor = ShadowColor;
			json.EnableOutline = EnableOutline;
			json.OutlineColor = OutlineColor;
		}

		protected override void OnGetValueFromJsonEvent(JsonEvent source)
		{
			base.OnGetValueFromJsonEvent(source);
			JsonBaseTextEvent json = source as JsonBaseTextEvent;
			_text = json.Text;
			TextColor = json.TextColor;
			FadeInTime = json.FadeInTime;
			FadeOutTime = json.FadeOutTime;
			EnableShadow = json.EnableShadow;
			ShadowColor = json.ShadowColor;
			EnableOutline = json.EnableOutline;
			OutlineColor = json.OutlineColor;
		}
	}
}
