/*
 * Track cache bit flags; None is 0, and Editor and Runtime combine to 3.
 */
namespace PrilaTia.Story
{
    [System.Flags]
    public enum FTrackCacheType
    {
        None    = 0,
        Editor  = 1,
        Runtime = 2,
    }
}
