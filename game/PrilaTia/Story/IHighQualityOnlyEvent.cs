/*
 * Marker for events limited to high quality, with a read-only ForceEnable flag.
 */
namespace PrilaTia.Story
{
    public interface IHighQualityOnlyEvent
    {
        bool ForceEnable { get; }
    }
}
