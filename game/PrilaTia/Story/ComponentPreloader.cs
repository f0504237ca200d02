/*
 * Decides whether a story component needs assets loaded before playback, then loads them.
 * CheckNeedPreload finds the component's first timeline in the story's first sequence and gathers
 * the preloadable events near its start. It returns null when there is nothing to load. StartLoad
 * starts every gathered event's preload and fires one callback after all of them report back.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 组件预加载器
    /// </summary>
    class ComponentPreloader
    {
        /// <summary>
        /// 检查是否需要预加载组件
        /// </summary>
        /// <param name="com"></param>
        /// <returns></returns>
        public static ComponentPreloader CheckNeedPreload(StoryComponent com)
        {
            if (com == null || com.OwnerStory == null || com.OwnerStory.FirstSequence == null)
            {
                return null;
            }
            // 先找到组件的第一个时间线
            FTimeline firstTimeline = null;
            FSequence firstSequence = com.OwnerStory.FirstSequence;
            // The containers are searched in order, and only the first timeline owned by the
            // component is used. The break is followed by a second break, which leaves both loops.
            for (int i = 0; i < firstSequence.Containers.Count; i++)
            {
                FContainer container = firstSequence.Containers[i];
                for (int j = 0; j < container.Timelines.Count; j++)
                {
                    FTimeline timeline = container.Timelines[j];
                    if (timeline.StoryOwner == com)
                    {
                        firstTimeline = timeline;
                        break;
                    }
                }
                if (firstTimeline != null)
                {
                    break;
                }
            }
            if (firstTimeline == null)
            {
                return null;
            }

            // 查找可预加载事件（最大到第一个时间线的前5秒）
            List<IPreloadEvent> toPreloadList = null;
            for (int trackIndex = 0; trackIndex < firstTimeline.Tracks.Count; trackIndex++)
            {
                FTrack track = firstTimeline.Tracks[trackIndex];
                for (int i = 0; i < track.Events.Count; i++)
                {
                    // Scanning of a track stops at its first event whose StartTime is above 5, so
                    // later events in that track are never checked.
                    if (track.Events[i].StartTime > 5)
                    {
                        break;
                    }
                    IPreloadEvent prEvent = track.Events[i] as IPreloadEvent;
                    if (prEvent != null)
                    {
                        // The preload window is converted from seconds to frames. For example, a
                        // PreloadTimespan of 2 at FrameRate 30 gives 60, so an event starting at
                        // frame 45 is included and one at frame 75 is not.
                        int preloadFrame = (int)(prEvent.PreloadTimespan * firstSequence.FrameRate);
                        if (prEvent.Start <= preloadFrame)
                        {
                            toPreloadList = toPreloadList == null ? new List<IPreloadEvent>() : toPreloadList;
                            toPreloadList.Add(prEvent);
                        }
                    }
                }
            }

            if (toPreloadList == null)
            {
                return null;
            }

            return new ComponentPreloader(toPreloadList);
        }


        List<IPreloadEvent> preloadEvents = new List<IPreloadEvent>();

        private ComponentPreloader(List<IPreloadEvent> toLoadList)
        {
            this.preloadEvents = toLoadList;
        }

        public void StartLoad(System.Action loadedCallback = null)
        {
            if (preloadEvents == null || preloadEvents.Count == 0)
            {
                MUUtility.SafeInvoke(loadedCallback);
                return;
            }
            // The closure shares this counter, so the callback runs only when the last preload has
            // reported back. With an empty list, the callback runs at once instead.
            int unloadedCount = preloadEvents.Count;
            for (int i = 0; i < preloadEvents.Count; i++)
            {
                preloadEvents[i].StartPreload(delegate 
                {
                    unloadedCount--;
                    if (unloadedCount == 0)
                    {
                        MUUtility.SafeInvoke(loadedCallback);
                    }
                });
            }
        }
    }
}
