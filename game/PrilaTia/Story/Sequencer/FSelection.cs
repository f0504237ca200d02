using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
	/// <summary>
	/// The events selected in the sequence editor; the scene views show only those.
	/// </summary>
	public static class FSelection
	{
		private static readonly List<FEvent> selectedEvents = new List<FEvent>();

		public static event Action SelectionChanged;

		public static bool IsEventSelected(FEvent evt)
		{
			return evt != null && selectedEvents.Contains(evt);
		}
	}
}
