/*
 * Swaps the material on every story material setter whose ID equals SetterID when the event
 * triggers, and reverts those setters when the event stops or finishes. Each hook scans
 * StoryEffectManager.Instance.AllMaterialSetters afresh, so any number of setters can share one ID
 * and all of them react together. SetterID is copied to and from a JsonChangeMaterialEvent for
 * serialization.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryEffect), "其它/更换物体材质", 33)]
    public class FChangeMaterialEvent : FEvent
    {
        /// <summary>
        /// Serialized with a default of 1; setters carrying any other ID are left untouched.
        /// </summary>
        [SerializeField]
        private int _setterID = 1;

        public int SetterID
        {
            get { return _setterID; }
            set { _setterID = value; }
        }

        public override string Text
        {
            get { return string.Format("ID: {0}", SetterID); }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // The manager's array is read again on each call instead of being cached in the event.
            StoryMaterialSetter[] setters = StoryEffectManager.Instance.AllMaterialSetters;
            for (int i = 0; i < setters.Length; i++)
            {
                if (setters[i].ID == SetterID)
                {
                    setters[i].ChangeToStoryMaterial();
                }
            }
        }

        /// <summary>
        /// OnStop and OnFinish both revert, so the swap is undone whichever way the event ends.
        /// </summary>
        protected override void OnStop()
        {
            StoryMaterialSetter[] setters = StoryEffectManager.Instance.AllMaterialSetters;
            for (int i = 0; i < setters.Length; i++)
            {
                if (setters[i].ID == SetterID)
                {
                    setters[i].RevertToOriginMaterial();
                }
            }
        }

        protected override void OnFinish()
        {
            StoryMaterialSetter[] setters = StoryEffectManager.Instance.AllMaterialSetters;
            for (int i = 0; i < setters.Length; i++)
            {
                if (setters[i].ID == SetterID)
                {
                    setters[i].RevertToOriginMaterial();
                }
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonChangeMaterialEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            // The `as` cast yields null for any other JsonEvent type, so target must be the type
            // OnGetJsonEventType returns or the next line throws.
            JsonChangeMaterialEvent targetJE = target as JsonChangeMaterialEvent;
            targetJE.SetterID = SetterID;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonChangeMaterialEvent sourceJE = source as JsonChangeMaterialEvent;
            SetterID = sourceJE.SetterID;
        }
    }
}
