using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// A row of events of one kind on a timeline, kept in start order. A disabled track
	/// (component not enabled) does not play.
	/// </summary>
	public class FTrack : FObject
	{
		[SerializeField]
		private List<FEvent> _events = new List<FEvent>();
		[SerializeField]
		private CacheMode _cacheMode;
		[SerializeField]
		private string _eventType;

		private FTimeline _timeline;

		public List<FEvent> Events { get { return _events; } }

		public FTimeline Timeline { get { return _timeline; } }

		public override FSequence Sequence { get { return _timeline != null ? _timeline.Sequence : null; } }

		internal void SetTimeline(FTimeline timeline)
		{
			_timeline = timeline;
		}

		internal void Add(FEvent evt)
		{
			if (_events.Contains(evt))
			{
				return;
			}
			_events.Add(evt);
			evt.SetTrack(this);
			evt.transform.SetParent(transform, false);
			SortEvents();
		}

		internal void SortEvents()
		{
			// Stable, so events starting on the same frame keep the order they were added in.
			List<FEvent> sorted = new List<FEvent>(_events);
			_events.Clear();
			foreach (FEvent evt in sorted)
			{
				int index = _events.FindLastIndex(e => e.Start <= evt.Start);
				_events.Insert(index + 1, evt);
			}
		}

		/// <summary>
		/// After the sequence jumped back without stopping (a loop), the events from the current
		/// frame on may trigger again; earlier ones keep their state.
		/// </summary>
		public void ResetCurrentEvent()
		{
			int frame = Sequence.CurrentFrame;
			for (int i = 0; i < _events.Count; i++)
			{
				if (_events[i].Start >= frame)
				{
					_events[i].ResetPlayState();
				}
			}
		}

		internal JsonTrack ToJsonObject()
		{
			JsonTrack jTrack = NewJsonTrack();
			jTrack.ID = ID;
			jTrack.Name = gameObject.name;
			jTrack.Enabled = enabled;
			jTrack.CacheMode = _cacheMode;
			jTrack.EventType = _eventType;
			for (int i = 0; i < _events.Count; i++)
			{
				jTrack.Events.Add(_events[i].ToJsonObject());
			}
			return jTrack;
		}

		internal static FTrack FromJsonObject(JsonTrack jTrack, FTimeline timeline)
		{
			FTrack track = jTrack.ToGameObject();
			track.ID = jTrack.ID;
			track.enabled = jTrack.Enabled;
			track._cacheMode = jTrack.CacheMode;
			track._eventType = jTrack.EventType;
			timeline.Add(track);
			for (int i = 0; i < jTrack.Events.Count; i++)
			{
				FEvent.FromJsonObject(jTrack.Events[i], track);
			}
			return track;
		}

		/// <summary>
		/// The data class this kind of track is saved as.
		/// </summary>
		internal virtual JsonTrack NewJsonTrack()
		{
			return new JsonTrack();
		}
	}

	/// <summary>
	/// Track of keyframe events.
	/// </summary>
	public class FKeyFrameTrack : FTrack
	{
		internal override JsonTrack NewJsonTrack() { return new JsonKeyFrameTrack(); }
	}

	public class FCameraPositionTrack : FKeyFrameTrack
	{
		internal override JsonTrack NewJsonTrack() { return new JsonCameraPositionTrack(); }
	}

	public class FCameraRotationTrack : FKeyFrameTrack
	{
		internal override JsonTrack NewJsonTrack() { return new JsonCameraRotationTrack(); }
	}

	public class FCameraPositionRotationTrack : FKeyFrameTrack
	{
		internal override JsonTrack NewJsonTrack() { return new JsonCameraPositionRotationTrack(); }
	}

	public class FCameraFovTrack : FKeyFrameTrack
	{
		internal override JsonTrack NewJsonTrack() { return new JsonCameraFovTrack(); }
	}

	public class FActorPositionTrack : FKeyFrameTrack
	{
		internal override JsonTrack NewJsonTrack() { return new JsonActorPositionTrack(); }
	}

	public class FActorScaleTrack : FKeyFrameTrack
	{
		internal override JsonTrack NewJsonTrack() { return new JsonActorScaleTrack(); }
	}

	public class FActorRotationTrack : FKeyFrameTrack
	{
		internal override JsonTrack NewJsonTrack() { return new JsonActorRotationTrack(); }
	}

	/// <summary>
	/// Track of editor comments.
	/// </summary>
	public class FCommentTrack : FTrack
	{
		internal override JsonTrack NewJsonTrack() { return new JsonCommentTrack(); }
	}

	/// <summary>
	/// Track of rendering events.
	/// </summary>
	public class FRendererTrack : FTrack
	{
		internal override JsonTrack NewJsonTrack() { return new JsonRendererTrack(); }
	}
}
