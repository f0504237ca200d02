/*
 * Marks a class with a read-only prefab name fixed at construction; a class may carry it several
 * times.
 */
using System;
namespace PelvaVio
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
	sealed class UILogicHandlerAttribute : Attribute
	{
		readonly string prefabName;

		public UILogicHandlerAttribute(string prefabName)
		{
			this.prefabName = prefabName;
		}

		public string PrefabName
		{
			get { return prefabName; }
		}
	}
}
