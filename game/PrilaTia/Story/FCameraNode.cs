/*
 * Represents a camera key on a path: a trace-node position plus an Euler rotation. Nodes are built
 * through static factories because the constructor is private. Equality adds a rotation tolerance
 * to the base comparison, and both operators go through Equals after checking references for null.
 * Clone copies the position, the rotation and the curve-handle settings into a fresh node.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [Serializable]
    public class FCameraNode : FTraceNode
    {
        [SerializeField]
        private Vector3 _rotation;

        public Vector3 Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
            }
        }

        private FCameraNode()
        {
        }

        public static FCameraNode Create()
        {
            return Create(Vector3.zero, Vector3.zero);
        }

        public static FCameraNode Create(Vector3 position, Quaternion rotation)
        {
            // The quaternion is turned into Euler angles and run through MUUtility.FormatRotation,
            // and whatever that returns is what the node stores.
            return Create(position, MUUtility.FormatRotation(rotation.eulerAngles));
        }

        public static FCameraNode Create(Vector3 position, Vector3 rotation)
        {
            return new FCameraNode
                   {
                       Position = position,
                       Rotation = rotation
                   };
        }

        public override bool Equals(object obj)
        {
            if (!base.Equals(obj))
            {
                return false;
            }

            FCameraNode other = obj as FCameraNode;
            // Rotations count as equal when their distance is under 0.0001, so (0, 90, 0) and (0,
            // 90.00005, 0) compare equal.
            return (Vector3.Distance(this.Rotation, other.Rotation) < 0.0001f);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ Rotation.GetHashCode();
        }

        public static bool operator ==(FCameraNode a, FCameraNode b)
        {
            // The object casts test the reference itself, which keeps this operator from calling
            // itself recursively.
            if ((object)a == null)
            {
                return ((object)b == null);
            }
            return a.Equals(b);
        }

        public static bool operator !=(FCameraNode a, FCameraNode b)
        {
            if ((object)a == null)
            {
                return ((object)b != null);
            }
            return !a.Equals(b);
        }

        public FCameraNode Clone()
        {
            return new FCameraNode
            {
                Position = base.Position,
                Rotation = this.Rotation,
                EnterAsCurve = EnterAsCurve,
                EnterControl = EnterControl,
                LeaveAsCurve = LeaveAsCurve,
                LeaveControl = LeaveControl,
                AutoAdjust = AutoAdjust
            };
        }
    }
}
