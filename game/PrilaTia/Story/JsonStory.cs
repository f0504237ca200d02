/*
 * Root of a story's JSON data: its name, version string, config, every story component and every
 * sequence. It makes three walks over the tree of sequences, containers, timelines, tracks and
 * events. One walk preloads resources, one gathers text for translation and one swaps in
 * translated text. Preloading first records whether each component is enabled, then uses each
 * timeline's OwnerID to skip the events of disabled owners; the two text walks visit every event.
 * All list properties must be non-null, which the constructors here and in the nested types ensure
 * until something replaces them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 剧情动画数据类。<br/>
    /// 从Json反序列化时，若没有标注为可选字段，则必须填写。否则读取将会失败。<br/>
    /// </summary>
    public class JsonStory : JsonObject
    {
        /// <summary>
        /// 故事名。
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 版本号。使用.net的Version格式。
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 配置。
        /// </summary>
        public StoryConfig Config { get; set; }
        /// <summary>
        /// 所有的StoryComponent的列表。
        /// </summary>
        public List<JsonStoryComponent> AllStoryComponents { get; set; }
        /// <summary>
        /// 动画部分的列表。
        /// </summary>
        public List<JsonSequence> AllSequences { get; set; }
        
        public JsonStory()
        {
            // Both lists start empty, so the walks below find zero items instead of null.
            this.AllStoryComponents = new List<JsonStoryComponent>();
            this.AllSequences = new List<JsonSequence>();
        }

        /// <summary>
        /// 预载表现资源。
        /// </summary>
        public void PreloadResource()
        {
            // Maps each component ID to its IsEnable result; if two components share an ID, the
            // later one in the list wins.
            Dictionary<int, bool> storyComponentEnableDictionary = new Dictionary<int, bool>();

            for (int i = 0; i < this.AllStoryComponents.Count; i++)
            {
                JsonStoryComponent storyComponent = this.AllStoryComponents[i];
                storyComponentEnableDictionary[storyComponent.ID] = storyComponent.IsEnable;

                // Disabled components, such as high-quality-only actors on other clients, preload
                // nothing.
                if (storyComponent.IsEnable)
                {
                    storyComponent.PreloadResource();
                }
            }

            for (int i = 0; i < this.AllSequences.Count; i++)
            {
                JsonSequence jsonSequence = this.AllSequences[i];

                for (int j = 0; j < jsonSequence.Containers.Count; j++)
                {
                    JsonContainer jsonContainer = jsonSequence.Containers[j];

                    for (int k = 0; k < jsonContainer.Timelines.Count; k++)
                    {
                        JsonTimeline jsonTimeline = jsonContainer.Timelines[k];

                        bool isTimelineEnable = false;

                        // TryGetValue leaves isTimelineEnable false when OwnerID matches no
                        // component, so such a timeline is skipped just like one whose owner is
                        // disabled. Example: with components {3: enabled, 7: disabled}, timelines
                        // owned by 3 preload, while those owned by 7 or 9 do not.
                        storyComponentEnableDictionary.TryGetValue(jsonTimeline.OwnerID, out isTimelineEnable);

                        if (isTimelineEnable)
                        {
                            for (int m = 0; m < jsonTimeline.Tracks.Count; m++)
                            {
                                JsonTrack jsonTrack = jsonTimeline.Tracks[m];

                                for (int n = 0; n < jsonTrack.Events.Count; n++)
                                {
                                    JsonEvent jsonEvent = jsonTrack.Events[n];
                                    // Every event on the track is preloaded. The base JsonEvent
                                    // does nothing here, so only overrides such as
                                    // JsonFreeImageEvent load anything.
                                    jsonEvent.PreloadResource();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取故事中的所有的特定语言文字。
        /// </summary>
        public List<string> GetI18nText()
        {
            // The set keeps each string once across all events, so a line used by several text
            // events is returned a single time. The returned list's order follows HashSet
            // enumeration rather than story order.
            HashSet<string> texts = new HashSet<string>();

            for (int i = 0; i < this.AllSequences.Count; i++)
            {
                JsonSequence jsonSequence = this.AllSequences[i];

                for (int j = 0; j < jsonSequence.Containers.Count; j++)
                {
                    JsonContainer jsonContainer = jsonSequence.Containers[j];

                    for (int k = 0; k < jsonContainer.Timelines.Count; k++)
                    {
                        JsonTimeline jsonTimeline = jsonContainer.Timelines[k];

                        for (int m = 0; m < jsonTimeline.Tracks.Count; m++)
                        {
                            JsonTrack jsonTrack = jsonTimeline.Tracks[m];

                            for (int n = 0; n < jsonTrack.Events.Count; n++)
                            {
                                JsonEvent jsonEvent = jsonTrack.Events[n];
                                List<string> localTexts = jsonEvent.GetI18nText();

                                // Events without text return null from the base JsonEvent and are
                                // skipped.
                                if (localTexts != null)
                                {
                                    foreach (var text in localTexts)
                                    {
                                        if (!texts.Contains(text))
                                        {
                                            texts.Add(text);
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }

            return texts.ToList();
        }

        /// <summary>
        /// 替换故事中的特定语言文字。
        /// </summary>
        public bool ReplaceI18nText(Dictionary<string, string> i18nTextDict)
        {
            bool result = false;

            for (int i = 0; i < this.AllSequences.Count; i++)
            {
                JsonSequence jsonSequence = this.AllSequences[i];

                for (int j = 0; j < jsonSequence.Containers.Count; j++)
                {
                    JsonContainer jsonContainer = jsonSequence.Containers[j];

                    for (int k = 0; k < jsonContainer.Timelines.Count; k++)
                    {
                        JsonTimeline jsonTimeline = jsonContainer.Timelines[k];

                        for (int m = 0; m < jsonTimeline.Tracks.Count; m++)
                        {
                            JsonTrack jsonTrack = jsonTimeline.Tracks[m];

                            for (int n = 0; n < jsonTrack.Events.Count; n++)
                            {
                                JsonEvent jsonEvent = jsonTrack.Events[n];
                                // Every event is visited even after a replacement, so one call
                                // updates all matches; the result is true if at least one event
                                // changed.
                                bool replaceResult = jsonEvent.ReplaceI18nText(i18nTextDict);

                                if (replaceResult)
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}
