/*
 * Timeline event that shows a subtitle line through StoryCS2Lua when triggered. It hides the
 * subtitle when the event finishes or is stopped, and copies the text to and from its JSON form.
 */
using MUEngine;
using PelvaVio.Story;
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// [对方脚本|旁白等] 事件
    /// </summary>
    public partial class FSubtitleEvent : FEvent
    {
        [SerializeField]
        private string _subtitleText = string.Empty;
        public string SubtitleText
        {
            get { return _subtitleText; }
            set { _subtitleText = value; }
        }
        public override string Text
        {
            get { return SubtitleText; }
        }
    }

    /*********** 触发与结束 ***********/
    public partial class FSubtitleEvent : FEvent
    {
        protected override void OnTrigger(float timeSinceTrigger)
        {
            // Empty text neither shows nor later hides anything, so an empty event leaves any
            // subtitle already on screen untouched.
            if (!string.IsNullOrEmpty(SubtitleText))
            {
                StoryCS2Lua.ShowSubtitle(this.SubtitleText);
            }
        }

        protected override void OnFinish()
        {
            if (!string.IsNullOrEmpty(SubtitleText))
            {
                // HideSubtitle takes no argument. The same empty-text check as OnTrigger pairs
                // each hide with a show.
                StoryCS2Lua.HideSubtitle();
            }
        }

        protected override void OnStop()
        {
            if (!string.IsNullOrEmpty(SubtitleText))
            {
                StoryCS2Lua.HideSubtitle();
            }
        }
    }

    /************ Json系列化 ************/
    public partial class FSubtitleEvent : FEvent
    {
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonSubtitleEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            JsonSubtitleEvent jsonEvent = target as JsonSubtitleEvent;
            // Only the subtitle text is added here; the base call copies the common event fields.
            jsonEvent.SubtitleText = this.SubtitleText;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonSubtitleEvent jsonEvent = source as JsonSubtitleEvent;
            this.SubtitleText = jsonEvent.SubtitleText;
        }
    }
}
