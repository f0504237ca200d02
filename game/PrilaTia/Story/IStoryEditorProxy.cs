/*
 * Editor hooks: whether a story is being edited, the resource, database and story file
 * directories, and main actor setup.
 */
namespace PrilaTia.Story
{
    public interface IStoryEditorProxy
    {
        bool IsEdittingStory { get; }

        string ResourceDir { get; }

        string DatabaseDir { get; }

        string StoryFileDir { get; }

        void InitializeStoryMainActor(MUStory story);
    }
}
