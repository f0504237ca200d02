using System;

namespace PrilaTia.Story
{
	/// <summary>
	/// Marks an event class for the editor menu: the story component type that owns it, the track
	/// type it goes on (FTrack when not given), the menu path and its order in the menu.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class FEventAttribute : Attribute
	{
		public Type OwnerType { get; private set; }
		public Type TrackType { get; private set; }
		public string Menu { get; private set; }
		public int Order { get; private set; }

		public FEventAttribute(Type ownerType, string menu, int order)
			: this(ownerType, typeof(FTrack), menu, order)
		{
		}

		public FEventAttribute(Type ownerType, Type trackType, string menu, int order)
		{
			OwnerType = ownerType;
			TrackType = trackType;
			Menu = menu;
			Order = order;
		}
	}

	/// <summary>
	/// Menu orders of the event boxes that follow the numbered entries of each owner's menu.
	/// </summary>
	public static class FEVENT_BOX
	{
		public const int UI = 100;
		public const int SYSTEM = 200;
	}
}
