/*
 * Base contract for story events: start and end frames, the owning sequence and track, and a
 * length as time.
 */
namespace PrilaTia.Story
{
    public interface IEvent
    {
        int Start { get; set; }
        int End { get; set; }

        FSequence Sequence { get; }
        FTrack Track { get; }

        float LengthTime { get; }
    }
}
