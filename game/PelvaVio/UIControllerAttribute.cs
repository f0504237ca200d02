/*
 * Marks a single field with two free strings, ID and Handler, set through named arguments;
 * subclasses do not inherit it.
 */
using System;
namespace PelvaVio
{
	[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
	sealed class UIControllerAttribute : Attribute
	{
		string idString;
		string handlerString;

		public UIControllerAttribute()
		{
		}
		public string ID
		{
			get { return idString; }
			set { this.idString = value; }
		}

		public string Handler
		{
			get { return handlerString; }
			set { this.handlerString = value; }
		}
	}
}
