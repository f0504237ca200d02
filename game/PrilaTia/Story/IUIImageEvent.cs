/*
 * Story event tied to the StoryUIImage that owns it.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface IUIImageEvent : IEvent
    {
        StoryUIImage UIImageOwner { get; }
    }
}
