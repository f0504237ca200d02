using System.Collections.Generic;

namespace PrilaTia.Story
{
	/// <summary>
	/// Loads, before a sequence plays, the resources of its preload events that start within
	/// their PreloadTimespan of the beginning (the sequence preloads the later ones while it
	/// plays). Events of disabled tracks or owners are left out. With no sequence or nothing to
	/// load it is finished at once.
	/// </summary>
	public class FEventPreloader
	{
		private readonly FSequence sequence;
		private int unloadedCount;

		public bool IsLoadFinished { get; private set; }

		public FEventPreloader(FSequence sequence)
		{
			this.sequence = sequence;
		}

		public void StartLoad()
		{
			List<IPreloadEvent> toLoad = new List<IPreloadEvent>();
			if (sequence != null)
			{
				List<FTrack> tracks = StoryUtility.GetAllTracks(sequence);
				for (int i = 0; i < tracks.Count; i++)
				{
					FTrack track = tracks[i];
					StoryComponent owner = track.Timeline.StoryOwner;
					if (!track.enabled || (owner != null && !owner.IsEnable))
					{
						continue;
					}
					for (int j = 0; j < track.Events.Count; j++)
					{
						IPreloadEvent preloadEvent = track.Events[j] as IPreloadEvent;
						if (preloadEvent != null && !preloadEvent.HasPreloadTriggered &&
							preloadEvent.Start <= preloadEvent.PreloadTimespan * sequence.FrameRate)
						{
							toLoad.Add(preloadEvent);
						}
					}
				}
			}

			unloadedCount = toLoad.Count;
			IsLoadFinished = unloadedCount == 0;
			for (int i = 0; i < toLoad.Count; i++)
			{
				toLoad[i].StartPreload(PreloadFinishedHandler);
			}
		}

		private void PreloadFinishedHandler()
		{
			unloadedCount--;
			if (unloadedCount == 0)
			{
				IsLoadFinished = true;
			}
		}
	}
}
