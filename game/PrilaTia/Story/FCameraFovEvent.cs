/*
 * Drives a story camera's field of view from float keyframes. The base class picks the keyframes
 * on either side of the current frame, OnGetValueAt blends their values by the eased percent, and
 * OnUpdateUsingValue writes the result to the camera that owns the track's timeline. The field of
 * view seen before the event is saved and later restored through the init-state hooks. Keyframes
 * are copied to and from a JsonCameraFovEvent one by one, keeping frame, value and easing type.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story {
	[FEvent( typeof( StoryCamera ), typeof( FCameraFovTrack ), "视角范围 (关键帧)", 21 )]
	public class FCameraFovEvent : FSimpleKeyFrameEvent<FKeyFrameFloat, float>, ICameraEvent {
		#region Fields
		/// <summary>
		/// Captured by OnSaveInitState so that OnRestoreInitState can undo the event's changes to
		/// the camera.
		/// </summary>
		float initFieldOfView;
		#endregion

		#region Properties
		public StoryCamera CameraOwner {
			get {
				// Yields null when the timeline's owner is not a StoryCamera.
				return Track.Timeline.StoryOwner as StoryCamera;
			}
		}
		#endregion

		#region Functions
		protected override void OnSaveInitState() {
			initFieldOfView = CameraOwner.FieldOfView;
		}

		protected override void OnRestoreInitState() {
			CameraOwner.FieldOfView = initFieldOfView;
		}

		protected override void SetDefaultValues() {
			base.SetDefaultValues();
			// Set after the base defaults, so this value replaces whatever the base assigned.
			TriggerOnSkip = true;
		}

		protected override void OnUpdateUsingValue(float value) {
			CameraOwner.FieldOfView = value;
		}

		protected override float OnGetValueAt(float frame, FKeyFrameFloat leftKeyFrame, FKeyFrameFloat rightKeyFrame) {
			// Example: keyframes of 40 and 60 with an eased percent of 0.5 give Lerp a field of
			// view of 50.
			float percent = this.GetEasingPercent( frame, leftKeyFrame, rightKeyFrame );
			return Mathf.Lerp( leftKeyFrame.Value, rightKeyFrame.Value, percent );
		}

		public override void RecordKeyFrame() {
			// The camera's live field of view becomes the value of the recorded keyframe.
			RecordKeyFrame( CameraOwner.FieldOfView );
		}

		protected override Type OnGetJsonEventType() {
			return typeof( JsonCameraFovEvent );
		}

		protected override void OnSetValueToJsonEvnet( JsonEvent target ) {
			base.OnSetValueToJsonEvnet( target );
			var cameraFovEvnet = target as JsonCameraFovEvent;
			for( int i = 0; i < KeyFrames.Count; i++ ) {
				cameraFovEvnet.KeyFrames.Add( new JsonKeyFrameFloat( KeyFrames[i] ) );
			}
		}

		protected override void OnGetValueFromJsonEvent( JsonEvent source ) {
			base.OnGetValueFromJsonEvent( source );
			var cameraFovEvnet = source as JsonCameraFovEvent;
			for( int i = 0; i < cameraFovEvnet.KeyFrames.Count; i++ ) {
				OnAddKeyFrameAt( cameraFovEvnet.KeyFrames[i].Frame, cameraFovEvnet.KeyFrames[i].Value, cameraFovEvnet.KeyFrames[i].EasingType );
			}
		}
		#endregion
	}
}
