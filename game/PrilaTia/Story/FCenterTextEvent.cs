/*
 * Configures a centred text widget from a timeline event. On trigger it pushes vertical offset,
 * width, font size and sort order to the widget, and attaches a named effect asset when one is
 * set. The six settings are serialised for the editor and copied one-to-one into a
 * JsonCenterTextEvent and back, so a new setting needs adding to both copy methods and to the JSON
 * type.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryUI), "文字/居中文本", 12)]
    public class FCenterTextEvent : FBaseTextEvent<CenterTextWidget>
    {
        [SerializeField]
        private float _offsetY;
        [SerializeField]
        private float _textWidth = 840;
        [SerializeField]
        private int _fontSize = 40;
        [SerializeField]
        private string _effectAsset = string.Empty;
        [SerializeField]
        private bool _useCustomLayer;
        [SerializeField]
        private int _customLayerOrder;

        public float OffsetY
        {
            get { return this._offsetY; }
            set { this._offsetY = value; }
        }

        public float Width
        {
            get { return this._textWidth; }
            set { this._textWidth = value; }
        }

        public int FontSize
        {
            get { return this._fontSize; }
            set  { this._fontSize = value; }
        }

        public string EffectAsset
        {
            get { return this._effectAsset; }
            set { this._effectAsset = value; }
        }

        public bool UseCustomLayer
        {
            get { return this._useCustomLayer; }
            set { this._useCustomLayer = value; }
        }

        public int CustomLayerOrder
        {
            get { return this._customLayerOrder; }
            set { this._customLayerOrder = value; }
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            this.FontSize = 40;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            base.OnTrigger(timeSinceTrigger);
            this.TextWidget.OffsetY = this.OffsetY;
            this.TextWidget.Width = this.Width;
            this.TextWidget.FontSize = this.FontSize;
            ((StoryUIWidget)this.TextWidget).SortingOrder = this.UseCustomLayer ? this.CustomLayerOrder : 0;
            // A null or empty EffectAsset means no effect is attached; otherwise the effect is
            // attached on every trigger.
            if (!string.IsNullOrEmpty(this.EffectAsset))
            {
                this.TextWidget.AttachEffect(this.EffectAsset);
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof (JsonCenterTextEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            // Copies every serialised setting; the cast relies on target being the type returned
            // by OnGetJsonEventType.
            var item = target as JsonCenterTextEvent;
            item.OffsetY = this.OffsetY;
            item.Width = this.Width;
            item.FontSize = this.FontSize;
            item.EffectAsset = this.EffectAsset;
            item.UseCustomLayer = this.UseCustomLayer;
            item.CustomLayerOrder = this.CustomLayerOrder;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var item = source as JsonCenterTextEvent;
            this.OffsetY = item.OffsetY;
            this.Width = item.Width;
            this.FontSize = item.FontSize;
            this.EffectAsset = item.EffectAsset;
            this.UseCustomLayer = item.UseCustomLayer;
            this.CustomLayerOrder = item.CustomLayerOrder;
        }
    }
}
