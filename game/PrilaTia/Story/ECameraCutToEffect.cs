// ReSharper disable once InconsistentNaming
namespace PrilaTia.Story
{
    /// <summary>
    /// StoryTransition handles Black and White both ways, and Crossfade only when transitioning
    /// out.
    /// </summary>
    public enum ECameraCutToEffect
    {
        None,
        Black,
        White,
        Crossfade,
    }
}
