using LuaInterface;
using MUEngine;
using PrilaTia.Story;

namespace PelvaVio.Story
{
    /// <summary>
    /// 给Lua调用的接口类，提供静态的方法给Lua调用
    /// </summary>
    public static class StoryLua2CS
    {
        /// <summary>
        /// Gets a value indicating whether the Loading process is coming.
        /// </summary>
        public static bool IsLoadingStory
        {
            get
            {
                return StoryModule.IsLoading;
            }
        }

        /// <summary>
        /// Gets a value indicating whether some story is playing.
        /// </summary>
        public static bool IsPlayingStory
        {
            get
            {
                return StoryModule.IsPlaying;
            }
        }

        /// <summary>
        /// Gets the playing story sn, which should be -1 when no story is playing.
        /// </summary>
        public static int PlayingStorySN
        {
            // Holds -1 when no story is playing.
            get
            {
                return StoryModule.PlayingStory != null ? StoryModule.PlayingStorySN : -1;
            }
        }


        /// <summary>
        /// Initializes the story module.
        /// </summary>
        /// <param name="luaTable">Lua table.</param>
        public static void InitializeStoryModule(LuaTable luaTable)
        {
            StoryCS2Lua.Initialize(luaTable);

            StoryModule.Initialize(StoryClientProxy.Instance);

            StoryModule.RegisterSubManager(EffectManagerExtent.Instance);

        }

        /// <summary>
        /// Plays the specified story by config.
        /// </summary>
        /// <param name="config">Config.</param>
        public static void PlayStory(StoryConfig config)
        {
            StoryModule.PlayStory(config);
        }

        /// <summary>
        /// Prefetches all the resource (Not bundle prefetching) used by any story
        /// </summary>
        /// <param name="storyName">Story name.</param>
        public static void PreloadStoryResource(string storyName)
        {
            StoryModule.PreloadStoryResource(storyName);
        }

        /// <summary>
        /// Skips the current story.
        /// </summary>
        public static void SkipCurrentStory()
        {
            StoryModule.SkipCurrentStory();
        }

    }
}
