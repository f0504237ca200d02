/*
 * Animates the hue, saturation and value of the shared HSV shader held by StoryEffectManager,
 * using Vector3 keyframes whose x, y and z hold H, S and V. Triggering switches the shader on only
 * when at least one keyframe exists. Stopping or finishing switches it off under the same
 * condition, or whenever the story is in edit mode. ForceEnable is only stored in this class and
 * copied to and from JsonHsvEvent along with the keyframes.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story {
	[FEvent( typeof( StoryEffect ), typeof( FKeyFrameTrack ), "画面效果/画面HSV (关键帧|仅高配)", 13 )]
	public class FHsvEvent : FSimpleKeyFrameEvent<FKeyFrameVector3, Vector3>, IHighQualityOnlyEvent {
		#region Properties
		[SerializeField]
		bool _forceEnable;
		#endregion

		#region Functions
		public bool ForceEnable {
			get {
				return _forceEnable;
			}
			set {
				_forceEnable = value;
			}
		}

		protected override void OnTrigger( float timeSinceTrigger ) {
			if( KeyFrameCount > 0 ) {
				StoryEffectManager.Instance.HSV.EnableShader();
			}
		}

		protected override void OnStop() {
			// In edit mode the shader is disabled even when the event has no keyframes.
			if( KeyFrameCount > 0 || OwnerStory.Mode == EStoryMode.Edit ) {
				StoryEffectManager.Instance.HSV.DisableShader();
			}
		}

		protected override void OnFinish() {
			if( KeyFrameCount > 0 || OwnerStory.Mode == EStoryMode.Edit ) {
				StoryEffectManager.Instance.HSV.DisableShader();
			}
		}

		public override void RecordKeyFrame() {
			HSVShader hsv = StoryEffectManager.Instance.HSV;
			// Packs the shader's live H, S and V into one vector, so the recorded keyframe uses
			// the same layout that OnUpdateUsingValue writes back.
			Vector3 value = new Vector3( hsv.H, hsv.S, hsv.V );
			RecordKeyFrame( value );
		}

		protected override void OnUpdateUsingValue( Vector3 value ) {
			HSVShader hsv = StoryEffectManager.Instance.HSV;
			hsv.H = value.x;
			hsv.S = value.y;
			hsv.V = value.z;
		}

		protected override Vector3 OnGetValueAt( float frame, FKeyFrameVector3 leftKeyFrame, FKeyFrameVector3 rightKeyFrame ) {
			float percent = this.GetEasingPercent( frame, leftKeyFrame, rightKeyFrame );
			// Each channel is blended separately; for example, (0,1,1) to (0.5,1,0) at 0.5 gives
			// (0.25,1,0.5).
			return Vector3.Lerp( leftKeyFrame.Value, rightKeyFrame.Value, percent );
		}

		protected override Type OnGetJsonEventType() {
			return typeof( JsonHsvEvent );
		}

		protected override void OnSetValueToJsonEvnet( JsonEvent target ) {
			base.OnSetValueToJsonEvnet( target );
			var hsvEvnt = target as JsonHsvEvent;
			hsvEvnt.ForceEnable = ForceEnable;
			for( int i = 0; i < KeyFrames.Count; i++ ) {
				hsvEvnt.KeyFrames.Add( new JsonKeyFrameV3( KeyFrames[i] ) );
			}
		}

		protected override void OnGetValueFromJsonEvent( JsonEvent source ) {
			base.OnGetValueFromJsonEvent( source );
			var hsvEvnt = source as JsonHsvEvent;
			ForceEnable = hsvEvnt.ForceEnable;
			for( int i = 0; i < hsvEvnt.KeyFrames.Count; i++ ) {
				OnAddKeyFrameAt( hsvEvnt.KeyFrames[i].Frame, hsvEvnt.KeyFrames[i].Value, hsvEvnt.KeyFrames[i].EasingType );
			}
		}
		#endregion
	}
}
