/*
 * Results of comparing frame ranges; negative values are misses on either side, and zero or above
 * mean the ranges overlap.
 */
namespace PrilaTia.Story
{
    public enum FrameRangeOverlap
    {
        MissOnLeft = -2,
        MissOnRight = -1,
        IsContained = 0,
        ContainsFull = 1,
        ContainsStart = 2,
        ContainsEnd = 3,
    }
}
