/*
 * Holds the story camera to enable when this StoryPlayback event fires, and saves that choice as a
 * camera ID. A null camera is written as -1. On load, the ID is looked up through the sequence's
 * owning story, and a result that is not a StoryCamera becomes null.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story {
	[FEvent( typeof( StoryPlayback ), "启用摄像机", 0 )]
	public class FEnableCameraEvent : FCameraActivateEvent {
		#region Fields
		[SerializeField]
		StoryCamera _camera;
		#endregion

		#region Properties
		public override StoryCamera Camera {
			get {
				return _camera;
			}
			set {
				_camera = value;
			}
		}

		public override string Text {
			get {
				// When no camera is set, the label falls back to a fixed string.
				return Camera == null ? "无对应摄像机" : Camera.name;
			}
		}
		#endregion

		#region Functions
		protected override Type OnGetJsonEventType() {
			return typeof( JsonEnableCameraEvent );
		}

		protected override void OnSetValueToJsonEvnet( JsonEvent target ) {
			base.OnSetValueToJsonEvnet( target );
			( target as JsonEnableCameraEvent ).CameraID = Camera == null ? -1 : Camera.ID;
		}

		protected override void OnGetValueFromJsonEvent( JsonEvent source ) {
			base.OnGetValueFromJsonEvent( source );
			var evnt = source as JsonEnableCameraEvent;
			Camera = Sequence.OwnerStory.GetStoryComponent( evnt.CameraID ) as StoryCamera;
		}
		#endregion
	}
}
