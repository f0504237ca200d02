/*
 * Spawns a prefab effect at an offset from the owning actor when the event triggers and deletes it
 * when the event finishes or stops. Preloading requests the asset and releases it as soon as it
 * arrives. While the sequence is not playing, each update fast-forwards the effect's particles and
 * animators to the elapsed time and freezes them there. OnPause and OnResume freeze and restart
 * them, and in edit mode the same is applied once the effect finishes loading.
 */
using System;
using UnityEngine;
using MUEngine;
using MUEngine.Implement;

namespace PrilaTia.Story
{
	[FEvent (typeof(StoryActor), "杂项/播放粒子特效", 32)]
	public class FActorPlayEffectEvent : FPreloadEvent, IActorEvent
	{
		[SerializeField] private string _assetName = string.Empty;
		[SerializeField] private Vector3 _offset = Vector3.zero;
		public StoryActor ActorOwner
		{
			get
			{
				return Track.Timeline.StoryOwner as StoryActor;
			}
		}

        public string AssetName
        {
            get
            {
                return _assetName;
            }
            set
            {
                _assetName = value;
            }
        }

	    #region FullName
		private string FullName
		{
			get
			{
				// The asset name with the prefab extension, used to load, spawn and label the
				// effect.
				return MUUtility.GetNameWithExtension (AssetName, ".prefab");
			}
		}
		#endregion

        #region Position

        public Vector3 Offset
		{
			get
			{
				return _offset;
			}
			set
			{
				_offset = value;
			}
		}

		#endregion

		#region Text

		public override string Text
		{
			get
			{
				return FullName;
			}
		}

		#endregion

        #region Load And Unload
        protected override void OnStartPreload(Action loadedCallback)
        {
            if (string.IsNullOrEmpty(AssetName))
            {
                // With no asset named, the callback fires at once so preloading never waits on
                // this event.
                MUUtility.SafeInvoke(loadedCallback);
                return;
            }

            MURoot.ResMgr.GetAsset(FullName, (name, obj) =>
            {
                // The asset is released as soon as it arrives; only the finished load matters, and
                // then the callback fires.
                MURoot.ResMgr.ReleaseAsset(name, obj);

                MUUtility.SafeInvoke(loadedCallback);
            });
        }
        #endregion

        #region Overrides
        protected override void OnTrigger(float timeSinceTrigger)
		{
			if(string.IsNullOrEmpty(AssetName))
			{
			    return;
			}
			
            // The offset turns with the actor: offset (0,0,1) on an actor turned 90 degrees about
            // Y becomes (1,0,0) before it is added to the actor's position.
            Vector3 vec3 = ActorOwner.Rotation * Offset;
            Vector3 position = ActorOwner.Position + vec3;
            // Any effect from an earlier trigger is deleted first, so retriggering never leaves
            // two.
            DestroyEffect ();
            attachedEffect = MURoot.Scene.AddEffect (FullName, position, ActorOwner.Rotation, 1.0f, -1);

            // In edit mode the effect may finish loading after this point, so once its resources
            // arrive it is set to match whether the sequence is playing or paused.
            if(OwnerStory.Mode == EStoryMode.Edit)
            {
                attachedEffect.OnLoadResource += () =>
                {
                    if (Sequence.IsPlaying)
                    {
                        OnResume();
                    }
                    else
                    {
                        OnPause();
                    }
                };
            }

            attachedEffect.Load();
        }

