/*
 * Story event tied to the StoryCamera that owns it.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface ICameraEvent : IEvent
    {
        StoryCamera CameraOwner { get; }
    }
}
