/*
 * Story event tied to the StoryUIText that owns it.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface IUITextEvent : IEvent
    {
        StoryUIText UITextOwner { get; }
    }
}
