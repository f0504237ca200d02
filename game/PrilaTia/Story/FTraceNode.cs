/*
 * Holds one trace keyframe: its position, a curve flag and control point for each side, and
 * whether the trace may set the controls automatically. Equals and GetHashCode always use position
 * and AutoAdjust, and Equals also compares both curve flags. A control point counts only when its
 * side is flagged as curved, so nodes that differ only in an unused control are equal. The == and
 * != operators route through Equals, and Clone copies every field.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story {
	[Serializable]
	public class FTraceNode {
		#region Fields
		[SerializeField]
		Vector3 _position;

		[SerializeField]
		bool _enterAsCurve;

		[SerializeField]
		Vector3 _enterControl;

		[SerializeField]
		bool _leaveAsCurve;

		[SerializeField]
		Vector3 _leaveControl;

		/// <summary>
		/// Defaults to true, so FKeyFrameTrace sets the controls of new nodes until this is
		/// switched off.
		/// </summary>
		[SerializeField]
		bool _audoAdjust = true;
		#endregion

		#region Propertys
		public Vector3 Position {
			get {
				return _position;
			}
			set {
				_position = value;
			}
		}

		public bool EnterAsCurve {
			get {
				return _enterAsCurve;
			}
			set {
				_enterAsCurve = value;
			}
		}

		public Vector3 EnterControl {
			get {
				return _enterControl;
			}
			set {
				_enterControl = value;
			}
		}

		public bool LeaveAsCurve {
			get {
				return _leaveAsCurve;
			}
			set {
				_leaveAsCurve = value;
			}
		}

		public Vector3 LeaveControl {
			get {
				return _leaveControl;
			}
			set {
				_leaveControl = value;
			}
		}

		public bool AutoAdjust {
			get {
				return _audoAdjust;
			}
			set {
				_audoAdjust = value;
			}
		}
		#endregion

		#region Contructor
		public static FTraceNode Create() {
			return Create( Vector3.zero );
		}

		public static FTraceNode Create( Vector3 position ) {
			return new FTraceNode() { Position = position };
		}

		/// <summary>
		/// Protected, so instances come from Create, Clone or a subclass.
		/// </summary>
		protected FTraceNode() {

		}
		#endregion

		#region Functions
		public override bool Equals( object obj ) {
			// Requires an exact type match, so a subclass instance never equals a base instance.
			if( obj == null || obj.GetType() != GetType() ) {
				return false;
			}
			var rValue = (FTraceNode) obj;
			if( Position != rValue.Position ||
				EnterAsCurve != rValue.EnterAsCurve ||
				LeaveAsCurve != rValue.LeaveAsCurve ||
				AutoAdjust != rValue.AutoAdjust ) {
				return false;
			}
			if( EnterAsCurve && EnterControl != rValue.EnterControl ) {
				return false;
			}
			if( LeaveAsCurve && LeaveControl != rValue.LeaveControl ) {
				return false;
			}
			return true;
		}

		public static bool operator ==( FTraceNode a, FTraceNode b ) {
			// Two nulls are equal, and a null and a non-null are not. ReferenceEquals avoids
			// recursing into this operator.
			if( ReferenceEquals( a, null ) ) {
				return ReferenceEquals( b, null );
			}
			return a.Equals( b );
		}

		public static bool operator !=( FTraceNode a, FTraceNode b ) {
			if( ReferenceEquals( a, null ) ) {
				return !ReferenceEquals( b, null );
			}
			return !( a.Equals( b ) );
		}

		public override int GetHashCode() {
			// Mirrors Equals by leaving unused control points out of the hash, so equal nodes hash
			// alike.
			int hash = Position.GetHashCode();
			if( EnterAsCurve ) {
				hash ^= EnterControl.GetHashCode();
			}
			if( LeaveAsCurve ) {
				hash ^= LeaveControl.GetHashCode();
			}
			hash ^= AutoAdjust.GetHashCode();
			return hash;
		}

		public FTraceNode Clone() {
			return new FTraceNode() {
				Position = Position,
				EnterAsCurve = EnterAsCurve,
				EnterControl = EnterControl,
				LeaveAsCurve = LeaveAsCurve,
				LeaveControl = LeaveControl,
				AutoAdjust = AutoAdjust
			};
		}
		#endregion
	}
}
