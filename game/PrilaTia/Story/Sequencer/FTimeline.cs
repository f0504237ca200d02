/*
 * Keeps one story component's tracks inside a container and converts them to and from JSON data.
 * FromJsonObject creates the GameObject, finds the owner by ID through the story, adds the
 * timeline to the container, then rebuilds each track, which attaches itself through Add. Sequence
 * is read through the container that SetContainer stores.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// The tracks of one story component (the owner) in a container.
	/// </summary>
	public class FTimeline : FObject
	{
		[SerializeField]
		private List<FTrack> _tracks = new List<FTrack>();
		[SerializeField]
		private StoryComponent _storyOwner;

		private FContainer _container;

		public List<FTrack> Tracks { get { return _tracks; } }

		public StoryComponent StoryOwner { get { return _storyOwner; } }

		/// <summary>
		/// Stays null until SetContainer runs.
		/// </summary>
		public override FSequence Sequence { get { return _container != null ? _container.Sequence : null; } }

		internal void SetContainer(FContainer container)
		{
			_container = container;
		}

		internal void Add(FTrack track)
		{
			// A duplicate add is ignored, so the track is neither listed twice nor re-parented.
			if (_tracks.Contains(track))
			{
				return;
			}
			_tracks.Add(track);
			track.SetTimeline(this);
			track.transform.SetParent(transform, false);
		}

		internal JsonTimeline ToJsonObject()
		{
			JsonTimeline jTimeline = new JsonTimeline();
			jTimeline.ID = ID;
			// A missing owner is saved as ID 0.
			jTimeline.OwnerID = _storyOwner != null ? _storyOwner.ID : 0;
			for (int i = 0; i < _tracks.Count; i++)
			{
				jTimeline.Tracks.Add(_tracks[i].ToJsonObject());
			}
			return jTimeline;
		}

		internal static FTimeline FromJsonObject(JsonTimeline jTimeline, FContainer container, MUStory story)
		{
			FTimeline timeline = new GameObject("Timeline").AddComponent<FTimeline>();
			timeline.ID = jTimeline.ID;
			// Without a story the owner stays null, and the object keeps the name Timeline.
			timeline._storyOwner = story != null ? story.GetStoryComponent(jTimeline.OwnerID) : null;
			if (timeline._storyOwner != null)
			{
				timeline.name = timeline._storyOwner.name;
			}
			container.Add(timeline);
			for (int i = 0; i < jTimeline.Tracks.Count; i++)
			{
				FTrack.FromJsonObject(jTimeline.Tracks[i], timeline);
			}
			return timeline;
		}
	}
}
