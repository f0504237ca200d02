/*
 * Drives a speech bubble over a Lua-backed actor from a story timeline. The bubble is shown on
 * trigger and hidden both when the event finishes and when it is stopped. Its text round-trips
 * through JsonActorPopDialogEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Shows a speech bubble over a Lua-backed actor (its Lua handler's ShowPopDialog) while the
    /// event runs.
    /// </summary>
    [FEvent(typeof(StoryActorWithLua), "显示/头顶对话", 2)]
    public class FActorPopDialogEvent : FEvent, IActorWithLuaEvent
    {
        [SerializeField]
        private string _dialogText = string.Empty;

        public string DialogText
        {
            get { return _dialogText; }
            set { _dialogText = value; }
        }

        public override string Text
        {
            get { return DialogText; }
        }

        public StoryActorWithLua ActorLuaOwner
        {
            get { return Track.Timeline.StoryOwner as StoryActorWithLua; }
        }

        /// <summary>
        /// This is the same owner seen as a plain StoryActor, so code that only knows
        /// IActorEvent-style owners reaches the Lua-backed actor. It is null when the owner is not
        /// a StoryActorWithLua.
        /// </summary>
        public StoryActor ActorOwner
        {
            get { return ActorLuaOwner; }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // A trigger at or past the event's end shows nothing. For example, with LengthTime 2
            // and timeSinceTrigger 3, no bubble is opened that OnFinish would no longer hide.
            if (timeSinceTrigger < LengthTime)
            {
                ActorLuaOwner.ShowPopDialog(DialogText);
            }
        }

        protected override void OnFinish()
        {
            ActorLuaOwner.HidePopDialog();
        }

        protected override void OnStop()
        {
            ActorLuaOwner.HidePopDialog();
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorPopDialogEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            (target as JsonActorPopDialogEvent).DialogText = DialogText;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            // A null text from JSON becomes empty, matching the field's own default.
            DialogText = (source as JsonActorPopDialogEvent).DialogText ?? string.Empty;
        }
    }
}
