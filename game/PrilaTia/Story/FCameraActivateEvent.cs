/*
 * Makes a story camera the active camera for the event's span and draws cut-in and cut-out
 * transitions. On trigger it enables the camera through StoryCameraManager. For a high-quality
 * crossfade it first captures a screenshot, so the mask has a picture to blend. Each update works
 * out whether the fade-in or fade-out phase is running and sets the transition mask's colour and
 * opacity. Outside both phases it hides the mask and clears the screenshot. Stopping or finishing
 * disables the camera, and the fade settings round-trip through JSON.
 */
using PrilaTia.Story;
using UnityEngine;

namespace PrilaTia.Story
{
    // 激活相机事件
    [FEvent(typeof(StoryCamera), "启用", 31)]
    public class FCameraActivateEvent : FFadeInOutEvent
    {
        // 切进效果
        [SerializeField]
        private ECameraCutToEffect _fadeInEffect;
        // 切出效果
        [SerializeField]
        private ECameraCutToEffect _fadeOutEffect;

        // 相机
        public StoryCamera CameraOwner { get { return Track.Timeline.StoryOwner as StoryCamera; } }
        /// <summary>
        /// Always returns the owner camera. The setter discards its value.
        /// </summary>
        public virtual StoryCamera Camera { get { return CameraOwner; } set { } }
        // 切进效果
        public ECameraCutToEffect FadeInEffect { get { return _fadeInEffect; } set { _fadeInEffect = value; } }
        // 切出效果
        public ECameraCutToEffect FadeOutEffect { get { return _fadeOutEffect; } set { _fadeOutEffect = value; } }

        public override string Text
        {
            get
            {
                // Labels the event with the owner camera's name.
                return string.Format("启用 [{0}]", CameraOwner.name);
            }
        }

        //=============================================================
        // 内部方法

        // 触发时
        protected override void OnTrigger(float timeSinceTrigger)
        {
            //屏幕模糊过渡效果跟清晰度相关
            if (StoryModule.ClientProxy.IsHighQuality && this.FadeInEffect == ECameraCutToEffect.Crossfade && this.FadeInTime > 0)
            {
                // 当前屏幕只截取一次，所以当此状态为false说明两个状态还没截取到screen，等截到到了之后设为ture，然后走下去就是过渡效果
                hasScreenCaptureFinished = false;

                // The camera is enabled inside the capture callback, so the switch happens only
                // after the screenshot exists. hasScreenCaptureFinished holds the crossfade back
                // in OnUpdateEvent until then.
                StoryUIManager.TransitionMask.CaptureScreenshot(() =>
                {
                    hasScreenCaptureFinished = true;

                    StoryUIManager.TransitionMask.Enable = true;
                    StoryCameraManager.Instance.EnableStoryCamera(this);
                });
            }
            else
            {
                // Without a high-quality crossfade the camera switches at once.
                StoryCameraManager.Instance.EnableStoryCamera(this);
            }
        }
        // 持续更新时
        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // 如果当前激活相机不是指定相机，返回
            if (StoryCameraManager.Instance.ActiveCamera != this.Camera)
            {
                // While another camera is active, this event draws no transition.
                return;
            }

            float nextFadePercent = 0;
            ECameraCutToEffect nextEffect = ECameraCutToEffect.None;

            // 处理淡入
            if (this.FadeInEffect != ECameraCutToEffect.None && timeSinceTrigger < this.FadeInTime)
            {
                nextEffect = FadeInEffect;
                // Rises from 0 toward 1. With FadeInTime 0.5 and 0.2 s elapsed, the value is 0.4.
                nextFadePercent = timeSinceTrigger / this.FadeInTime;
            }
            // 处理淡出
            else if (this.FadeOutEffect != ECameraCutToEffect.None && this.LengthTime - timeSinceTrigger < this.FadeOutTime)
            {
                nextEffect = FadeOutEffect;
                // Falls toward 0 at the end. With LengthTime 5, FadeOutTime 1 and 4.5 s elapsed,
                // the value is 0.5.
                nextFadePercent = (this.LengthTime - timeSinceTrigger) / this.FadeOutTime;
            }
            // 不使用淡入淡出
            if (nextEffect == ECameraCutToEffect.None)
            {
                // Outside both fades the mask is hidden and the screenshot dropped, and the
                // capture flag is reset for the next trigger.
                StoryUIManager.TransitionMask.Enable = false;
                StoryUIManager.TransitionMask.ClearScreenshot();

                hasScreenCaptureFinished = false;
                return;
            }
            if(nextEffect == ECameraCutToEffect.Crossfade)
            {
                //屏幕模糊过渡效果跟清晰度相关
                if (StoryModule.ClientProxy.IsHighQuality && hasScreenCaptureFinished)
                {
                    // The crossfade is drawn only in high quality once the capture is done.
                    // Otherwise this branch changes nothing.
                    StoryUIManager.TransitionMask.BgColor = Color.white;
                    StoryUIManager.TransitionMask.Opacity = nextFadePercent;
                    StoryUIManager.TransitionMask.SwitchToHighLayer();
                }
            }
            else
            {
                // White selects a white mask, and any other non-crossfade effect selects black.
                // Unlike the crossfade branch, the mask is enabled here directly.
                StoryUIManager.TransitionMask.BgColor = nextEffect == ECameraCutToEffect.White ? Color.white : Color.black;
                StoryUIManager.TransitionMask.Opacity = nextFadePercent;
                StoryUIManager.TransitionMask.SwitchToHighLayer();
                StoryUIManager.TransitionMask.Enable = true;
            }
        }
        // 当停止时
        protected override void OnStop()
        {
            // Stopping also hides the mask, while finishing only disables the camera.
            StoryUIManager.TransitionMask.Enable = false;
            StoryCameraManager.Instance.DisableStoryCamera(this);
        }
        // 当完成时
        protected override void OnFinish()
        {
            StoryCameraManager.Instance.DisableStoryCamera(this);
        }

        // 获取对应的Json事件类型
        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonCameraActivateEvent);
        }
        // 设置值到Json事件
        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            (target as JsonCameraActivateEvent).CutInEffect = this.FadeInEffect;
            (target as JsonCameraActivateEvent).CutInTime = this.FadeInTime;
            (target as JsonCameraActivateEvent).CutOutEffect = this.FadeOutEffect;
            (target as JsonCameraActivateEvent).CutOutTime = this.FadeOutTime;
        }
        // 从Json事件得到值
        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            var jsonEvent = source as JsonCameraActivateEvent;
            // The JSON CutIn and CutOut fields map to the FadeIn and FadeOut settings.
            this.FadeInEffect = jsonEvent.CutInEffect;
            this.FadeInTime = jsonEvent.CutInTime;
            this.FadeOutEffect = jsonEvent.CutOutEffect;
            this.FadeOutTime = jsonEvent.CutOutTime;
        }
        //屏幕截取完成
        private bool hasScreenCaptureFinished = false;

    }
}
