/*
 * Instant event that sets an integer animator parameter on the owning actor when it triggers,
 * using the parameter name inherited from FActorFsmEvent. It is applied once, with no per-frame
 * update, and stopping toggles the actor's game object to undo it. The editor label and JSON form
 * carry the name and the value.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryActor), "状态机/设置状态机整型值", 29)]
    public class FActorFsmIntEvent : FActorFsmEvent
    {
        [SerializeField] private int _intValue;

        public int IntValue
        {
            get
            {
                return _intValue;
            }
            set
            {
                _intValue = value;
            }
        }

        #region Text
        public override string Text
        {
            get
            {
                // An unnamed event shows no label; otherwise name "Speed" with value 3 shows
                // "Speed:3".
                if(string.IsNullOrEmpty(TriggerName))
                {
                    return string.Empty;
                }

                return string.Format("{0}:{1}", TriggerName, IntValue);
            }
        }
        #endregion

        #region Overrides
        protected override void OnTrigger(float timeSinceTrigger)
		{
		    // An empty name skips the call, so an unconfigured event does nothing.
		    if(!string.IsNullOrEmpty(TriggerName))
		    {
                ActorOwner.SetAnimatorInt(TriggerName, IntValue);                
		    }
		}

        protected override void OnStop()
        {
            // Same off-and-on toggle as the float event, restarting the actor's components so the
            // integer set on trigger is dropped.
            ActorOwner.ActorGameObject.SetActive(false);
            ActorOwner.ActorGameObject.SetActive(true);
        }
        #endregion

        #region Json
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorFsmIntEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonActorFsmIntEvent json = target as JsonActorFsmIntEvent;
            // Only the name and the integer are added on top of the base event data.
            json.TriggerName = this.TriggerName;
            json.IntValue = this.IntValue;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonActorFsmIntEvent json = source as JsonActorFsmIntEvent;
            this.TriggerName = json.TriggerName;
            this.IntValue = json.IntValue;
        }
        #endregion
    }
}
