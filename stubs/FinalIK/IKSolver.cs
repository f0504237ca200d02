// Stand-in for Final IK (RootMotion.FinalIK): SolverManager, IKSolver and the game's modified IKSolverAim.
using System;
using UnityEngine;

namespace RootMotion.FinalIK
{
	/// <summary>Runs a solver on the component's clock: bones reset to their rest pose in Update (before animation),
	/// solved in LateUpdate (after it).</summary>
	public class SolverManager : MonoBehaviour
	{
		public bool fixTransforms = true;

		protected virtual void InitiateSolver() { }
		protected virtual void UpdateSolver() { }
		protected virtual void FixTransforms() { }

		void Start() { InitiateSolver(); }
		void Update() { if (fixTransforms) FixTransforms(); }
		void LateUpdate() { UpdateSolver(); }
	}

	[Serializable]
	public abstract class IKSolver
	{
		[Serializable]
		public class Bone
		{
			public Transform transform;
			[Range(0f, 1f)] public float weight = 1f;
			public Quaternion defaultLocalRotation = Quaternion.identity;
			public RotationLimit rotationLimit;

			public Bone() { }
			public Bone(Transform transform) { this.transform = transform; }
		}

		public Vector3 IKPosition;
		[Range(0f, 1f)] public float IKPositionWeight = 1f;
		public bool initiated { get; private set; }
		protected Transform root;

		/// <summary>Binds the solver to its hierarchy; does nothing more when the set-up is not valid.</summary>
		public void Initiate(Transform root)
		{
			this.root = root;
			initiated = false;
			if (!IsValid()) return;
			OnInitiate();
			initiated = true;
		}

		public void Update()
		{
			if (!initiated) return;
			OnUpdate();
		}

		/// <summary>Puts the bones back in their rest pose.</summary>
		public void FixTransforms()
		{
			if (!initiated) return;
			OnFixTransforms();
		}

		protected abstract bool IsValid();
		protected abstract void OnInitiate();
		protected abstract void OnUpdate();
		protected abstract void OnFixTransforms();
	}

	/// <summary>Turns a chain of bones so that an axis of the aim transform points at the target. This is the game's
	/// version: the target is a position; the point aimed at (lastTarget) turns toward it at `angular` degrees per
	/// second about the first bone, and can be sent back to the rest point (origin) or held where it is.</summary>
	[Serializable]
	public class IKSolverAim : IKSolver
	{
		public Transform transform;
		/// <summary>In the aim transform's local space.</summary>
		public Vector3 axis = Vector3.forward;
		public Vector3 target;
		public Transform origin;
		public Transform lastTarget;
		/// <summary>Degrees per second; 0 or less aims at the target at once.</summary>
		public float angular;
		public Bone[] bones = new Bone[0];
		const int maxIterations = 4;

		public Vector3 transformAxis { get { return transform.rotation * axis; } }

		public void AddBone(Transform bone)
		{
			Array.Resize(ref bones, bones.Length + 1);
			bones[bones.Length - 1] = new Bone(bone);
		}

		public void AddTargetPosition(Vector3 position) { target = position; }

		/// <summary>Aims back at the rest point, starting from it.</summary>
		public void BackToOrigin()
		{
			if (origin == null) return;
			target = origin.position;
			if (lastTarget != null) lastTarget.position = origin.position;
		}

		/// <summary>Holds the aim where it is now.</summary>
		public void KeepTheRotation()
		{
			if (lastTarget != null) target = lastTarget.position;
		}

		protected override bool IsValid()
		{
			if (transform == null || bones.Length == 0) return false;
			foreach (var b in bones) if (b == null || b.transform == null) return false;
			return true;
		}

		protected override void OnInitiate()
		{
			foreach (var b in bones)
			{
				b.defaultLocalRotation = b.transform.localRotation;
				b.rotationLimit = b.transform.GetComponent<RotationLimit>();
				if (b.rotationLimit != null) b.rotationLimit.Disable();
			}
			IKPosition = lastTarget != null ? lastTarget.position : target;
		}

		protected override void OnUpdate()
		{
			if (lastTarget != null)
			{
				Vector3 pivot = bones[0].transform.position;
				Vector3 from = lastTarget.position - pivot, to = target - pivot;
				if (angular > 0f && from.sqrMagnitude > 0f && to.sqrMagnitude > 0f)
				{
					Quaternion step = Quaternion.RotateTowards(Quaternion.identity, Quaternion.FromToRotation(from, to), angular * Time.deltaTime);
					lastTarget.position = pivot + (step * from).normalized * to.magnitude;
				}
				else lastTarget.position = target;
				IKPosition = lastTarget.position;
			}
			else IKPosition = target;
			if (IKPositionWeight <= 0f) return;

			for (int it = 0; it < maxIterations; it++)
				for (int i = 0; i < bones.Length; i++)
				{
					Vector3 toTarget = IKPosition - transform.position;
					if (toTarget.sqrMagnitude < 1e-8f) return;
					Quaternion r = Quaternion.FromToRotation(transformAxis, toTarget);
					bones[i].transform.rotation = Quaternion.Slerp(Quaternion.identity, r, IKPositionWeight * bones[i].weight) * bones[i].transform.rotation;
					if (bones[i].rotationLimit != null) bones[i].rotationLimit.Apply();
				}
		}

		protected override void OnFixTransforms()
		{
			foreach (var b in bones) b.transform.localRotation = b.defaultLocalRotation;
		}
	}
}
