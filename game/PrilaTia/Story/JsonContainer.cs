/*
 * Groups timelines under an ID, a name and an editor color. It sits between a JsonSequence and its
 * JsonTimeline entries, and JsonStory walks sequences, containers, timelines, tracks and events in
 * that order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    public class JsonContainer : JsonObject
    {
        /// <summary>
        /// ID。
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Container名字。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 编辑器Timeline颜色。
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// 包含的Timeline列表。
        /// </summary>
        public List<JsonTimeline> Timelines { get; set; }

        public JsonContainer()
        {
            this.Timelines = new List<JsonTimeline>();
        }
    }
}
