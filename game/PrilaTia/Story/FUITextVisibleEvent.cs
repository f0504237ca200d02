/*
 * Shows a StoryUIText while its event is within its length and hides it when triggered past that
 * length or when it finishes. The saved visibility is put back by OnRestoreInitState. It is
 * labelled with the owner's name.
 */
using System;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryUIText), "显示", 0)]
    public class FUITextVisibleEvent : FEvent, IUITextEvent
    {
        public StoryUIText UITextOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIText; }
        }

        /// <summary>
        /// This places the event in the Visible slot of FEventUpdateOrder; the image visibility
        /// event keeps the base priority.
        /// </summary>
        public override int UpdatePriority
        {
            get
            {
                return FEventUpdateOrder.Visible;
            }
        }

        public override string Text
        {
            get
            {
                return string.Format("显示 [{0}]", UITextOwner.name);
            }
        }

        private bool initVisible;

        protected override void OnSaveInitState()
        {
            this.initVisible = this.UITextOwner.Visible;
        }

        protected override void OnRestoreInitState()
        {
            this.UITextOwner.Visible = initVisible;
        }

        protected override void SetDefaultValues()
        {
            base.TriggerOnSkip = true;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // For example, with LengthTime 3, a trigger 1 after the start shows the text, while a
            // trigger at 3 or more hides it.
            this.UITextOwner.Visible = timeSinceTrigger < this.LengthTime;
        }

        protected override void OnFinish()
        {
            // Finishing always hides the text, whatever its visibility was before the event.
            this.UITextOwner.Visible = false;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUITextVisibleEvent);
        }
    }
}
