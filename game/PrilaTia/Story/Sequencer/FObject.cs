using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// Base of the parts of a sequence (container, timeline, track, event): each knows its
	/// sequence and keeps the ID it had in the story file.
	/// </summary>
	public abstract class FObject : MonoBehaviour
	{
		[SerializeField]
		private int _id;

		internal int ID { get { return _id; } set { _id = value; } }

		public abstract FSequence Sequence { get; }
	}
}
