/*
 * Resolves three absolute editor directories from Application.dataPath in the static constructor,
 * which runs once before any property is first read. Path.GetFullPath collapses the relative
 * segments. StoryFileDirectory therefore lands in public/Story six levels above the data folder,
 * while the other two sit under Editor/Story inside it.
 */
using System.IO;
using UnityEngine;

namespace PrilaTia.Story
{
    public static class StoryEditorConfig
    {
        /// <summary>
        /// 剧情角色资源目录
        /// </summary>
        public static string StoryFileDirectory { get; private set; }

        /// <summary>
        /// 剧情资源目录
        /// </summary>
        public static string ResourceDirectory { get; private set; }

        /// <summary>
        /// 资源导引目录
        /// </summary>
        public static string DatabaseDirectory { get; private set; }

        static StoryEditorConfig()
        {
            Initialize();
        }

        private static void Initialize()
        {
            StoryFileDirectory = Path.GetFullPath(Path.Combine(Application.dataPath, "../../../../../../public/Story"));
            ResourceDirectory = Path.GetFullPath(Path.Combine(Application.dataPath, "Editor/Story/Resource"));
            DatabaseDirectory = Path.GetFullPath(Path.Combine(Application.dataPath, "Editor/Story/Database"));
        }
    }
}
