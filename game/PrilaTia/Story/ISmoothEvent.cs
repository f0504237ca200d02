/*
 * Story event whose smoothing can be toggled and given a duration.
 */
namespace PrilaTia.Story
{
    public interface ISmoothEvent : IEvent
    {
        bool IsSmooth { get; set; }
        float SmoothingTime { get; set; }
    }
}
