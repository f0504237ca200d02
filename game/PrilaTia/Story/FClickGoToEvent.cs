/*
 * Timeline event that, while active, enables the ClickListenerWidget; any click jumps the owning
 * sequence to the event's end frame. OnTrigger enables the widget and subscribes, while OnFinish
 * and OnStop unsubscribe and disable it.
 */
using System;

namespace PrilaTia.Story
{
    /// <summary>
    /// [点击跳转] 事件
    /// </summary>
    [FEvent(typeof(StoryPlayback), "点击跳转", FEVENT_BOX.SYSTEM)]
    public partial class FClickGoToEvent : FEvent
    {
        private ClickListenerWidget TheWidget
        {
            get
            {
                return StoryUIManager.Instance.GetSingleton<ClickListenerWidget>(true);
            }
        }

        public override string Text
        {
            get { return "点击跳转"; }
        }
    }

    /*********** 触发与结束 ***********/
    public partial class FClickGoToEvent : FEvent
    {
        protected override void OnTrigger(float timeSinceTrigger)
        {
            this.TheWidget.Enable = true;

            // Removing before adding keeps a single subscription if the event triggers again.
            this.TheWidget.Clicked -= ClickedHandler;
            this.TheWidget.Clicked += ClickedHandler;
        }

        protected override void OnFinish()
        {
            this.TheWidget.Clicked -= ClickedHandler;
            this.TheWidget.Enable = false;
        }

        protected override void OnStop()
        {
            this.TheWidget.Clicked -= ClickedHandler;
            this.TheWidget.Enable = false;
        }

        private void ClickedHandler(object sender, EventArgs args)
        {
            // Only moves forward; a click when the playhead is already at or past End does
            // nothing.
            if (this.Sequence.CurrentFrame < this.End)
            {
                this.Sequence.SetCurrentFrame(this.End);
            }
        }
    }

    /************ Json系列化 ************/
    public partial class FClickGoToEvent : FEvent
    {
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonClickGoToEvent);
        }
    }
}
