// Stand-in for Final IK (RootMotion.FinalIK): rotation limits (the base and the angle/twist limit).
using UnityEngine;

namespace RootMotion.FinalIK
{
	/// <summary>Keeps a bone's local rotation, relative to its rest rotation, inside a limit. Applies itself in
	/// LateUpdate unless a solver has taken it over (Disable), which then applies it after each step.</summary>
	public abstract class RotationLimit : MonoBehaviour
	{
		/// <summary>The main axis, in the bone's rest local space.</summary>
		public Vector3 axis = Vector3.forward;
		bool defaultSet, disabled;
		Quaternion defaultLocalRotation;

		protected abstract Quaternion LimitRotation(Quaternion rotation);

		public void SetDefaultLocalRotation() { defaultLocalRotation = transform.localRotation; defaultSet = true; }

		public void Disable() { disabled = true; }

		/// <summary>Limits the local rotation now; true when it had to change.</summary>
		public bool Apply()
		{
			if (!defaultSet) SetDefaultLocalRotation();
			Quaternion local = Quaternion.Inverse(defaultLocalRotation) * transform.localRotation;
			Quaternion limited = LimitRotation(local);
			if (limited == local) return false;
			transform.localRotation = defaultLocalRotation * limited;
			return true;
		}

		protected Vector3 secondaryAxis { get { return new Vector3(axis.y, axis.z, axis.x); } }

		void Awake() { if (!defaultSet) SetDefaultLocalRotation(); }
		void LateUpdate() { if (!disabled) Apply(); }

		/// <summary>Removes the twist about axis beyond twistLimit degrees (0: no twist).</summary>
		protected static Quaternion LimitTwist(Quaternion rotation, Vector3 axis, Vector3 orthoAxis, float twistLimit)
		{
			if (twistLimit >= 180f) return rotation;
			Vector3 normal = rotation * axis;
			Vector3 orthoTangent = Vector3.ProjectOnPlane(orthoAxis, normal).normalized;
			Vector3 rotatedOrthoTangent = Vector3.ProjectOnPlane(rotation * orthoAxis, normal).normalized;
			Quaternion fixedRotation = Quaternion.FromToRotation(rotatedOrthoTangent, orthoTangent) * rotation;
			if (twistLimit <= 0f) return fixedRotation;
			return Quaternion.RotateTowards(fixedRotation, rotation, twistLimit);
		}
	}

	/// <summary>Swing of the axis limited to `limit` degrees from rest, twist about it to `twistLimit` degrees.</summary>
	public class RotationLimitAngle : RotationLimit
	{
		[Range(0f, 180f)] public float limit = 45f;
		[Range(0f, 180f)] public float twistLimit = 180f;

		protected override Quaternion LimitRotation(Quaternion rotation)
		{
			return LimitTwist(LimitSwing(rotation), axis, secondaryAxis, twistLimit);
		}

		Quaternion LimitSwing(Quaternion rotation)
		{
			if (axis == Vector3.zero || rotation == Quaternion.identity || limit >= 180f) return rotation;
			Vector3 swingAxis = rotation * axis;
			Quaternion swing = Quaternion.FromToRotation(axis, swingAxis);
			Quaternion limitedSwing = Quaternion.RotateTowards(Quaternion.identity, swing, limit);
			return Quaternion.FromToRotation(swingAxis, limitedSwing * axis) * rotation;
		}
	}
}
