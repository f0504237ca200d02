/*
 * Story UI widget that can be initialized and reports whether it is valid.
 */
namespace PrilaTia.Story
{
    public interface IStoryUIWidget
    {
        bool IsValid { get; }

        void Initialize();
    }
}
