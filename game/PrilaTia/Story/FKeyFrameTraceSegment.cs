/*
 * Represents the path between two adjacent trace keyframes and answers positions on it by frame.
 * When either end node marks its side as curved, the Bezier curve is flattened into straight
 * pieces by BezierUtility and walked by arc length. Otherwise the path is the straight line
 * between the two positions. Length and the pieces are cached and rebuilt lazily, and any property
 * change on either end node marks the cache dirty.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story {
	public class FKeyFrameTraceSegment {
		#region Field
		IKeyFrameTraceNode _start;
		IKeyFrameTraceNode _end;
		/// <summary>
		/// Starts dirty, so the first Length or GetPosition call builds the cache.
		/// </summary>
		bool isDirty = true;

		float cachedLength;
		List<LineSegment> cachedFittingSegments = new List<LineSegment>();
		#endregion

		#region Propertys
		public IKeyFrameTraceNode Start {
			get {
				return _start;
			}
			set {
				if( _start != value ) {
					// Moves the change subscription to the new node, so dirtiness follows the
					// current end.
					_start.PropertyChanged -= KeyFramePropertyChangedHandler;
					_start = value;
					_start.PropertyChanged += KeyFramePropertyChangedHandler;
				}
			}
		}

		public IKeyFrameTraceNode End {
			get {
				return _end;
			}
			set {
				if( _end != value ) {
					_end.PropertyChanged -= KeyFramePropertyChangedHandler;
					_end = value;
					_end.PropertyChanged += KeyFramePropertyChangedHandler;
				}
			}
		}

		public bool IsCurve {
			get {
				return Start.Value.LeaveAsCurve || End.Value.EnterAsCurve;
			}
		}

		public float Length {
			get {
				if( isDirty ) {
					Rebuild();
				}
				return cachedLength;
			}
		}
		#endregion

		#region Contuctor
		public FKeyFrameTraceSegment( IKeyFrameTraceNode start, IKeyFrameTraceNode end ) {
			_start = start;
			_start.PropertyChanged += KeyFramePropertyChangedHandler;
			_end = end;
			_end.PropertyChanged += KeyFramePropertyChangedHandler;
		}
		#endregion

		#region Functions
		public Vector3 GetPosition( float frame ) {
			if( isDirty ) {
				Rebuild();
			}
			if( frame <= Start.Frame ) {
				return Start.Value.Position;
			}
			else if( frame >= End.Frame ) {
				return End.Value.Position;
			}
			// Linear progress over the frame span; for example, frames 10 to 30 at frame 15 give
			// 0.25. The start node's easing type then reshapes it.
			float percent = (float) ( frame - Start.Frame ) / ( End.Frame - Start.Frame );

			if( Start.EasingType != FEasingType.Linear ) {
				percent = FEasing.Tween( 0, 1, percent, Start.EasingType );
			}

			if( IsCurve ) {
				LineSegment ls = null;
				float akkLength = 0;
				// Sums piece lengths until the running total passes the target distance
				// percent*Length, which selects the piece holding the point.
				for( int i = 0; i < cachedFittingSegments.Count; i++ ) {
					akkLength += cachedFittingSegments[i].Length;
					if( percent * Length < akkLength ) {
						ls = cachedFittingSegments[i];
						break;
					}
				}
				// Reached when percent*Length is not below the summed length, as with an eased
				// percent of 1 or more.
				if( ls == null ) {
					return End.Value.Position;
				}
				// Example: a running total of 6, a target of 5 and a piece of length 2 give
				// deltaPercent 1-(6-5)/2 = 0.5, the piece's midpoint.
				float deltaPercent = 1 - ( akkLength - percent * Length ) / ls.Length;
				return Vector3.Lerp( ls.Start, ls.End, deltaPercent );
			}
			return Vector3.Lerp( Start.Value.Position, End.Value.Position, percent );
		}

		public bool Contains( float frame ) {
			// Inclusive at both ends, so a frame on a shared boundary matches both neighbouring
			// segments.
			return frame >= Start.Frame && frame <= End.Frame;
		}

		void Rebuild() {
			if( IsCurve ) {
				// A side that is not curved uses its own position as the control point, which
				// straightens that end.
				Vector3 startCtrlPoint = Start.Value.LeaveAsCurve ? Start.Value.LeaveControl : Start.Value.Position;
				Vector3 endCtrlPoint = End.Value.EnterAsCurve ? End.Value.EnterControl : End.Value.Position;
				cachedFittingSegments = BezierUtility.GetFittingSegment( Start.Value.Position, End.Value.Position, startCtrlPoint, endCtrlPoint );
				cachedLength = 0;
				for( int i = 0; i < cachedFittingSegments.Count; i++ ) {
					cachedLength += cachedFittingSegments[i].Length;					
				}
			}
			else {
				cachedFittingSegments.Clear();
				cachedLength = Vector3.Distance( Start.Value.Position, End.Value.Position );
			}
			isDirty = false;
		}
		#endregion

		#region CallBack
		void KeyFramePropertyChangedHandler( object sender, FPropertyChangedEventArgs e ) {
			isDirty = true;
		}
		#endregion
	}
}
