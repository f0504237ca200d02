/*
 * Plays an animator trigger on the owning story actor when the event fires, and can load that
 * animation ahead of time. The trigger name is the only value copied to and from the JSON form,
 * and it is also the event's display text.
 */
using UnityEngine;
using System;
using MUEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryActor), "状态机/播放触发器", 26)]
    public class FActorPlayTriggerEvent : FActorFsmEvent, IPreloadEvent
    {
        //
        //构造函数
        public FActorPlayTriggerEvent()
            :
            base()
        {
        }

        public bool HasPreloadTriggered { get; set; }

        public float PreloadTimespan
        {
            // The preload lead time is fixed at two seconds.
            get { return 2.0f; }
        }

        void IPreloadEvent.StartPreload(Action loadedCallback)
        {
            // The flag is set before loading starts, so it already reads true while the load is
            // pending. OnStop clears it again.
            this.HasPreloadTriggered = true;

            if (string.IsNullOrEmpty(this.TriggerName))
            {
                // With no trigger name there is nothing to load, so completion is reported at
                // once.
                MUUtility.SafeInvoke(loadedCallback);
                return;
            }

            // The callback fires whether the load succeeded or not, so the caller is never left
            // waiting on a failed load.
            this.ActorOwner.PreloadAnim(this.TriggerName, (bool isSuccessed) =>
            {
                MUUtility.SafeInvoke(loadedCallback);
            });
        }

        /// <summary>
        /// 实际的触发
        /// </summary>
        protected override void OnTrigger(float timeSinceTrigger)
        {
            this.ActorOwner.PlayAnimByAnimator(this.TriggerName);
        }

        protected override void OnStop()
        {
            this.HasPreloadTriggered = false;
            // Resets the actor's animator when the event stops, so the state entered by the
            // trigger is not left behind.
            this.ActorOwner.ResetAnimator(0);
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorPlayTriggerEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            (target as JsonActorPlayTriggerEvent).TriggerName = this.TriggerName;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorPlayTriggerEvent;

            this.TriggerName = jsonEvent.TriggerName;
        }

        public override string Text
        {
            get
            {
                return TriggerName;
            }
        }
    }
}
