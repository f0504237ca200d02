/*
 * Event that exposes an FEventControlView.
 */
namespace PrilaTia.Story
{
    public interface IVisualizedEvent
    {
        FEventControlView ControlView { get; }
    }
}
