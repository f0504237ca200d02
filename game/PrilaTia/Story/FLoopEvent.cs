/*
 * Loops playback. On each update while the current frame lies in the event's range and is at or
 * after End minus 9, it jumps the sequence back to the event's start without stopping. It then
 * resets every track's current event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story {
	public class FLoopEvent : FEvent {
		#region Properties
		public override int UpdatePriority {
			get {
				return FEventUpdateOrder.Loop;
			}
		}

		int LoopStartFrame {
			get {
				return Start;
			}
		}

		int LoopEndFrame {
			get {
				return End - 10;
			}
		}

		public override string Text {
			get {
				return string.Format( "{0}帧 － {1}帧循环播放", LoopStartFrame, LoopEndFrame );
			}
		}
		#endregion

		#region Functions
		protected override void OnUpdateEvent( float timeSinceTrigger ) {
			// Example: an event spanning frames 100 to 200 jumps back to 100 once the current
			// frame reaches 191.
			if( FrameRange.Contains( Sequence.CurrentFrame ) && Sequence.CurrentFrame >= LoopEndFrame + 1 ) {
				Sequence.SetCurrentFrameWithoutStop( LoopStartFrame );
				ResetTracks();
			}
		}

		void ResetTracks() {
			List<FTrack> tracks = StoryUtility.GetAllTracks( Sequence );
			for( int i = 0; i < tracks.Count; i++ ) {
				tracks[i].ResetCurrentEvent();
			}
		}

		protected override Type OnGetJsonEventType() {
			return typeof( JsonLoopEvent );
		}
		#endregion
	}
}
