/*
 * Base for story events that act on the owning actor's state machine: it finds the actor through
 * the track's timeline owner and stores the serialized parameter name that subclasses read.
 */
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    public abstract class FActorFsmEvent : FEvent, IFsmEvent, IActorEvent
    {
        [SerializeField] private string _triggerName = string.Empty;
        public StoryActor ActorOwner
		{
			get
			{
				return Track.Timeline.StoryOwner as StoryActor;
			}
		}

        #region TriggerName

        public virtual string TriggerName
        {
            get
            {
                return _triggerName;
            }
            set
            {
                _triggerName = value;
            }
        }
        #endregion
    }
}
