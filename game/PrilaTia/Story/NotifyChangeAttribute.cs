/*
 * Marks a property for change polling; by default, two nulls count as equal and otherwise the
 * first value's Equals decides.
 */
using System;

namespace PrilaTia.Story
{
	[AttributeUsage(AttributeTargets.Property)]
	public class NotifyChangeAttribute : Attribute
	{
		public virtual bool UseCustomCompareor
		{
			get { return false; }
		}

		public virtual bool CheckIsEqual(object propA, object propB)
		{
			if (propA == null)
			{
				return propB == null;
			}

			return propA.Equals(propB);
		}
	}
}
