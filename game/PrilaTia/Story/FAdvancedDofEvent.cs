using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Lens values of the depth of field: the distance in focus, the depth around it that stays
    /// sharp, the aperture (the wider, the shorter the step from sharp to fully blurred) and the
    /// largest blur.
    /// </summary>
    [Serializable]
    public struct DofParam
    {
        public float FocalDistance;
        public float FocalSize;
        public float Aperture;
        public float MaxBlurSize;

        public static DofParam Lerp(DofParam a, DofParam b, float t)
        {
            return new DofParam
            {
                FocalDistance = Mathf.Lerp(a.FocalDistance, b.FocalDistance, t),
                FocalSize = Mathf.Lerp(a.FocalSize, b.FocalSize, t),
                Aperture = Mathf.Lerp(a.Aperture, b.Aperture, t),
                MaxBlurSize = Mathf.Lerp(a.MaxBlurSize, b.MaxBlurSize, t)
            };
        }

        /// <summary>
        /// Turns on the light effect's depth of field with these values: sharp from
        /// FocalDistance - FocalSize/2 to FocalDistance + FocalSize/2, fully blurred
        /// FocalDistance / Aperture beyond both ends, the blur buffer MaxBlurSize times smaller.
        /// </summary>
        public void Apply(LightFaceEffect lightEffect)
        {
            float near = Mathf.Max(0f, FocalDistance - FocalSize * 0.5f);
            float far = FocalDistance + FocalSize * 0.5f;
            float fade = FocalDistance / Mathf.Max(Aperture, 0.01f);
            lightEffect.DOFDistance = FocalDistance;
            lightEffect.DOFNearestDis = new Vector2(Mathf.Max(0f, near - fade), near);
            lightEffect.DOFFarthestDis = new Vector2(far, far + fade);
            lightEffect.DOFMaxBlurRate = Mathf.Max(1f, MaxBlurSize);
            lightEffect.DOFEnable = true;
        }
    }

    /// <summary>
    /// Depth of field between key frames, focused on the story actor FocalActorID, or at the key
    /// frames' focal distance when it is -1. The depth of field stays on until RemoveScript (the
    /// end of the story) or a stop.
    /// </summary>
    [FEvent(typeof(StoryEffect), typeof(FKeyFrameTrack), "画面效果/景深 (关键帧|仅高配)", 14)]
    public class FAdvancedDofEvent : FSimpleKeyFrameEvent<FKeyFrameDoFParam, DofParam>, IHighQualityOnlyEvent
    {
        [SerializeField]
        private bool _forceEnable;
        [SerializeField]
        private int _focalActorID = -1;

        /// <summary>
        /// Whether an event has turned the depth of field on since the last RemoveScript.
        /// </summary>
        private static bool isApplied;

        public bool ForceEnable
        {
            get { return _forceEnable; }
            set { _forceEnable = value; }
        }

        public int FocalActorID
        {
            get { return _focalActorID; }
            set { _focalActorID = value; }
        }

        /// <summary>
        /// Turns off the depth of field that the events turned on.
        /// </summary>
        public static void RemoveScript()
        {
            if (!isApplied)
            {
                return;
            }
            isApplied = false;
            LightFaceEffect lightEffect = MUInstance.LightEffect;
            if (lightEffect != null)
            {
                lightEffect.DOFEnable = false;
                lightEffect.DOFNeedTarget = false;
                lightEffect.DOFTarget = null;
            }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            LightFaceEffect lightEffect = MUInstance.LightEffect;
            if (lightEffect == null)
            {
                return;
            }
            StoryActor focalActor = FocalActorID >= 0 ? OwnerStory.GetStoryComponent(FocalActorID) as StoryActor : null;
            GameObject focalObj = focalActor != null ? focalActor.ActorGameObject : null;
            lightEffect.DOFTarget = focalObj != null ? focalObj.transform : null;
            lightEffect.DOFNeedTarget = focalObj != null;
        }

        protected override void OnStop()
        {
            RemoveScript();
        }

        public override void RecordKeyFrame()
        {
            LightFaceEffect lightEffect = MUInstance.LightEffect;
            DofParam param = new DofParam { FocalDistance = 10f, FocalSize = 10f, Aperture = 1f, MaxBlurSize = 1.5f };
            if (lightEffect != null)
            {
                param.FocalDistance = lightEffect.DOFDistance;
                param.MaxBlurSize = lightEffect.DOFMaxBlurRate;
            }
            RecordKeyFrame(param);
        }

        protected override DofParam OnGetValueAt(float frame, FKeyFrameDoFParam leftKeyFrame, FKeyFrameDoFParam rightKeyFrame)
        {
            return DofParam.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, GetEasingPercent(frame, leftKeyFrame, rightKeyFrame));
        }

        protected override void OnUpdateUsingValue(DofParam value)
        {
            LightFaceEffect lightEffect = MUInstance.LightEffect;
            if (lightEffect != null)
            {
                value.Apply(lightEffect);
                isApplied = true;
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonAdvancedDofEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonAdvancedDofEvent json = target as JsonAdvancedDofEvent;
            json.ForceEnable = ForceEnable;
            json.FocalActorID = FocalActorID;
            for (int i = 0; i < KeyFrames.Count; i++)
            {
                json.KeyFrames.Add(new JsonKeyFrameDofParam(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonAdvancedDofEvent json = source as JsonAdvancedDofEvent;
            ForceEnable = json.ForceEnable;
            FocalActorID = json.FocalActorID;
            for (int i = 0; i < json.KeyFrames.Count; i++)
            {
                OnAddKeyFrameAt(json.KeyFrames[i].Frame, json.KeyFrames[i].Value, json.KeyFrames[i].EasingType);
            }
        }
    }
}
