/*
 * Subsystem notified before and after a story plays.
 */
namespace PrilaTia.Story
{
    public interface IStorySubManager
    {
        void PrePlayStory(MUStory story);

        void AfterPlayStory(MUStory story);
    }
}
