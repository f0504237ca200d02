/*
 * Event data carrying the name of one changed property, set once at construction.
 */
using System;

namespace PrilaTia.Story
{
	public class FPropertyChangedEventArgs : EventArgs
	{
		public string PropertyName { get; private set; }

		public FPropertyChangedEventArgs(string propName)
		{
			PropertyName = propName;
		}
	}
}
