/*
 * Animates Unity's global Time.timeScale from float keyframes, blending each pair by the eased
 * percent and writing the value on every update. The init-state hooks save and restore the scale
 * seen before the event. Stopping or finishing forces the scale to 1 instead, so ending mid-event
 * returns to normal speed rather than to the saved value.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story {
	[FEvent( typeof( StoryPlayback ), typeof( FKeyFrameTrack ), "播放速度 (关键帧)", 11 )]
	public class FGameSpeedEvent : FSimpleKeyFrameEvent<FKeyFrameFloat, float> {
		#region Fields
		float initSpeed;
		#endregion

		#region Functions
		protected override void OnSaveInitState() {
			initSpeed = Time.timeScale;
		}

		protected override void OnRestoreInitState() {
			Time.timeScale = initSpeed;
		}

		/// <summary>
		/// Resets to 1 rather than to initSpeed, so the game runs at normal speed after a stop even
		/// if the sequence began slowed.
		/// </summary>
		protected override void OnStop() {
			Time.timeScale = 1.0f;
		}

		protected override void OnFinish() {
			Time.timeScale = 1.0f;
		}

		public override void RecordKeyFrame() {
			RecordKeyFrame( Time.timeScale );
		}

		protected override float OnGetValueAt( float frame, FKeyFrameFloat leftKeyFrame, FKeyFrameFloat rightKeyFrame ) {
			float percent = this.GetEasingPercent( frame, leftKeyFrame, rightKeyFrame );
			// Example: keyframes of 1 and 0.5 with an eased percent of 0.5 give a time scale of
			// 0.75.
			return Mathf.Lerp( leftKeyFrame.Value, rightKeyFrame.Value, percent );
		}

		protected override void OnUpdateUsingValue( float value ) {
			Time.timeScale = value;
		}

		protected override Type OnGetJsonEventType() {
			return typeof( JsonGameSpeedEvent );
		}

		protected override void OnSetValueToJsonEvnet( JsonEvent target ) {
			base.OnSetValueToJsonEvnet( target );
			var evnt = target as JsonGameSpeedEvent;
			for( int i = 0; i < KeyFrames.Count; i++ ) {
				evnt.KeyFrames.Add( new JsonKeyFrameFloat( KeyFrames[i] ) );
			}
		}

		protected override void OnGetValueFromJsonEvent( JsonEvent source ) {
			base.OnGetValueFromJsonEvent( source );
			var evnt = source as JsonGameSpeedEvent;
			for( int i = 0; i < evnt.KeyFrames.Count; i++ ) {
				OnAddKeyFrameAt( evnt.KeyFrames[i].Frame, evnt.KeyFrames[i].Value, evnt.KeyFrames[i].EasingType );
			}
		}
		#endregion
	}
}
