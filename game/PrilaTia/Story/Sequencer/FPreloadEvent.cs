using System;

namespace PrilaTia.Story
{
	/// <summary>
	/// An event whose resources are loaded ahead: the sequence starts the preload
	/// PreloadTimespan seconds before the event starts (the story's loader does so for events
	/// that close to the beginning). A stop clears the flag so a replay loads again.
	/// </summary>
	public class FPreloadEvent : FEvent, IPreloadEvent
	{
		public bool HasPreloadTriggered { get; set; }

		public virtual float PreloadTimespan { get { return 2f; } }

		public void StartPreload(Action loadedCallback = null)
		{
			HasPreloadTriggered = true;
			OnStartPreload(loadedCallback);
		}

		protected virtual void OnStartPreload(Action loadedCallback)
		{
			MUUtility.SafeInvoke(loadedCallback);
		}

		protected override void OnStop()
		{
			HasPreloadTriggered = false;
		}
	}
}
