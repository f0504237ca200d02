/*
 * Base for timeline event data: start and end frame, a flag for firing when skipped, and hooks
 * that subclasses override. The hooks choose the runtime component type, preload resources and
 * expose localised text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    public class JsonEvent : JsonObject
    {
        /// <summary>
        /// 如果跳过，是否触发该事件。
        /// </summary>
        public bool TriggerOnSkip { get; set; }
        /// <summary>
        /// 开始帧。
        /// </summary>
        public int Start { get; set; }
        /// <summary>
        /// 结束帧。
        /// </summary>
        public int End { get; set; }

        /// <summary>
        /// GetFEventType must name a component type deriving from FEvent; otherwise the cast yields
        /// null and reading its type throws.
        /// </summary>
        public FEvent ToGameObject()
        {
            GameObject go = new GameObject();

            Type type = this.GetFEventType();

            FEvent FEvent = go.AddComponent(type) as FEvent;

            // The GameObject is named after the component's full type name, namespace included.
            go.name = FEvent.GetType().ToString();

            return FEvent;
        }

        public virtual Type GetFEventType()
        {
            return typeof(FEvent);
        }

        public virtual void PreloadResource()
        {
        }

        /// <summary>
        /// Null means the event has no text, and JsonStory.GetI18nText skips such events.
        /// </summary>
        public virtual List<string> GetI18nText()
        {
            return null;
        }

        public virtual bool ReplaceI18nText(Dictionary<string, string> i18nTextDict)
        {
            return false;
        }
    }
}
