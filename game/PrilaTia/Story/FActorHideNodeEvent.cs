/*
 * Hides a named node of the owning actor when the event triggers and shows it again when the event
 * finishes or is stopped, so the node stays hidden only during the event. An empty node name turns
 * every step into a no-op. The JSON form stores only the node name beyond the base data.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// 显示/隐藏一个节点
	/// </summary>
	[FEvent (typeof(StoryActor), "显示/隐藏节点", 1)]
	public class FActorHideNodeEvent : FEvent, IActorEvent
	{
	    [SerializeField] private string _nodeName = string.Empty;
		public StoryActor ActorOwner
		{
			get
			{
				return Track.Timeline.StoryOwner as StoryActor;
			}
		}

        #region NodeName

        public string NodeName
        {
            get
            {
                return _nodeName;
            }
            set
            {
                _nodeName = value;
            }
        }
        #endregion

        #region Text

		public override string Text
		{
			get
			{
			    // No label is shown until a node name is set.
			    if (string.IsNullOrEmpty(NodeName))
			    {
			        return string.Empty;
			    }

			    return string.Format("隐藏节点 [{0}]", NodeName);
			}
		}

		#endregion

        #region Option

        protected override void SetDefaultValues()
        {
            // The base defaults are applied first so that only TriggerOnSkip is changed on top of
            // them.
            base.SetDefaultValues();
            TriggerOnSkip = true;
        }
        #endregion

        #region Overrides
        protected override void OnTrigger(float timeSinceTrigger)
		{
			if(!string.IsNullOrEmpty(NodeName))
			{
			    ActorOwner.HideNode(NodeName);
			}
		}

		protected override void OnFinish()
		{
		    // Finishing restores the node, so the hide lasts for the event's span.
		    if(!string.IsNullOrEmpty(NodeName))
		    {
		        ActorOwner.ShowNode(NodeName);
		    }
        }

        protected override void OnStop()
        {
            // Stopping also restores the node, covering playback that ends before the event
            // finishes.
            if (!string.IsNullOrEmpty(NodeName))
            {
                ActorOwner.ShowNode(NodeName);
            }
        }
        #endregion

        #region Json
        protected override Type OnGetJsonEventType()
		{
			return typeof(JsonActorHideNodeEvent);
		}

		protected override void OnSetValueToJsonEvnet(JsonEvent target)
		{
			base.OnSetValueToJsonEvnet(target);
			(target as JsonActorHideNodeEvent).NodeName = this.NodeName;
		}

		protected override void OnGetValueFromJsonEvent(JsonEvent source)
		{
			base.OnGetValueFromJsonEvent(source);
			// Expects the source to be a JsonActorHideNodeEvent; another type makes this cast
			// null.
			JsonActorHideNodeEvent json = source as JsonActorHideNodeEvent;
			this.NodeName = json.NodeName;
		}
		#endregion
	}

}
