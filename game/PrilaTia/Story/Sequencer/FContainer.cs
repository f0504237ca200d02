/*
 * Groups timelines under one sequence and converts them to and from the story file's JsonContainer
 * form. FSequence.Add and Remove set or clear the owning sequence, and Add here attaches a
 * timeline and parents its object under the container.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// A group of timelines in a sequence; the colour is the editor's.
	/// </summary>
	public class FContainer : FObject
	{
		[SerializeField]
		private List<FTimeline> _timelines = new List<FTimeline>();
		[SerializeField]
		private Color _color = Color.white;

		private FSequence _sequence;

		public List<FTimeline> Timelines { get { return _timelines; } }

		public override FSequence Sequence { get { return _sequence; } }

		/// <summary>
		/// Null after FSequence.Remove, so Sequence then returns null.
		/// </summary>
		internal void SetSequence(FSequence sequence)
		{
			_sequence = sequence;
		}

		internal void Add(FTimeline timeline)
		{
			// A repeated add returns early, so the timeline is neither listed twice nor
			// reparented.
			if (_timelines.Contains(timeline))
			{
				return;
			}
			_timelines.Add(timeline);
			timeline.SetContainer(this);
			timeline.transform.SetParent(transform, false);
		}

		internal JsonContainer ToJsonObject()
		{
			JsonContainer jContainer = new JsonContainer();
			jContainer.ID = ID;
			jContainer.Name = gameObject.name;
			jContainer.Color = _color;
			for (int i = 0; i < _timelines.Count; i++)
			{
				jContainer.Timelines.Add(_timelines[i].ToJsonObject());
			}
			return jContainer;
		}

		internal static FContainer FromJsonObject(JsonContainer jContainer, FSequence sequence)
		{
			FContainer container = new GameObject(jContainer.Name).AddComponent<FContainer>();
			container.ID = jContainer.ID;
			container._color = jContainer.Color;
			// Attached before its timelines are built, so they can already reach the sequence and
			// its story.
			sequence.Add(container);
			MUStory story = sequence.OwnerStory;
			for (int i = 0; i < jContainer.Timelines.Count; i++)
			{
				FTimeline.FromJsonObject(jContainer.Timelines[i], container, story);
			}
			return container;
		}
	}
}
