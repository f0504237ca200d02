/*
 * Each update places the owning actor at an offset from a target actor, or from one of its named
 * nodes, and sets its yaw relative to the target's, so it follows the target for the event's span.
 * The actor's position and rotation are saved before the event and restored afterwards.
 * RecordUsingCurrentState reverses the calculation to take the offset and yaw from where the actor
 * now stands. The target is stored in JSON by ID and looked up through the owner story on load.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	[FEvent (typeof(StoryActor), "位置高级/设置相对位置", 12)]
	public class FActorRelativePositionEvent : FEvent, IActorEvent
	{
	    public StoryActor ActorOwner
		{
			get
			{
				return Track.Timeline.StoryOwner as StoryActor;
			}
		}

        /// <summary>
        /// Gives this event its own slot in the order in which events are updated each frame.
        /// </summary>
        public override int UpdatePriority
        {
            get
            {
                return FEventUpdateOrder.ActorRelativePosRot;
            }
        }

		#region Relative Args
        [SerializeField] private StoryActor _target;
        [SerializeField] private string _nodeName = string.Empty;
	    [SerializeField] private Vector3 _relativePosition;
	    [SerializeField] private float _relativeRotationY;

	    public StoryActor Target
	    {
	        get
	        {
	            return _target;
	        }
	        set
	        {
	            _target = value;
	        }
	    }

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

	    public Vector3 RelativePosition
	    {
	        get
	        {
	            return _relativePosition;
	        }
	        set
	        {
	            _relativePosition = value;
	        }
	    }

	    public float RelativeRotationY
	    {
	        get
	        {
	            return _relativeRotationY;
	        }
	        set
	        {
	            _relativeRotationY = value;
	        }
	    }

	    public override string Text
		{
			get
			{
				if(Target != null)
				{
				    return string.Format("以 [{0}] 为基准设置位置", Target.name);
				}

                // Label shown while no target actor is set.
                return "[无基准目标]";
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

        #region Backup and Restore
        /// <summary>
        /// Actor pose captured before the event runs, so the pose it had beforehand can be put
        /// back.
        /// </summary>
        Vector3 initPosition;
        Quaternion initRotation;
	    protected override void OnSaveInitState()
	    {
		    initPosition = ActorOwner.Position;
		    initRotation = ActorOwner.Rotation;
	    }

        protected override void OnRestoreInitState()
        {
            ActorOwner.Position = initPosition;
            ActorOwner.Rotation = initRotation;
        }
        #endregion

        #region Overrides

        protected override void OnUpdateEvent(float timeSinceTrigger)
		{
			// Without a target the actor is left where it is.
			if(Target == null)
			{
				return;
			}

			Vector3 targetPosition = Target.Position;
			Quaternion targetRotation = Target.Rotation;
			if(!string.IsNullOrEmpty(NodeName))
			{
				Transform node = Target.GetNode (NodeName);
				// A node name that is not found falls back to the target's own position and
				// rotation.
				if(node != null)
				{
					targetPosition = node.position;
					targetRotation = node.rotation;
				}
			}

            Quaternion rotation = targetRotation;
            // Zeroing x and z keeps only the yaw part, so the offset turns with the target's
            // heading. The quaternion is then renormalised so it is a pure rotation.
            rotation.x = rotation.z = 0;
            rotation.Normalize();
            // Example: a target yawed 90 degrees and an offset of (0,0,2) puts the actor 2 units
            // along world +X from the target.
            Vector3 vec3 = rotation * RelativePosition;
            Vector3 dstPosition = targetPosition + vec3;
            ActorOwner.SetPosition(dstPosition, false);

            // The actor keeps its own pitch and roll; only yaw is replaced, e.g. target yaw 90
            // plus relative 30 gives 120.
            Vector3 eulerAngle = ActorOwner.Rotation.eulerAngles;
            eulerAngle.y = targetRotation.eulerAngles.y + RelativeRotationY;
            ActorOwner.Rotation = Quaternion.Euler(eulerAngle);
        }
        #endregion

        #region Editor
        public void RecordUsingCurrentState()
	    {
	        // Needs a target, as in OnUpdateEvent; without one the stored values are left
	        // unchanged.
	        if(Target == null)
	        {
	            return;
	        }

	        Vector3 targetPosition = Target.Position;
	        Quaternion targetRotation = Target.Rotation;
	        if(!string.IsNullOrEmpty(NodeName))
	        {
                Transform node = Target.GetNode (NodeName);
                if(node != null)
                {
                    targetPosition = node.position;
                    targetRotation = node.rotation;
                }
	        }

	        Vector3 direction = ActorOwner.Position - targetPosition;
	        Quaternion rotation = targetRotation;
            rotation.x = rotation.z = 0;
            rotation.Normalize();
	        // With x and z already zero, negating y gives the inverse yaw rotation, which turns
	        // the world offset back into the target's frame: an actor 2 units along +X from a
	        // target yawed 90 degrees records (0,0,2).
	        rotation.y = -rotation.y;
            RelativePosition = rotation * direction;
		    // The difference may come out negative, e.g. 30 minus 350 gives -320, which
		    // Quaternion.Euler treats the same as 40.
		    RelativeRotationY = ActorOwner.Rotation.eulerAngles.y - targetRotation.eulerAngles.y;
        }
        #endregion

        #region Json
        protected override Type OnGetJsonEventType()
		{
			return typeof(JsonActorRelativePositionEvent);
		}

		protected override void OnSetValueToJsonEvnet(JsonEvent target)
		{
			base.OnSetValueToJsonEvnet(target);
			(target as JsonActorRelativePositionEvent).TargetID = (Target == null) ? -1 : Target.ID;
			JsonActorRelativePositionEvent json = target as JsonActorRelativePositionEvent;
		    json.NodeName = NodeName;
		    json.RelativePosition = this.RelativePosition;
		    json.RelativeRotationY = this.RelativeRotationY;
		}

		protected override void OnGetValueFromJsonEvent(JsonEvent source)
		{
			base.OnGetValueFromJsonEvent(source);
			JsonActorRelativePositionEvent json = source as JsonActorRelativePositionEvent;

		    RelativePosition = json.RelativePosition;
		    RelativeRotationY = json.RelativeRotationY;
		    // The target is looked up by ID in the owner story, so Sequence must already be set;
		    // an ID that is not a StoryActor leaves Target null.
		    Target = Sequence.OwnerStory.GetStoryComponent(json.TargetID) as StoryActor;
		    NodeName = json.NodeName;
		}
		#endregion
	}
}
