/*
 * Fades a shared white text-background widget in and out over the event's span, fetching it from
 * StoryUIManager on each access and preloading its asset list beforehand. Trigger enables it, each
 * update writes its sort order and fade alpha, and finish or stop disables it; only stop also
 * clears HasPreloadTriggered. EditorUpdate writes just the sort order, and only while the
 * sequence's current frame falls inside the event's range. The fade times and layer settings are
 * copied to and from JsonTextWhiteBgEvent.
 */
using System;
using PrilaTia.Common;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryUI), "特殊UI/文本背景－白", 25)]
    public class FTextWhiteBgEvent : FFadeInOutEvent, IPreloadEvent
    {
        [SerializeField]
        private bool _useCustomLayer;
        /// <summary>
        /// The default of -1 matches the order used when the custom layer is off, so enabling it
        /// without a new value looks the same.
        /// </summary>
        [SerializeField]
        private int _customLayerOrder = -1;

        private TextWhiteBgWidget TheWidget
        {
            get { return StoryUIManager.Instance.GetSingleton<TextWhiteBgWidget>(true); }
        }

        public bool UseCustomLayer
        {
            get { return this._useCustomLayer; }
            set { this._useCustomLayer = value; }
        }

        public int CustomLayerOrder
        {
            get { return this._customLayerOrder; }
            set { this._customLayerOrder = value; }
        }

        public bool HasPreloadTriggered { get; set; }

        public float PreloadTimespan
        {
            get { return 2; }
        }

        public void StartPreload(Action loadedCallback)
        {
            // Marked as triggered before loading begins, so the flag is true for the whole load.
            this.HasPreloadTriggered = true;
            var loader = ResourcePreloader.Create(TextWhiteBgWidget.PRELOAD_ASSET_LIST);
            loader.StartLoad(loadedCallback);
        }

        public override string Text
        {
            get { return "文字背景－白"; }
        }

        protected override void SetDefaultValues()
        {
            // Fades of 1 are set directly; the base defaults are not applied here.
            this.FadeInTime = this.FadeOutTime = 1;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            this.TheWidget.Enable = true;
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // Sort order is rewritten every update, not just at trigger, so layer edits apply
            // mid-event. Custom layer off means -1.
            this.TheWidget.SortingOrder = this.UseCustomLayer ? this.CustomLayerOrder : -1;
            this.TheWidget.Alpha = this.GetFadePercent(timeSinceTrigger);
        }

        protected override void OnStop()
        {
            this.TheWidget.Enable = false;
            this.HasPreloadTriggered = false;
        }

        protected override void OnFinish()
        {
            this.TheWidget.Enable = false;
        }

        public void EditorUpdate()
        {
            // Acts only while the current frame is within the event's frame range and sets only
            // the sort order, leaving alpha untouched.
            if (this.FrameRange.Contains(((FObject)this).Sequence.CurrentFrame))
            {
                this.TheWidget.SortingOrder = this.UseCustomLayer ? this.CustomLayerOrder : -1;
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof (JsonTextWhiteBgEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            // The cast relies on target being the type returned by OnGetJsonEventType; otherwise
            // item is null.
            var item = target as JsonTextWhiteBgEvent;
            item.FadeInTime = this.FadeInTime;
            item.FadeOutTime = this.FadeOutTime;
            item.UseCustomLayer = this.UseCustomLayer;
            item.CustomLayerOrder = this.CustomLayerOrder;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var item = source as JsonTextWhiteBgEvent;
            this.FadeInTime = item.FadeInTime;
            this.FadeOutTime = item.FadeOutTime;
            this.UseCustomLayer = item.UseCustomLayer;
            this.CustomLayerOrder = item.CustomLayerOrder;
        }
    }
}
