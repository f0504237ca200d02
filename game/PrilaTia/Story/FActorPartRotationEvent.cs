/*
 * Keyframed event that turns one bone of the owning actor toward a point in space. Each keyframe
 * holds a target position that is also added to an FKeyFrameTrace, and GetValueAt samples that
 * trace, so tweened positions come from the trace rather than from the two keyframes alone.
 * SetBoneControl aims the bone controller's LookAtRotation at the point. The controller is looked
 * up once by BoneName, enabled on trigger and disabled on finish or stop. Each update sets its
 * blend weight from the fade-in/out progress, eased with EaseInOutQuad and scaled by BlendRate.
 * While a Sequence exists, fade times are kept within the event length.
 */
using System;
using UnityEngine;
using MUEngine;
using MUEngine.Implement;

namespace PrilaTia.Story
{
	[FEvent (typeof(StoryActor), typeof(FKeyFrameTrack), "朝向高级/头部朝向 (关键帧)", 16)]
	public class FActorPartRotationEvent : FKeyFrameEvent<FKeyFrameTraceNode, FTraceNode>,
		IActorEvent, IUniformKeyFrameEvent, IVisualizedEvent, ITranslationMoveable, IRotationMoveable, IFadeInOutEvent
	{
	    [SerializeField] private string _boneName = string.Empty;
	    [SerializeField] private float _blendRate = 1.0f;
	    public StoryActor ActorOwner
		{
			get
			{
				return Track.Timeline.StoryOwner as StoryActor;
			}
		}
	    [NotifyChange] public string BoneName
	    {
	        get
	        {
	            return _boneName;
	        }
	        set
            {
                // Only a real change of name clears the cached controller and the search flag, so
                // the next BoneCtrl read looks the bone up again.
                if (_boneName != value)
                {
                    _boneName = value;
                    _boneCtrl = null;
                    hasSearchedCtrl = false;
                }
	        }
	    }
        public float BlendRate
        {
            get
            {
                return _blendRate;
            }
            set
            {
                // Out-of-range rates are clamped, e.g. 1.5 becomes 1 and -0.2 becomes 0; JSON
                // loading goes through this setter too.
                _blendRate = Mathf.Clamp(value, 0, 1);
            }
        }
	    public ActorBoneController BoneCtrl
	    {
            get
            {
                // hasSearchedCtrl stops repeated lookups when no controller exists for the bone,
                // so a null result is also cached until BoneName changes.
                if(_boneCtrl == null && !hasSearchedCtrl)
                {
                    _boneCtrl = ActorOwner.GetBoneController(BoneName);
                    hasSearchedCtrl = true;
                }

	            return _boneCtrl;
	        }
	    }

	    [SerializeField] private float _fadeInTime;
	    [SerializeField] private float _fadeOutTime;
	    public float FadeInTime
	    {
	        get
	        {
	            return _fadeInTime;
	        }
	        set
	        {
                // Without a Sequence there is no length to check against, so the value is stored
                // as given.
                if(Sequence == null)
                {
	                _fadeInTime = value;
                    return;
                }

                _fadeInTime = value;

	            _fadeInTime = _fadeInTime < 0 ? 0 : _fadeInTime;
	            _fadeInTime = _fadeInTime > LengthTime ? LengthTime : _fadeInTime;
	            // The other fade gives way so the two never exceed the length: with length 2 and
	            // fade-out 1.5, setting fade-in to 1 cuts fade-out to 1.
	            if (_fadeInTime + _fadeOutTime > LengthTime)
	            {
	                _fadeOutTime = LengthTime - _fadeInTime;
	            }
	        }
	    }
	    public float FadeOutTime
	    {
	        get
	        {
	            return _fadeOutTime;
	        }
	        set
	        {
	            // Mirrors FadeInTime, except that here fade-in gives way: with length 2 and
	            // fade-in 1.5, setting fade-out to 1 cuts fade-in to 1.
	            if(Sequence == null)
	            {
	                _fadeOutTime = value;
	                return;
	            }

	            _fadeOutTime = value;

	            _fadeOutTime = _fadeOutTime < 0 ? 0 : _fadeOutTime;
	            _fadeOutTime = _fadeOutTime > LengthTime ? LengthTime : _fadeOutTime;
	            if (_fadeInTime + _fadeOutTime > LengthTime)
	            {
	                _fadeInTime = LengthTime - _fadeOutTime;
	            }
	        }
	    }

        #region Text

		public override string Text
		{
			get
			{
				// The label is empty once a bone is set and shows a warning while none is.
				if (!string.IsNullOrEmpty (BoneName))
				{
					return string.Empty;
				}

				return "未设置骨骼";
			}
		}

        #endregion

        #region Position Trace
        [SerializeField] private FKeyFrameTrace _positionTrace;
	    /// <summary>
	    /// Created on first use, so every keyframe path below can call it without a null check.
	    /// </summary>
	    private FKeyFrameTrace PositionTrace
	    {
	        get
	        {
	            if(_positionTrace == null)
	            {
	                _positionTrace = FKeyFrameTrace.Create(this);
	            }

	            return _positionTrace;
	        }
	    }
        #endregion

		#region Control View

	    private FActorPartRotationView _controlView;

	    public FActorPartRotationView ControlView
	    {
	        get
	        {
	            return _controlView;
	        }
	    }

		FEventControlView IVisualizedEvent.ControlView
		{
			get
			{
				return ControlView;
			}
		}

		#endregion

        #region Overrides

        protected override void SetDefaultValues()
        {
            // Fade-out is set before fade-in, so when the length is short fade-in keeps its value:
            // with length 0.6, fade-out first becomes 0.5, then fade-in 0.5 cuts it to 0.1.
            FadeOutTime = 0.5f;
            FadeInTime = 0.5f;
        }

        protected override void OnFrameRangeChanged(FrameRange oldFrameRange)
        {
            base.OnFrameRangeChanged(oldFrameRange);

            if(Sequence == null)
            {
                return;
            }

            // When the fades no longer fit, both are scaled to fill the new length in their old
            // proportion: fade-in 0.5 and fade-out 1.5 with length 1 become 0.25 and 0.75.
            float fadeTime = FadeInTime + FadeOutTime;
            if(fadeTime <= LengthTime)
            {
                return;
            }

            float inRatio = FadeInTime / fadeTime;
            float outRatio = FadeOutTime / fadeTime;

            FadeInTime = inRatio * LengthTime;
            FadeOutTime = outRatio * LengthTime;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            base.OnTrigger(timeSinceTrigger);

            // The controller is switched on only when there is something to aim at, so an event
            // with no keyframes leaves the bone alone.
            if(KeyFrames.Count > 0 && BoneCtrl != null)
            {
                BoneCtrl.enabled = true;
            }
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // The base update, which applies keyframes through SetBoneControl, runs only when a
            // controller exists, because SetBoneControl reads BoneCtrl without a null check.
            if(BoneCtrl != null)
            {
                float percent = FFadeInOutEvent.GetFadePercent(this, timeSinceTrigger);
                // Example: a fade percent of 0.5 eases to 0.5, and a BlendRate of 0.8 then gives a
                // weight of 0.4.
                BoneCtrl.BlendWeidght = FEasing.Tween(0, 1, percent, FEasingType.EaseInOutQuad) * BlendRate;

                base.OnUpdateEvent(timeSinceTrigger);
            }
        }

        protected override void OnFinish()
        {
            base.OnFinish();

            // Disabling the controller returns the bone to normal animation after the event.
            if(BoneCtrl != null)
            {
                BoneCtrl.enabled = false;
            }
        }

        protected override void OnStop()
        {
            base.OnStop();

            if (BoneCtrl != null)
            {
                BoneCtrl.enabled = false;
            }
        }
        #endregion

        #region Record KeyFrames

        public override void RecordKeyFrame()
		{
			if(BoneCtrl != null)
			{
			    // The bone's local up axis in world space; the recorded point lies 2 units along
			    // it from the bone.
			    Vector3 boneDirection = BoneCtrl.gameObject.transform.rotation * Vector3.up;
			    Vector3 endPosition = BoneCtrl.gameObject.transform.position + boneDirection.normalized * 2;
                RecordKeyFrame(FTraceNode.Create(endPosition));
			}
		}

	    protected override void OnAddKeyFrameAt(int frame, FTraceNode value, FEasingType easingType = FEasingType.Linear)
	    {
	        base.OnAddKeyFrameAt(frame, value, easingType);

	        // After the base adds the keyframe, the first keyframe at that frame is also added to
	        // the trace so sampling sees it.
	        for (int i = 0; i < KeyFrames.Count; i++)
	        {
	            if(KeyFrames[i].Frame == frame)
	            {
	                PositionTrace.AddKeyFrame(KeyFrames[i]);
	                break;
	            }
            }
	    }

        protected override void OnUpdateKeyFrameValue(FKeyFrameTraceNode keyFrame, FTraceNode value)
        {
            base.OnUpdateKeyFrameValue(keyFrame, value);
            // The edited keyframe is passed to the trace again so its new position is used when
            // sampling.
            PositionTrace.AddKeyFrame(keyFrame);
        }

	    public override void RemoveKeyFrame(FKeyFrameBase keyFrame)
	    {
	        // The trace entry is removed first, while the keyframe is still part of the event.
	        PositionTrace.RemoveKeyFrame(keyFrame as FKeyFrameTraceNode);
	        base.RemoveKeyFrame(keyFrame);
	    }

	    #endregion

        #region Update KeyFrames

	    protected override void OnUpdateKeyFrame(FKeyFrameTraceNode keyFrame)
        {
            Vector3 endPosition = keyFrame.Value.Position;

            SetBoneControl(endPosition);
        }

        protected override void OnUpdateKeyFrameTween(float frame, FKeyFrameTraceNode leftKeyFrame, FKeyFrameTraceNode rightKeyFrame)
        {
            // Tweens sample the trace at the fractional frame instead of blending only the left
            // and right keyframes.
            Vector3 endPosition = GetValueAt(frame).Position;

            SetBoneControl(endPosition);
        }

	    void SetBoneControl(Vector3 dstPosition)
	    {
            // The controller looks from the bone's current world position toward the target point,
            // with world up as the up hint.
            Vector3 direction = dstPosition - BoneCtrl.transform.position;
            BoneCtrl.LookAtRotation = Quaternion.LookRotation(direction, Vector3.up);
	    }

        #endregion

        #region IUniformKeyFrameTrack
        /// <summary>
        /// One shared instance: each GetValueAt call overwrites and returns this same object, so a
        /// caller that keeps a result must copy it before calling again.
        /// </summary>
        FTraceNode tempTraceNode = FTraceNode.Create();
        public override FTraceNode GetValueAt(float frame)
		{
            tempTraceNode.Position = PositionTrace.GetPosition(frame);

            return tempTraceNode;
        }

		void IUniformKeyFrameEvent.UniformKeyFrames(int start, int end)
		{
            // Spacing out the keyframes is handled by the trace over the given frame range.
            PositionTrace.UniformAllKeyFrames(start, end);
		}
		#endregion

        #region Json

        protected override Type OnGetJsonEventType()
		{
			return typeof(JsonActorPartRotationEvent);
		}

		protected override void OnSetValueToJsonEvnet(JsonEvent target)
		{
			base.OnSetValueToJsonEvnet(target);
			JsonActorPartRotationEvent json = target as JsonActorPartRotationEvent;
            
            // Fade times are written as stored, without further clamping.
            json.BoneName = this.BoneName;
		    json.BlendRate = this.BlendRate;
		    json.FadeInTime = this.FadeInTime;
		    json.FadeOutTime = this.FadeOutTime;
		    //Record KeyFrames
		    for (int i = 0; i < KeyFrames.Count; i++)
		    {
		        json.KeyFrames.Add(new JsonKeyFrameTraceNode(KeyFrames[i]));
		    }
		}

		protected override void OnGetValueFromJsonEvent(JsonEvent source)
		{
			base.OnGetValueFromJsonEvent(source);
			JsonActorPartRotationEvent json = source as JsonActorPartRotationEvent;

            // Assigning BoneName here clears any cached controller, and the fade setters clamp
            // only if a Sequence is already set.
            BoneName = json.BoneName;
		    BlendRate = json.BlendRate;
		    FadeInTime = json.FadeInTime;
		    FadeOutTime = json.FadeOutTime;

		    for (int i = 0; i < json.KeyFrames.Count; i++)
		    {
		        // Going through OnAddKeyFrameAt also adds each loaded keyframe to the position
		        // trace.
		        OnAddKeyFrameAt(json.KeyFrames[i].Frame, json.KeyFrames[i].Value, json.KeyFrames[i].EasingType);
		    }
        }

        #endregion

        #region objs
        private ActorBoneController _boneCtrl = null;
        private bool hasSearchedCtrl = false;
        #endregion
    }

}
