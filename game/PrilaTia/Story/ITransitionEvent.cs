/*
 * Story event with read-only transition-in and transition-out times.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface ITransitionEvent : IEvent
    {
        float TransitionInTime { get; }
        float TransitionOutTime { get; }
    }
}
