/*
 * Story event that can start a preload with an optional completion callback, and tracks whether
 * preloading was triggered and its preload timespan.
 */
using System;

namespace PrilaTia.Story
{
    public interface IPreloadEvent : IEvent
    {
        bool HasPreloadTriggered { get; set; }
        float PreloadTimespan { get; }
        void StartPreload(Action loadedCallback = null);
    }
}
