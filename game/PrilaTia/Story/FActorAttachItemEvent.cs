/*
 * Attaches a prefab resource to a named attach point on the owning StoryActor while the event
 * runs. OnTrigger creates and loads the attachment and keeps it in attachedItem. OnStop and
 * OnFinish each remove it and clear the field, so a second removal does nothing. The resource and
 * attach-point names are the only saved state and round-trip through JsonActorAttachItemEvent.
 */
using MUEngine;
using MUEngine.Implement;
using System;
using System.IO;
using UnityEngine;

namespace PrilaTia.Story
{
    // 动作事件：挂在Actor身上的物件
    [FEvent(typeof(StoryActor), "杂项/挂载附件", 31)]
    public class FActorAttachItemEvent : FEvent, IActorEvent
    {
        [SerializeField] private string _resourceName = string.Empty;
        [SerializeField] private string _attachPointName = string.Empty;
        /// <summary>
        /// Handle returned by AddAttach; it is null whenever nothing from this event is attached.
        /// </summary>
        private Entity attachedItem;
        public StoryActor ActorOwner { get { return Track.Timeline.StoryOwner as StoryActor; } }
        public string ResourceName { get { return _resourceName; } set { _resourceName = value; } }
        public string AttachPointName { get { return _attachPointName; } set { _attachPointName = value; } }
        public override string Text
        {
            get
            {
                // Shows only the bare file name, e.g. a resource "items/sword.prefab" displays as
                // "sword".
                string nameWithoutExten = Path.GetFileNameWithoutExtension(ResourceName);
                return string.Format("[{0}] 挂载到 [{1}]", nameWithoutExten, AttachPointName);
            }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // With either name empty nothing is attached, and attachedItem keeps its previous
            // value.
            if (string.IsNullOrEmpty(ResourceName) || string.IsNullOrEmpty(AttachPointName)) return;
            // The ".prefab" extension is applied to the name before it is handed to AddAttach.
            var fileName = MUUtility.GetNameWithExtension(ResourceName, ".prefab");

            attachedItem = ActorOwner.AddAttach(fileName, AttachPointName);
            attachedItem.Load();
        }

        protected override void OnStop()
        {
            // The null check lets Stop or Finish run after a trigger that attached nothing, or
            // after the other call already removed the item.
            if (attachedItem != null)
            {
                ActorOwner.RemoveAttach(attachedItem);
                attachedItem = null;
            }
        }

        protected override void OnFinish()
        {
            if (attachedItem != null)
            {
                ActorOwner.RemoveAttach(attachedItem);
                attachedItem = null;
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorAttachItemEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            // The saved name goes through the same extension step as OnTrigger, while
            // OnGetValueFromJsonEvent stores the name back as read.
            base.OnSetValueToJsonEvnet(target);
            (target as JsonActorAttachItemEvent).ResourceName = MUUtility.GetNameWithExtension(ResourceName, ".prefab");
            (target as JsonActorAttachItemEvent).AttachPointName = AttachPointName;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorAttachItemEvent;
            ResourceName = jsonEvent.ResourceName;
            AttachPointName = jsonEvent.AttachPointName;
        }
    }
}
