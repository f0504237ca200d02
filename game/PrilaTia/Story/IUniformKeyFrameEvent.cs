/*
 * Event whose key frames can be made uniform over a given start and end frame.
 */
namespace PrilaTia.Story
{
    public interface IUniformKeyFrameEvent
    {
        void UniformKeyFrames(int start, int end);
    }
}