		protected override void OnUpdateEvent(float timeSinceTrigger)
		{
		    // During normal playback the effect runs by itself; the posing below happens only
		    // while the sequence is not playing.
		    if(Sequence.IsPlaying)
		    {
		        return;
		    }

			if(attachedEffect == null)
			{
				return;
			}
			if(attachedEffect.GameObject == null)
			{
				return;
			}

			{
				ParticleSystem[] particles = attachedEffect.GameObject.GetComponentsInChildren<ParticleSystem> ();
				for (int i = 0; i < particles.Length; i++)
				{
					// Simulate fast-forwards each particle system by the elapsed time, and Pause
					// keeps it at that moment.
					particles[i].Simulate(timeSinceTrigger);
					particles[i].Pause();
				}
			}

			{
				Animator[] animators = attachedEffect.GameObject.GetComponentsInChildren<Animator>();
				for (int i = 0; i < animators.Length; i++)
				{
					AnimatorClipInfo[] clipInfos = animators[i].GetCurrentAnimatorClipInfo(0);
					if(clipInfos.Length > 0)
					{
                        // The first clip on layer 0 is posed at the elapsed share of its length:
                        // 0.5 seconds into a 2-second clip is 0.25, and anything past the end is
                        // clamped to 1.
                        float percent = Mathf.Clamp(timeSinceTrigger / clipInfos[0].clip.length, 0, 1);
					    // Speed 0 holds the animator on the chosen pose.
					    animators[i].speed = 0;
						animators[i].Play(clipInfos[0].clip.name, 0, percent);
					}
				}
			}
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			DestroyEffect ();
		}

		protected override void OnPause()
		{
			// Nothing to pause before the effect exists or while its game object has not loaded.
			if(attachedEffect == null)
			{
				return;
			}
			if(attachedEffect.GameObject == null)
			{
				return;
			}

			ParticleSystem[] particles = attachedEffect.GameObject.GetComponentsInChildren<ParticleSystem> ();
			for (int i = 0; i < particles.Length; i++)
			{
				particles[i].Pause();
			}

			Animator[] animators = attachedEffect.GameObject.GetComponentsInChildren<Animator>();
			for (int i = 0; i < animators.Length; i++)
			{
				// Animators are frozen by zero speed, since they have no pause call.
				animators[i].speed = 0;
			}
		}

		protected override void OnResume()
		{
		    // Nothing to resume before the effect exists or while its game object has not loaded.
		    if(attachedEffect == null)
		    {
		        return;
		    }
		    if(attachedEffect.GameObject == null)
		    {
		        return;
		    }

		    ParticleSystem[] particles = attachedEffect.GameObject.GetComponentsInChildren<ParticleSystem> ();
		    for (int i = 0; i < particles.Length; i++)
		    {
		        particles[i].Play();
		    }

		    Animator[] animators = attachedEffect.GameObject.GetComponentsInChildren<Animator>();
		    for (int i = 0; i < animators.Length; i++)
		    {
		        // Speed 1 undoes the freeze set by OnPause.
		        animators[i].speed = 1;
		    }
		}

		protected override void OnFinish()
		{
			// The effect lives only for the event's span.
			DestroyEffect ();
		}

	    private void DestroyEffect()
	    {
	        if (attachedEffect != null)
	        {
	            MURoot.Scene.DelEntity(attachedEffect);
                // Clearing the reference makes a second call a no-op.
                attachedEffect = null;
	        }
	    }
		#endregion

        #region Json
        protected override Type OnGetJsonEventType()
		{
			return typeof(JsonActorPlayEffectEvent);
		}

		protected override void OnSetValueToJsonEvnet(JsonEvent target)
		{
			base.OnSetValueToJsonEvnet(target);
			(target as JsonActorPlayEffectEvent).AssetName = this.AssetName;
			(target as JsonActorPlayEffectEvent).Offset = this.Offset;
		}

		protected override void OnGetValueFromJsonEvent(JsonEvent source)
		{
			base.OnGetValueFromJsonEvent(source);
			// Expects the source to be a JsonActorPlayEffectEvent; another type makes this cast
			// null.
			JsonActorPlayEffectEvent json = source as JsonActorPlayEffectEvent;
			this.AssetName = json.AssetName;
			this.Offset = json.Offset;
		}
		#endregion

		/// <summary>
		/// The effect spawned by the last trigger, or null when none is alive.
		/// </summary>
		private MUEngine.Entity attachedEffect = null;
	}
}
