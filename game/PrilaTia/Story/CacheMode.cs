/*
 * Cache mode bit flags that can be combined: editor, runtime forward and runtime backwards.
 */
namespace PrilaTia.Story
{
    [System.Flags]
    public enum CacheMode
    {
        Editor         = 1,
        RuntimeForward = 2,
        RuntimeBackwards  = 4,
    }
}
