/*
 * Track data holding a name, an event type name, an enabled flag, a cache mode and its events.
 * Subclasses choose the runtime track component by overriding OnGetTrackType.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    public class JsonTrack : JsonObject
    {
        /// <summary>
        /// ID。
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Track名字。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 事件类型名。
        /// </summary>
        public string EventType { get; set; }

        /// <summary>
        /// 是否启用该Track。默认为启用。
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// 包含的事件列表。
        /// </summary>
        public List<JsonEvent> Events { get; set; }
        
        /// <summary>
        /// 缓存模式：指示是否执行所谓的Copy on Write（写入复制）.
        /// </summary>
        public CacheMode CacheMode { get; set; }

        public JsonTrack()
        {
            // Events starts empty so JsonStory's walks see zero events instead of null.
            this.Events = new List<JsonEvent>();
            this.Enabled = true;
        }

        public FTrack ToGameObject()
        {
            // The GameObject takes the track's Name, and the component added to it comes from
            // OnGetTrackType.
            GameObject go = new GameObject(this.Name);

            Type trackType = this.OnGetTrackType();

            return go.AddComponent(trackType) as FTrack;
        }

        protected virtual Type OnGetTrackType()
        {
            // The base class creates a plain FTrack.
            return typeof(FTrack);
        }
    }
}
