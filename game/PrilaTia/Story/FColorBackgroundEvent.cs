/*
 * Drives a shared colour-background widget from the story timeline. Each update sets the widget's
 * sorting order and writes BgColor with its alpha scaled by the fade percent. Trigger switches the
 * widget on, and finish or stop switches it off. The colour, the layer settings and the fade times
 * are saved to and loaded from JsonColorBackgroundEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// A full-screen colour that fades in and out, behind the other story UI (order -1) or on the
    /// canvas order CustomLayerOrder.
    /// </summary>
    [FEvent(typeof(StoryUI), "特殊UI/颜色背景", 26)]
    public class FColorBackgroundEvent : FFadeInOutEvent
    {
        [SerializeField]
        private Color _bgColor = Color.black;
        [SerializeField]
        private bool _useCustomLayer;
        [SerializeField]
        private int _customLayerOrder;

        public Color BgColor { get { return _bgColor; } set { _bgColor = value; } }
        public bool UseCustomLayer { get { return _useCustomLayer; } set { _useCustomLayer = value; } }
        public int CustomLayerOrder { get { return _customLayerOrder; } set { _customLayerOrder = value; } }

        /// <summary>
        /// Not cached: each access asks StoryUIManager again for the singleton widget.
        /// </summary>
        private ColorBgWidget Widget
        {
            get { return StoryUIManager.Instance.GetSingleton<ColorBgWidget>(true); }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // Colour and order are set before the widget is enabled, so the first shown frame
            // already has this event's values.
            OnUpdateEvent(timeSinceTrigger);
            Widget.Enable = true;
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            ColorBgWidget widget = Widget;
            widget.SortingOrder = UseCustomLayer ? CustomLayerOrder : -1;
            Color color = BgColor;
            // Only alpha fades: with a BgColor alpha of 0.8 and a fade percent of 0.5, the widget
            // gets 0.4.
            color.a *= GetFadePercent(timeSinceTrigger);
            widget.BgColor = color;
        }

        protected override void OnFinish()
        {
            Widget.Enable = false;
        }

        protected override void OnStop()
        {
            Widget.Enable = false;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonColorBackgroundEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonColorBackgroundEvent json = target as JsonColorBackgroundEvent;
            // The fade times are written here next to the colour fields, and loading reads them
            // back the same way.
            json.FadeInTime = FadeInTime;
            json.FadeOutTime = FadeOutTime;
            json.BgColor = BgColor;
            json.UseCustomLayer = UseCustomLayer;
            json.CustomLayerOrder = CustomLayerOrder;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonColorBackgroundEvent json = source as JsonColorBackgroundEvent;
            FadeInTime = json.FadeInTime;
            FadeOutTime = json.FadeOutTime;
            BgColor = json.BgColor;
            UseCustomLayer = json.UseCustomLayer;
            CustomLayerOrder = json.CustomLayerOrder;
        }
    }
}
