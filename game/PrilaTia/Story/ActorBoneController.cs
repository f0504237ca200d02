/*
 * Overrides a bone's world rotation each frame after animation, turning it toward LookAtRotation
 * with a blend weight kept between 0 and 1.
 */
using UnityEngine;

namespace PrilaTia.Story
{
	public class ActorBoneController : MonoBehaviour
	{
		public Quaternion LookAtRotation
		{
			get;
			set;
		}

		public float BlendWeidght
		{
			get
			{
				return this._blendWeight;
			}
			set
			{
				this._blendWeight = Mathf.Clamp(value, 0f, 1f);
			}
		}

		public Quaternion CurrentRotation
		{
			get
			{
				// These offsets are the exact inverse of the ones in LateUpdate, so after a
				// full-weight update this returns LookAtRotation.
				Quaternion quaternion = Quaternion.AngleAxis(-90f, new Vector3(1f, 0f, 0f));
				Quaternion quaternion2 = Quaternion.AngleAxis(90f, new Vector3(0f, 1f, 0f));
				return base.transform.rotation * quaternion2 * quaternion;
			}
		}

		/// <summary>
		/// LateUpdate runs after animation, so the rotation set here replaces the animated pose. A
		/// weight of 0 leaves the bone alone, 1 snaps to the target, and values in between lerp
		/// from the current rotation.
		/// </summary>
		private void LateUpdate()
		{
			if (this.BlendWeidght == 0f)
			{
				return;
			}
			Quaternion quaternion = Quaternion.AngleAxis(90f, new Vector3(1f, 0f, 0f));
			Quaternion quaternion2 = Quaternion.AngleAxis(-90f, new Vector3(0f, 1f, 0f));
			Quaternion quaternion3 = this.LookAtRotation * quaternion * quaternion2;
			if (this.BlendWeidght == 1f)
			{
				base.transform.rotation = quaternion3;
			}
			else
			{
				base.transform.rotation = Quaternion.Lerp(base.transform.rotation, quaternion3, this.BlendWeidght);
			}
		}

		private float _blendWeight = 1f;
	}
}
