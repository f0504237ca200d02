/*
 * Holds one list entry's ids, the span and position a layout computes for it, and whether a row
 * shows it.
 */
using UnityEngine;

namespace PelvaVio
{
	public class ICommonListItemData
	{
		public int typedid;
		public int itemid;
	}

	public class ItemData : ICommonListItemData
	{
		public bool alive = true;
		public float min;
		public float max;
		public float x;
		public float y;
		public float height;
		public float width;
		public bool active;

		public ItemData()
		{
		}
	}
}
