/*
 * Eases Unity's Time.timeScale from 1 toward TargetSpeed, using the fade percent from the
 * fade-in/out base. Each update clamps the result to between 0.01 and 5. Pausing, stopping or
 * finishing sets the scale back to 1. TargetSpeed is saved to JSON along with the fade times,
 * stored under CutInTime and CutOutTime.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story {
	public class FTimescaleEvent : FFadeInOutEvent {
		public const float MinSpeedLimit = 0.01f;

		#region Fields
		[SerializeField]
		float _targetSpeed = 1f;
		#endregion

		#region Properties
		public float TargetSpeed {
			get {
				return _targetSpeed;
			}
			set {
				_targetSpeed = value;
				// Values below 0.01 are raised to it, including values read from JSON; the upper
				// limit of 5 is applied only in OnUpdateEvent.
				_targetSpeed = _targetSpeed < MinSpeedLimit ? MinSpeedLimit : _targetSpeed;
			}
		}

		public override string Text {
			get {
				return string.Format( "速率：{0}", TargetSpeed );
			}
		}
		#endregion

		#region Functions		
		protected override void OnUpdateEvent( float timeSinceTrigger ) {
			float percent = GetFadePercent( timeSinceTrigger );
			// Example: a TargetSpeed of 3 at fade percent 0.5 gives 2, and a TargetSpeed of 8 at
			// full fade is clamped to 5.
			float timeScale = FEasing.Tween( 1.0f, TargetSpeed, percent, FEasingType.Linear );
			timeScale = timeScale < MinSpeedLimit ? MinSpeedLimit : timeScale;
			timeScale = timeScale > 5.0f ? 5.0f : timeScale;
			Time.timeScale = timeScale;
		}

		protected override void OnPause() {
			Time.timeScale = 1.0f;
		}

		protected override void OnStop() {
			Time.timeScale = 1.0f;
		}

		protected override void OnFinish() {
			Time.timeScale = 1.0f;
		}

		protected override Type OnGetJsonEventType() {
			return typeof( JsonTimeScaleEvent );
		}

		protected override void OnSetValueToJsonEvnet( JsonEvent target ) {
			base.OnSetValueToJsonEvnet( target );
			var json = (JsonTimeScaleEvent) target;
			json.TargetSpeed = TargetSpeed;
			json.CutInTime = FadeInTime;
			json.CutOutTime = FadeOutTime;
		}

		protected override void OnGetValueFromJsonEvent( JsonEvent source ) {
			base.OnGetValueFromJsonEvent( source );
			var json = (JsonTimeScaleEvent) source;
			TargetSpeed = json.TargetSpeed;
			FadeInTime = json.CutInTime;
			FadeOutTime = json.CutOutTime;
		}
		#endregion
	}
}
