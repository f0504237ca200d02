/*
 * Fades a shared poem-background widget in and out over the event's span. The widget is fetched
 * from StoryUIManager on every access, and its asset list is preloaded beforehand through
 * ResourcePreloader. Trigger enables the widget, each update sets its alpha from the fade
 * percentage, and finish or stop disables it; only stop also clears HasPreloadTriggered. The fade
 * times are the only values copied to and from JsonPoemBackgroundEvent.
 */
using System;
using PrilaTia.Common;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryUI), "特殊UI/题诗背景", 25)]
    public class FPoemBackgroundEvent : FFadeInOutEvent, IPreloadEvent
    {
        private PoemBackgroundWidget TheWidget
        {
            get { return StoryUIManager.Instance.GetSingleton<PoemBackgroundWidget>(true); }
        }

        public bool HasPreloadTriggered { get; set; }

        public float PreloadTimespan
        {
            // A fixed preload lead time of 2, whatever the event's settings.
            get { return 2; }
        }

        public void StartPreload(Action loadedCallback)
        {
            // The flag is raised before loading starts, so it is already true while the load is
            // still in flight.
            this.HasPreloadTriggered = true;
            var loader = ResourcePreloader.Create(PoemBackgroundWidget.PRELOAD_ASSET_LIST);
            loader.StartLoad(loadedCallback);
        }

        protected override void SetDefaultValues()
        {
            // Both fades are set to 1 directly; base.SetDefaultValues is not called here.
            this.FadeInTime = this.FadeOutTime = 1;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            this.TheWidget.Enable = true;
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // Alpha follows the fade curve on every update rather than being set once at trigger.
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

        protected override Type OnGetJsonEventType()
        {
            return typeof (JsonPoemBackgroundEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            var item = target as JsonPoemBackgroundEvent;
            item.FadeInTime = this.FadeInTime;
            item.FadeOutTime = this.FadeOutTime;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var item = source as JsonPoemBackgroundEvent;
            this.FadeInTime = item.FadeInTime;
            this.FadeOutTime = item.FadeOutTime;
        }
    }
}
