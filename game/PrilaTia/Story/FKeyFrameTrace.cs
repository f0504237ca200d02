/*
 * Keeps a frame-sorted list of trace keyframes and turns it into a path in space. Each adjacent
 * pair becomes a segment that answers positions between its two nodes. Each node whose value
 * allows automatic adjustment gets its Bezier control points set from the positions of its
 * neighbours. Adding or removing a node re-adjusts the nodes around it and rebuilds all segments.
 * A change to a node's Value only re-adjusts the neighbourhood, because segments listen to their
 * nodes and refresh their own cached geometry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story {
	public class FKeyFrameTrace : MonoBehaviour {
		#region Fields
		[SerializeField]
		FKeyFrameEventBase ownerEvent;
		/// <summary>
		/// Kept in ascending Frame order by AddKeyFrame; after RebuildSegments, segmentsList holds
		/// one segment per adjacent pair.
		/// </summary>
		List<IKeyFrameTraceNode> keyFrameList = new List<IKeyFrameTraceNode>();
		List<FKeyFrameTraceSegment> segmentsList = new List<FKeyFrameTraceSegment>();
		#endregion

		#region Properties
		public IKeyFrameTraceNode FirstKeyFrame {
			get {
				if( keyFrameList.Count <= 0 ) {
					return null;
				}
				return keyFrameList[0];
			}
		}

		public IKeyFrameTraceNode LastKeyFrame {
			get {
				if( keyFrameList.Count <= 0 ) {
					return null;
				}
				return keyFrameList[keyFrameList.Count - 1];
			}
		}

		public int KeyFrameCount {
			get {
				return keyFrameList.Count;
			}
		}
		#endregion

		#region Functions
		public static FKeyFrameTrace Create( FKeyFrameEventBase ownerEvent ) {
			// The trace lives as a component on the owner event's GameObject.
			FKeyFrameTrace keyFrameTrace = ownerEvent.gameObject.AddComponent<FKeyFrameTrace>();
			keyFrameTrace.ownerEvent = ownerEvent;
			return keyFrameTrace;
		}

		public Vector3 GetPosition( float frame ) {
			if( keyFrameList.Count == 0 ) {
				return Vector3.zero;
			}
			// Frames outside the keyed range clamp to the first or last node's position.
			if( frame <= FirstKeyFrame.Frame ) {
				return FirstKeyFrame.Value.Position;
			}
			if( frame >= LastKeyFrame.Frame ) {
				return LastKeyFrame.Value.Position;
			}
			// An exact frame match returns the node's position directly, so the segment lookup
			// only runs for frames strictly between keyframes.
			for( int i = 0; i < keyFrameList.Count; i++ ) {
				if( keyFrameList[i].Frame == frame ) {
					return keyFrameList[i].Value.Position;
				}
			}
			return GetSegment( frame ).GetPosition( frame );
		}

		public void AddKeyFrame( IKeyFrameTraceNode newKeyFrame ) {
			int insertIndex = 0;
			for( int i = 0; i < keyFrameList.Count; i++ ) {
				IKeyFrameTraceNode keyFrame = keyFrameList[i];
				// A node whose frame is already used is not inserted or subscribed; only the
				// neighbourhood of the existing node at that frame is re-adjusted, and the
				// segments are left as they are.
				if( keyFrame.Frame == newKeyFrame.Frame ) {
					AdjustNode( i - 1 );
					AdjustNode( i + 1 );
					AdjustNode( i );
					return;
				}
				else {
					if( keyFrame.Frame < newKeyFrame.Frame ) {
						// insertIndex ends just past the last node with a smaller frame. For
						// example, frames 0, 10 and 20 with a new node at 15 give insertIndex 2.
						insertIndex = i + 1;
					}
					else {
						break;
					}
				}
			}
			keyFrameList.Insert( insertIndex, newKeyFrame );
			// Unsubscribing first keeps the handler from being attached twice when the same node
			// is added again.
			newKeyFrame.PropertyChanged -= KeyFramePropertyChangedHandler;
			newKeyFrame.PropertyChanged += KeyFramePropertyChangedHandler;
			// The new node and both neighbours are re-adjusted, because each node's control points
			// depend on the positions on either side of it.
			AdjustNode( insertIndex - 1 );
			AdjustNode( insertIndex + 1 );
			AdjustNode( insertIndex );
			RebuildSegments();
		}

		public void RemoveKeyFrame( IKeyFrameTraceNode removeKeyFrame ) {
			int i = keyFrameList.IndexOf( removeKeyFrame );
			if( i >= 0 ) {
				keyFrameList.RemoveAt( i );
				removeKeyFrame.PropertyChanged -= KeyFramePropertyChangedHandler;
				// After removal, the former neighbours sit at i-1 and i.
				AdjustNode( i - 1 );
				AdjustNode( i );
				RebuildSegments();
			}
		}

		public void UniformAllKeyFrames( int start, int end ) {
			// At least one node must lie strictly between start and end. Only the inner nodes
			// move; the two end nodes keep their frames.
			if( end - start <= 1 ) {
				return;
			}
			if( start < 0 || end <= 0 || start >= keyFrameList.Count || end >= keyFrameList.Count ) {
				return;
			}
			// Inner nodes get frames in proportion to the path length of the segment before each
			// one. Example: start frame 0, end frame 30 and segment lengths 1 and 2 give the
			// middle node frame (int)(30*1/3) = 10.
			int totalFrame = keyFrameList[end].Frame - keyFrameList[start].Frame;
			float totalLength = 0;
			for( int i = start; i < end; i++ ) {
				totalLength += segmentsList[i].Length;
			}
			if( totalLength <= 0 ) {
				return;
			}
			for( int i = start + 1; i < end; i++ ) {
				float segmentLength = segmentsList[i - 1].Length;
				int segmentFrame = (int) ( totalFrame * segmentLength / totalLength );
				// A share that truncates to 0 is raised to 1, so consecutive nodes keep distinct
				// frames.
				segmentFrame = segmentFrame == 0 ? 1 : segmentFrame;
				keyFrameList[i].Frame = keyFrameList[i - 1].Frame + segmentFrame;
			}
		}

		public void Rebuild() {
			for( int i = 0; i < keyFrameList.Count; i++ ) {
				AdjustNode( i );
			}
			RebuildSegments();
		}

		FKeyFrameTraceSegment GetSegment( float frame ) {
			for( int i = 0; i < segmentsList.Count; i++ ) {
				if( segmentsList[i].Contains( frame ) ) {
					return segmentsList[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Sets a node's control points from its neighbours' positions, treating a missing
		/// neighbour as the node itself. Nodes with AutoAdjust off are left untouched. Distances
		/// below 0.0001 count as coincident.
		/// </summary>
		void AdjustNode( int index ) {
			if( index < 0 || index >= keyFrameList.Count )
				return;

			IKeyFrameTraceNode node = keyFrameList[index];
			FTraceNode value = node.Value;
			if( !value.AutoAdjust )
				return;

			Vector3 lastPosition = index == 0 ? value.Position : keyFrameList[index - 1].Value.Position;
			Vector3 nextPosition = index == keyFrameList.Count - 1 ? value.Position : keyFrameList[index + 1].Value.Position;
			float lastDistance = Vector3.Distance( node.Value.Position, lastPosition );
			float nextDistance = Vector3.Distance( node.Value.Position, nextPosition );
			// Both sides start as straight. Only the case with distinct neighbours on both sides
			// marks them as curved.
			value.EnterAsCurve = value.LeaveAsCurve = false;
			if( lastDistance < 0.0001f && nextDistance < 0.0001f ) {
				// With no distinct neighbour on either side, the controls are placed one unit
				// either side of the node along the x axis.
				value.EnterControl = value.Position + new Vector3( 1.0f, 0.0f, 0.0f );
				value.LeaveControl = value.Position - new Vector3( 1.0f, 0.0f, 0.0f );
			}
			else if( lastDistance < 0.0001f ) {
				// The direction reduces to nextPosition minus lastPosition. The leave control sits
				// a third of the next distance along it, and the enter control mirrors it through
				// the node.
				Vector3 dirVector = nextPosition - node.Value.Position + ( node.Value.Position - lastPosition );
				value.LeaveControl = value.Position + dirVector.normalized * nextDistance * 0.333f;
				value.EnterControl = value.Position + ( value.Position - value.LeaveControl );
			}
			else if( nextDistance < 0.0001f ) {
				Vector3 dirVector = node.Value.Position - nextPosition + ( lastPosition - node.Value.Position );
				value.EnterControl = value.Position + dirVector.normalized * lastDistance * 0.333f;
				value.LeaveControl = value.Position + ( value.Position - value.EnterControl );
			}
			else {			
				// Both controls follow the chord from the previous node to the next. Example: a
				// node at (3,0,0) between (0,0,0) and (6,0,0) gets its enter control at about
				// (2,0,0) and its leave control at about (4,0,0).
				value.EnterAsCurve = value.LeaveAsCurve = true;
				{
					Vector3 enterDirVector = node.Value.Position - nextPosition + ( lastPosition - node.Value.Position );
					value.EnterControl = value.Position + enterDirVector.normalized * lastDistance * 0.333f;
				}
				{
					Vector3 leaveDirVector = nextPosition - node.Value.Position + ( node.Value.Position - lastPosition );
					value.LeaveControl = value.Position + leaveDirVector.normalized * nextDistance * 0.333f;	
				}
			}
		}

		void RebuildSegments() {
			// Segments are rebuilt from scratch: n nodes give n-1 segments, and fewer than two
			// nodes give none.
			segmentsList.Clear();
			for( int i = 1; i < keyFrameList.Count; i++ ) {
				IKeyFrameTraceNode startNode = keyFrameList[i - 1];
				IKeyFrameTraceNode endNode = keyFrameList[i];
				segmentsList.Add( new FKeyFrameTraceSegment( startNode, endNode ) );
			}
		}
		#endregion

		#region Call Back
		void KeyFramePropertyChangedHandler( object sender, FPropertyChangedEventArgs e ) {
			// Only Value changes re-adjust control points; other property names are ignored here.
			if( e.PropertyName == "Value" ) {
				var node = sender as IKeyFrameTraceNode;
				if( node.Value.AutoAdjust ) {
					int index = keyFrameList.IndexOf( node );
					AdjustNode( index - 1 );
					AdjustNode( index + 1 );
					AdjustNode( index );
				}
			}
		}
		#endregion
	}
}
