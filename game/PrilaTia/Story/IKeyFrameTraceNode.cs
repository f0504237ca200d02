/*
 * Key frame whose read-only value is an FTraceNode.
 */
namespace PrilaTia.Story
{
    public interface IKeyFrameTraceNode : IKeyFrame
    {
        FTraceNode Value { get; }
    }
}
