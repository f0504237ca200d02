/*
 * Jitters a StoryUIImage's anchored position by a random offset whose largest size per axis comes
 * from keyframed FUIShakeParam values. Each update adds elapsed time to timeCount. Once timeCount
 * passes ShakeFrequence, the previous offset is taken off and a new one is added.
 * lastDeltaPosition records that offset and cachedPosition the position it produced. Comparing
 * cachedPosition with the live position shows whether something else moved the image since; that
 * decides whether the offset is re-added and whether it is later removed. OnFinish removes the
 * last offset, and ShakeFrequence is saved alongside the keyframes.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryUIImage), typeof(FKeyFrameTrack), "位移震动 (关键帧)", 21)]
    public class FUIImagePositionShakeEvent : FSimpleKeyFrameEvent<FKeyFrameUIShake, FUIShakeParam>, IUIImageEvent
    {
        /// <summary>
        /// This is a shared, mutable result of OnGetValueAt that is overwritten on every call.
        /// RecordKeyFrame copies it into a new FUIShakeParam so stored keyframes do not change
        /// along with it.
        /// </summary>
        private FUIShakeParam curParam = new FUIShakeParam(5.0f, 5.0f);
        public StoryUIImage UIImageOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIImage; }
        }
        public override int UpdatePriority
        {
            get
            {
                return FEventUpdateOrder.ShakeUI;
            }
        }


        [SerializeField]
        private float _shakeFrequence;

        /// <summary>
        /// These hold the offset applied by the last shake and the position right after it was
        /// applied; RevertLastShake and OnUpdateUsingValue compare the live position against
        /// cachedPosition.
        /// </summary>
        private Vector2 lastDeltaPosition;
        private Vector2 cachedPosition;
        private float timeCount;
        private Vector2 initPosition;

        public float ShakeFrequence
        {
            get
            {
                return this._shakeFrequence;
            }
            set
            {
                this._shakeFrequence = value;
            }
        }
        protected override void OnSaveInitState()
        {
            initPosition = UIImageOwner.AnchoredPosition;
        }

        protected override void OnRestoreInitState()
        {
            UIImageOwner.AnchoredPosition = initPosition;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            base.OnTrigger(timeSinceTrigger);
            // Starting the count at 100 makes the first update exceed any ShakeFrequence below 100
            // seconds, so the first offset appears on that very update.
            timeCount = 100f;
        }

        protected override void OnFinish()
        {
            base.OnFinish();
            this.RevertLastShake();
        }

        public override void RecordKeyFrame()
        {
            this.RecordKeyFrame(new FUIShakeParam(this.curParam.X, this.curParam.Y));
        }

        protected override FUIShakeParam OnGetValueAt(float frame, FKeyFrameUIShake leftKeyFrame, FKeyFrameUIShake rightKeyFrame)
        {
            float t = this.GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            // X and Y are lerped separately into curParam. For example, with X going from 5 to 0
            // at t = 0.4, the amplitude is 3.
            this.curParam.X = Mathf.Lerp(leftKeyFrame.Value.X, rightKeyFrame.Value.X, t);
            this.curParam.Y = Mathf.Lerp(leftKeyFrame.Value.Y, rightKeyFrame.Value.Y, t);
            return this.curParam;
        }

        protected override void OnUpdateUsingValue(FUIShakeParam value)
        {
            this.timeCount += Time.deltaTime;
            // A ShakeFrequence of zero or less shakes on every update. With 0.1 and updates 0.04 s
            // apart, timeCount goes 0.04, 0.08, 0.12, so a new offset lands on every third update.
            if (this.ShakeFrequence <= 0 || this.timeCount > this.ShakeFrequence)
            {
                // Removing the old offset before adding a new one keeps the image around its base
                // position instead of drifting by the sum of all offsets.
                this.RevertLastShake();
                this.ShakeOnce(value);
                this.timeCount = 0;
                return;
            }
            //在抖动时间内 在经过的动画步骤中
            if (this.cachedPosition != UIImageOwner.AnchoredPosition)
            {
                //叠加抖动
                UIImageOwner.AnchoredPosition += this.lastDeltaPosition;
                this.cachedPosition = UIImageOwner.AnchoredPosition;
            }
        }

        private void ShakeOnce(FUIShakeParam shakeParam)
        {
            // Random.Range on floats includes both ends, so with X = 5 each x offset lies in [-5,
            // 5]; an amplitude of 0 gives no movement on that axis.
            float signedX = UnityEngine.Random.Range(shakeParam.X * -1.0f, shakeParam.X);
            float signedY = UnityEngine.Random.Range(shakeParam.Y * -1.0f, shakeParam.Y);
            this.lastDeltaPosition = new Vector2(signedX, signedY);
            UIImageOwner.AnchoredPosition += this.lastDeltaPosition;
            this.cachedPosition = UIImageOwner.AnchoredPosition;
        }

        private void RevertLastShake()
        {
            //在保持抖动位置的情况下 说明抖动未被中断 执行还原上次的抖动
            if (this.cachedPosition != UIImageOwner.AnchoredPosition)
                return;
            UIImageOwner.AnchoredPosition -= this.lastDeltaPosition;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUIImagePositionShakeEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonUIImagePositionShakeEvent e = target as JsonUIImagePositionShakeEvent;
            e.ShakeFrequence = ShakeFrequence;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                e.KeyFrames.Add(new JsonKeyFrameUIShake(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonUIImagePositionShakeEvent e = source as JsonUIImagePositionShakeEvent;
            this.ShakeFrequence = e.ShakeFrequence;
            for (int i = 0; i < e.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(e.KeyFrames[i].Frame, e.KeyFrames[i].Value, e.KeyFrames[i].EasingType);
            }
        }
    }
}
