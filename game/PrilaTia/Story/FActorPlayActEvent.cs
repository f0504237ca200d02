/*
 * Plays a named act on the owning actor when the event triggers, aimed at a fixed position, at
 * another story actor, or at nothing, depending on TargetType. Preloading loads the act file first
 * so that triggering does not wait on it. The returned act handle is kept in playingAct, so a
 * retrigger, a stop or, if StopActWhenFinished is set, the finish can halt it. JSON stores the
 * target actor by ID and resolves it through the owner story on load.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
	[FEvent (typeof(StoryActor), "播放技能", 25)]
	public class FActorPlayActEvent : FPreloadEvent, IActorEvent, IVisualizedEvent
	{
		#region ActionArgs
		[SerializeField] private string _actName = string.Empty;
		[SerializeField] private EActTarget _targetType;
		[SerializeField] private Vector3 _targetPosition = Vector3.zero;
		[SerializeField] private StoryActor _target;
		[SerializeField] private bool _stopActWhenFinished = false;
		
		/// <summary>
		/// Null when the timeline's story owner is not a StoryActor, so every call below assumes
		/// the event sits on an actor track.
		/// </summary>
		public StoryActor ActorOwner
		{
			get
			{
				return Track.Timeline.StoryOwner as StoryActor;
			}
		}
		[NotifyChange] public string ActName
		{
			get
			{
				return _actName;
			}
			set
			{
				_actName = value;
			}
		}

		[NotifyChange] public EActTarget TargetType
		{
			get
			{
				return _targetType;
			}
			set
			{
				_targetType = value;
			}
		}

		[NotifyChange] public Vector3 TargetPosition
		{
			get
			{
				return _targetPosition;
			}
			set
			{
				_targetPosition = value;
			}
		}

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
		
		public bool StopActWhenFinished
		{
			get
			{
				return _stopActWhenFinished;
			}
			set
			{
				_stopActWhenFinished = value;
			}
		}
		#endregion

		#region Text

		public override string Text
		{
			get
			{
				return ActName;
			}
		}

		#endregion

		#region Control View

	    private FActorPlayActEventView _controlView;

	    public FActorPlayActEventView ControlView
	    {
	        get
	        {
	            return _controlView;
	        }
	    }

		FEventControlView IVisualizedEvent.ControlView { get { return ControlView; } }
		#endregion

		#region Load And Unload
		protected override void OnStartPreload(Action loadedCallback)
		{
			// With no act named, the callback fires at once so preloading never waits on this
			// event.
			if(string.IsNullOrEmpty(ActName))
			{
				MUUtility.SafeInvoke (loadedCallback);
				return;
			}

			string fullName = MUUtility.GetNameWithExtension(ActName, ".act.txt");
			// The callback is passed on only after the actor reports that the act has loaded.
			ActorOwner.PreloadAct(fullName, () =>
			{
				MUUtility.SafeInvoke (loadedCallback);
			});
		}
		#endregion

		#region Overrides
		protected override void OnTrigger(float timeSinceTrigger)
		{
			// Any act this event started earlier is halted first, so a retrigger never leaves two
			// running.
			StopAct ();

			string fullName = MUUtility.GetNameWithExtension(ActName, ".act.txt");
			switch(TargetType)
			{
			case EActTarget.Position:
				playingAct = ActorOwner.PlayAct(fullName, TargetPosition);
				break;
			case EActTarget.Entity:
				playingAct = ActorOwner.PlayAct(fullName, Target);
				break;
			// Any other target type plays the act with no target.
			default:
				playingAct = ActorOwner.PlayAct(fullName);
				break;
			}
		}

		protected override void OnFinish()
		{
			// By default the act keeps playing after the event ends; only the flag makes finishing
			// stop it.
			if(StopActWhenFinished)
			{
				StopAct();
			}
		}

		protected override void OnStop()
		{
			base.OnStop ();
			// Stopping the sequence always halts the act, whatever StopActWhenFinished is set to.
			StopAct ();
		}

		private void StopAct()
		{
			if(playingAct == null)
			{
				return;
			}

			// The animator is reset only if the act is still running, and the handle is cleared
			// either way.
			if(playingAct.IsPlaying)
			{
				ActorOwner.ResetAnimator(0.1f);
				playingAct.Stop();
			}
			playingAct = null;
		}
		#endregion
		/// <summary>
		/// Handle to the act from the last trigger, or null once it has been stopped.
		/// </summary>
		MUEngine.Implement.MUEntityAct playingAct = null;

		#region Json
		protected override Type OnGetJsonEventType()
		{
			return typeof(JsonActorPlayActEvent);
		}

		protected override void OnSetValueToJsonEvnet(JsonEvent target)
		{
			base.OnSetValueToJsonEvnet(target);
			(target as JsonActorPlayActEvent).ActName = MUUtility.GetNameWithExtension(ActName, ".act.txt");
			(target as JsonActorPlayActEvent).TargetType = this.TargetType;
			(target as JsonActorPlayActEvent).TargetID = (this.Target == null) ? -1 : this.Target.ID;
			JsonActorPlayActEvent json = target as JsonActorPlayActEvent;
			json.TargetPosition = this.TargetPosition;
			json.StopActWhenFinished = this.StopActWhenFinished;
		}

		protected override void OnGetValueFromJsonEvent(JsonEvent source)
		{
			base.OnGetValueFromJsonEvent(source);
			JsonActorPlayActEvent json = source as JsonActorPlayActEvent;
			this.ActName = json.ActName;
			this.TargetType = json.TargetType;
			this.TargetPosition = json.TargetPosition;
			// The target is looked up by ID in the owner story, so Sequence must already be set;
			// an ID that is not a StoryActor leaves Target null.
			this.Target = Sequence.OwnerStory.GetStoryComponent (json.TargetID) as StoryActor;
			this.StopActWhenFinished = json.StopActWhenFinished;
		}
		#endregion
	}

}
