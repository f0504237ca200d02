/*
 * Defines a timeline subtitle event that adds a vertical offset to the shared text event. Its
 * defaults give short fades and a translucent black shadow and outline. Triggering copies the
 * offset onto the subtitle widget, and the offset is carried to and from JsonAdvancedSubtitleEvent
 * along with the base fields.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryUI), "文字/字幕", 11)]
    public class FAdvancedSubtitleEvent : FBaseTextEvent<SubtitleWidget>
    {
        [SerializeField]
        private int _yOffset = 60;

        public int YOffset
        {
            get { return this._yOffset; }
            set { this._yOffset = value; }
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            // Fades of 0.1 in and out keep subtitles almost instant; the base defaults run first,
            // so these values replace theirs.
            this.FadeInTime = this.FadeOutTime = 0.1f;
            this.EnableShadow = this.EnableOutline = true;
            var defaultColor = new Color(0, 0, 0, 0.75f);
            this.OutlineColor = this.ShadowColor = defaultColor;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            base.OnTrigger(timeSinceTrigger);
            // The Y offset is written to the widget on every trigger, after the base trigger
            // handling has run.
            this.TextWidget.OffsetY = this.YOffset;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof (JsonAdvancedSubtitleEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            // The 'as' cast gives null for any other JsonEvent type, so this relies on target
            // being the type returned by OnGetJsonEventType.
            var item = target as JsonAdvancedSubtitleEvent;
            item.YOffset = this.YOffset;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var item = source as JsonAdvancedSubtitleEvent;
            this.YOffset = item.YOffset;
        }
    }
}
