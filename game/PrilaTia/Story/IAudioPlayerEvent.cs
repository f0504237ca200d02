/*
 * Story event tied to the StoryAudioPlayer that owns it.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface IAudioPlayerEvent : IEvent
    {
        StoryAudioPlayer AudioPlayerOwner { get; }
    }
}
