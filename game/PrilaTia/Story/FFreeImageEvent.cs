/*
 * Shows a sprite on an image widget that is taken from StoryUIManager when the event triggers and
 * released when it finishes or stops. Trigger sets the image, offset and sorting order once. Each
 * update then sets the alpha to the fade percent and picks a scale by phase: blended from
 * FadeInScale during the fade-in, from FadeOutScale during the fade-out, and NormalScale in
 * between. All fields are saved to and loaded from JsonFreeImageEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Shows an image at an offset from the screen centre on a pooled image widget. It fades in
    /// while growing from FadeInScale to NormalScale and fades out while going to FadeOutScale.
    /// </summary>
    [FEvent(typeof(StoryUI), "图片/自由图片", 21)]
    public class FFreeImageEvent : FFadeInOutEvent
    {
        [SerializeField]
        private string _spriteAssetName = string.Empty;
        [SerializeField]
        private float _offsetX;
        [SerializeField]
        private float _offsetY;
        [SerializeField]
        private float _fadeInScale = 1f;
        [SerializeField]
        private float _fadeOutScale = 1f;
        [SerializeField]
        private float _normalScale = 1f;
        [SerializeField]
        private int _sortingOrder;

        /// <summary>
        /// Held only from trigger until release and null otherwise, which OnUpdateEvent checks for.
        /// </summary>
        private BaseImageWidget widget;

        public string SpriteAssetName { get { return _spriteAssetName; } set { _spriteAssetName = value; } }
        public float OffsetX { get { return _offsetX; } set { _offsetX = value; } }
        public float OffsetY { get { return _offsetY; } set { _offsetY = value; } }
        public float FadeInScale { get { return _fadeInScale; } set { _fadeInScale = value; } }
        public float FadeOutScale { get { return _fadeOutScale; } set { _fadeOutScale = value; } }
        public float NormalScale { get { return _normalScale; } set { _normalScale = value; } }
        public int SortingOrder { get { return _sortingOrder; } set { _sortingOrder = value; } }

        /// <summary>
        /// The sprite asset name serves as the event's display text.
        /// </summary>
        public override string Text
        {
            get { return SpriteAssetName; }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // A widget is fetched only if none is held, so a repeated trigger reuses the one it
            // has.
            if (widget == null)
            {
                widget = StoryUIManager.Instance.GetWidget<BaseImageWidget>();
            }
            widget.SetImage(SpriteAssetName);
            widget.OffsetX = OffsetX;
            widget.OffsetY = OffsetY;
            widget.SortingOrder = SortingOrder;
            // Alpha and scale are set before enabling, so the widget appears with this frame's
            // values.
            OnUpdateEvent(timeSinceTrigger);
            widget.Enable = true;
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            if (widget == null)
            {
                return;
            }
            float percent = GetFadePercent(timeSinceTrigger);
            widget.ImageAlpha = percent;
            // Fade-in is tested first, so if the fade-in and fade-out windows overlap, the fade-in
            // scale wins. At percent 1 the scale is NormalScale; with FadeInScale 0.5, NormalScale
            // 1 and percent 0.5 it is 0.75. The fade-out branch runs when the time left
            // (LengthTime minus timeSinceTrigger) is below FadeOutTime. For example, with
            // LengthTime 5 and FadeOutTime 1, at 4.5 the time left is 0.5, so that branch runs.
            if (FadeInTime > 0f && timeSinceTrigger < FadeInTime)
            {
                widget.Scale = Mathf.Lerp(FadeInScale, NormalScale, percent);
            }
            else if (FadeOutTime > 0f && LengthTime - timeSinceTrigger < FadeOutTime)
            {
                widget.Scale = Mathf.Lerp(FadeOutScale, NormalScale, percent);
            }
            else
            {
                widget.Scale = NormalScale;
            }
        }

        protected override void OnFinish()
        {
            ReleaseWidget();
        }

        protected override void OnStop()
        {
            ReleaseWidget();
        }

        private void ReleaseWidget()
        {
            if (widget != null)
            {
                // Disposing the widget and nulling the field means a later trigger fetches a new
                // widget, and any updates in between do nothing.
                widget.Dispose();
                widget = null;
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonFreeImageEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonFreeImageEvent json = target as JsonFreeImageEvent;
            json.SpriteAssetName = SpriteAssetName;
            json.OffsetX = OffsetX;
            json.OffsetY = OffsetY;
            // The fade times are saved alongside the image fields.
            json.FadeInTime = FadeInTime;
            json.FadeOutTime = FadeOutTime;
            json.FadeInScale = FadeInScale;
            json.FadeOutScale = FadeOutScale;
            json.NormalScale = NormalScale;
            json.SortingOrder = SortingOrder;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonFreeImageEvent json = source as JsonFreeImageEvent;
            SpriteAssetName = json.SpriteAssetName;
            OffsetX = json.OffsetX;
            OffsetY = json.OffsetY;
            FadeInTime = json.FadeInTime;
            FadeOutTime = json.FadeOutTime;
            FadeInScale = json.FadeInScale;
            FadeOutScale = json.FadeOutScale;
            NormalScale = json.NormalScale;
            SortingOrder = json.SortingOrder;
        }
    }
}
