/*
 * Story event that belongs to a StoryActor, exposed as ActorOwner.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface IActorEvent : IEvent
    {
        StoryActor ActorOwner { get; }
    }
}
