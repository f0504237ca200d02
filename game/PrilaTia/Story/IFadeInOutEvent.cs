/*
 * Story event with settable fade-in and fade-out times.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface IFadeInOutEvent : IEvent
    {
        float FadeInTime { get; set; }
        float FadeOutTime { get; set; }
    }
}
