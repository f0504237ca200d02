/*
 * Shows a StoryUIImage while its event is within its length and hides it once past that length or
 * on finish. OnRestoreInitState puts back the visibility saved by OnSaveInitState.
 */
using System;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryUIImage), "显示", 0)]
    public class FUIImageVisibleEvent : FEvent, IUIImageEvent
    {
        public StoryUIImage UIImageOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIImage; }
        }

        public override string Text
        {
            get
            {
                // The label reads the owner's name, so it throws if the owner is not a
                // StoryUIImage.
                return string.Format("显示 [{0}]", UIImageOwner.name);
            }
        }

        private bool initVisible;

        protected override void SetDefaultValues()
        {
            base.TriggerOnSkip = true;
        }

        protected override void OnSaveInitState()
        {
            this.initVisible = this.UIImageOwner.Visible;
        }

        protected override void OnRestoreInitState()
        {
            this.UIImageOwner.Visible = initVisible;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // For example, with LengthTime 2, a trigger 1.5 after the start shows the image, while
            // a trigger at 2 or later hides it.
            if (timeSinceTrigger >= this.LengthTime)
                this.UIImageOwner.Visible = false;
            else
                this.UIImageOwner.Visible = true;
        }

        protected override void OnFinish()
        {
            this.UIImageOwner.Visible = false;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUIImageVisibleEvent);
        }
    }
}
