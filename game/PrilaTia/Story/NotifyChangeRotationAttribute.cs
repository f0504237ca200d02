/*
 * Comparer marker that unboxes both values as Vector3 and treats vectors less than 0.0001 apart as
 * equal.
 */
using UnityEngine;

namespace PrilaTia.Story
{
	public class NotifyChangeRotationAttribute : NotifyChangeAttribute
	{
		public override bool UseCustomCompareor
		{
			get { return true; }
		}

		public override bool CheckIsEqual(object propA, object propB)
		{
			Vector3 newValue = (Vector3)propA;
			Vector3 oldValue = (Vector3)propB;

			if (Vector3.Distance(newValue, oldValue) < 0.0001f)
			{
				return true;
			}

			return false;
		}
	}
}
