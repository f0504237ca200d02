/*
 * A story event that shows vertical text through a VerticalTextWidget. On trigger it pushes the
 * horizontal offset and sorting order to the widget once. Each update picks the fade-in or
 * fade-out mode and drives the text alpha, the widget size, or both, from one fade percent.
 * Serialization first calls the base and then copies the four extra fields to or from a
 * JsonVerticalTextEvent.
 */
using System;
using LuaInterface;
using PelvaVio;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    ///     事件313 - 垂直文字显示
    /// </summary>
    [FEvent(typeof(StoryUI), "文字/垂直文本", 13)]
    public class FVerticalTextEvent : FBaseTextEvent<VerticalTextWidget>
    {
        /// <summary>
        ///     水平方向错位量
        /// </summary>
        [SerializeField]
        private float _offsetX;

        /// <summary>
        /// Passed to the widget's SortingOrder when the event triggers.
        /// </summary>
        [SerializeField]
        private int _sortingOrder;

        [SerializeField]
        private ETextFadeMode _fadeInMode;

        [SerializeField]
        private ETextFadeMode _fadeOutMode;

        /// <summary>
        ///     水平方向错位量
        /// </summary>
        public float OffsetX
        {
            get { return _offsetX; }
            set { _offsetX = value; }
        }

        public int SortingOrder
        {
            get { return _sortingOrder; }
            set { _sortingOrder = value; }
        }

        public ETextFadeMode FadeInMode
        {
            get { return _fadeInMode; }
            set { _fadeInMode = value; }
        }

        public ETextFadeMode FadeOutMode
        {
            get { return _fadeOutMode; }
            set { _fadeOutMode = value; }
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            // Overrides the base default with black at 0.93 alpha. JsonVerticalTextEvent starts
            // with opaque black instead.
            TextColor = new Color(0, 0, 0, 0.93f);
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            base.OnTrigger(timeSinceTrigger);
            // Applied only at trigger time. OnUpdateEvent never reapplies OffsetX or SortingOrder.
            TextWidget.OffsetX = OffsetX;
            TextWidget.SortingOrder = SortingOrder;
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            var fadeInAlpha = false;
            var fadeInSize = false;

            float fadePercent;
            // A true result selects the fade-in mode and false selects the fade-out mode.
            // fadePercent is used in both cases.
            if (GetFadePercent(timeSinceTrigger, out fadePercent) == true)
            {
                // AlphaAndSize turns on both flags. Any mode other than the three checked turns on
                // neither.
                fadeInAlpha = FadeInMode == ETextFadeMode.Alpha || FadeInMode == ETextFadeMode.AlphaAndSize;
                fadeInSize = FadeInMode == ETextFadeMode.Size || FadeInMode == ETextFadeMode.AlphaAndSize;
            }
            else
            {
                fadeInAlpha = FadeOutMode == ETextFadeMode.Alpha || FadeOutMode == ETextFadeMode.AlphaAndSize;
                fadeInSize = FadeOutMode == ETextFadeMode.Size || FadeOutMode == ETextFadeMode.AlphaAndSize;
            }

            // A channel that is not fading stays at 1. For example, Size mode with fadePercent 0.4
            // gives alpha 1 and size 0.4.
            var targetA = fadeInAlpha ? fadePercent : 1.0f;
            UpdateTextAlpha(targetA);

            var targetSizeP = fadeInSize ? fadePercent : 1.0f;
            TextWidget.SizePercent = targetSizeP;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonVerticalTextEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            // This assumes target is the type named by OnGetJsonEventType. The as cast yields null
            // for any other type.
            var jsonEvent = target as JsonVerticalTextEvent;
            jsonEvent.SortingOrder = SortingOrder;
            jsonEvent.OffsetX = OffsetX;
            jsonEvent.FadeInMode = FadeInMode;
            jsonEvent.FadeOutMode = FadeOutMode;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            // Same assumption as on the write side: source must be a JsonVerticalTextEvent.
            var jsonEvent = source as JsonVerticalTextEvent;
            SortingOrder = jsonEvent.SortingOrder;
            OffsetX = jsonEvent.OffsetX;
            FadeInMode = jsonEvent.FadeInMode;
            FadeOutMode = jsonEvent.FadeOutMode;
        }
    }
}
