/*
 * Jitters a StoryUIText's anchored position with random offsets bounded by keyframed FUIShakeParam
 * amplitudes. Elapsed time accumulates in timeCount, and when it passes ShakeFrequence the last
 * offset is removed and a fresh one is applied. cachedPos and lastDeltaPos remember the resulting
 * position and that offset. If another writer changes the position, the next update adds the
 * offset again on top, and the removal step skips any position it did not produce. OnFinish takes
 * the final offset off, and ShakeFrequence is stored in the JSON with the keyframes.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryUIText), typeof(FKeyFrameTrack), "位移震动 (关键帧)", 10)]
    public class FUITextPositionShakeEvent : FSimpleKeyFrameEvent<FKeyFrameUIShake, FUIShakeParam>, IUITextEvent
    {
        /// <summary>
        /// OnGetValueAt overwrites and returns this single instance on every call, and ShakeOnce
        /// reads from it. RecordKeyFrame stores a copy so keyframes do not track later changes.
        /// </summary>
        public FUIShakeParam curParam = new FUIShakeParam(5.0f, 5.0f);
        [SerializeField]
        private float _shakeFrequence;
        // 当前这段时间已经持续的秒数
        private float timeCount;
        // 保存在生命周期中被缓存的最新位置
        private Vector2 cachedPos;
        // 上一次抖动时距离上抖动时的 位移
        private Vector2 lastDeltaPos;
        private Vector2 initPos;

        public StoryUIText UITextOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIText; }
        }

        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.ShakeUI; }
        }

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
            initPos = UITextOwner.AnchoredPosition;
        }

        protected override void OnRestoreInitState()
        {
            UITextOwner.AnchoredPosition = initPos;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            base.OnTrigger(timeSinceTrigger);
            // A start of 500 exceeds any ShakeFrequence under 500 seconds, so the first update
            // after triggering shakes at once.
            this.timeCount = 500f;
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
            // Each axis is lerped on its own. For example, Y from 2 to 10 at t = 0.5 becomes 6.
            this.curParam.X = Mathf.Lerp(leftKeyFrame.Value.X, rightKeyFrame.Value.X, t);
            this.curParam.Y = Mathf.Lerp(leftKeyFrame.Value.Y, rightKeyFrame.Value.Y, t);
            return this.curParam;
        }

        protected override void OnUpdateUsingValue(FUIShakeParam value)
        {
            this.timeCount += Time.deltaTime;
            // Zero or negative frequency shakes every update. For example, with 0.05 and 0.02 s
            // updates, timeCount reaches 0.02, 0.04, 0.06, so a new offset comes every third
            // update.
            if (this.timeCount > this.ShakeFrequence || this.ShakeFrequence <= 0f)
            {
                // Taking off the old offset first keeps the text centred on its base position
                // rather than accumulating offsets.
                this.RevertLastShake();
                this.ShakeOnce();
                this.timeCount = 0f;
                return;
            }
            //在抖动时间内 在经过的动画步骤中
            if (this.cachedPos != UITextOwner.AnchoredPosition)
            {
                //叠加抖动
                UITextOwner.AnchoredPosition += this.lastDeltaPos;
                this.cachedPos = UITextOwner.AnchoredPosition;
            }
        }

        /// <summary>
        /// This reads curParam, as OnGetValueAt last filled it, rather than receiving the update's
        /// value as a parameter.
        /// </summary>
        private void ShakeOnce()
        {
            // Float Random.Range includes both ends, so X = 5 gives an x offset in [-5, 5].
            float signedVx = UnityEngine.Random.Range(this.curParam.X * -1f, this.curParam.X);
            float signedVy = UnityEngine.Random.Range(this.curParam.Y * -1f, this.curParam.Y);
            this.lastDeltaPos = new Vector2(signedVx, signedVy);
            UITextOwner.AnchoredPosition += this.lastDeltaPos;
            this.cachedPos = UITextOwner.AnchoredPosition;
        }

        private void RevertLastShake()
        {
            //在保持抖动位置的情况下 说明抖动未被中断 执行还原上次的抖动
            if (UITextOwner.AnchoredPosition != this.cachedPos)
                return;
            UITextOwner.AnchoredPosition -= this.lastDeltaPos;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUITextPositionShakeEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonUITextPositionShakeEvent e = target as JsonUITextPositionShakeEvent;
            // ShakeFrequence is written before the keyframes and read back first in
            // OnGetValueFromJsonEvent.
            e.ShakeFrequence = ShakeFrequence;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                e.KeyFrames.Add(new JsonKeyFrameUIShake(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonUITextPositionShakeEvent e = source as JsonUITextPositionShakeEvent;
            this.ShakeFrequence = e.ShakeFrequence;
            for (int i = 0; i < e.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(e.KeyFrames[i].Frame, e.KeyFrames[i].Value, e.KeyFrames[i].EasingType);
            }
        }
    }
}
