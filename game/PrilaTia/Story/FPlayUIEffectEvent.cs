/*
 * Shows a named UI effect for the length of the event. On trigger it fetches a UIEffectWidget from
 * StoryUIManager, or reuses the one it already holds. It copies the serialized anchors, position,
 * scale and sorting layer onto the widget, attaches the asset and enables it. Finishing and
 * stopping both go through ReleaseWidget, which disposes the widget and clears the reference. The
 * two JSON methods copy the same six values to and from JsonPlayUIEffectEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Shows a UI effect view on a pooled effect widget, placed by its anchors and scaled, on the
    /// canvas order Layer, while the event runs.
    /// </summary>
    [FEvent(typeof(StoryUI), "特效/UI特效", 31)]
    public class FPlayUIEffectEvent : FEvent
    {
        [SerializeField]
        private string _assetName = string.Empty;
        [SerializeField]
        private int _layer;
        [SerializeField]
        private Vector2 _anchoredPosition;
        [SerializeField]
        private Vector2 _anchorMin = new Vector2(0.5f, 0.5f);
        [SerializeField]
        private Vector2 _anchorMax = new Vector2(0.5f, 0.5f);
        [SerializeField]
        private Vector2 _scale = Vector2.one;

        private UIEffectWidget widget;

        public string AssetName { get { return _assetName; } set { _assetName = value; } }
        public int Layer { get { return _layer; } set { _layer = value; } }
        public Vector2 AnchoredPosition { get { return _anchoredPosition; } set { _anchoredPosition = value; } }
        public Vector2 AnchorMin { get { return _anchorMin; } set { _anchorMin = value; } }
        public Vector2 AnchorMax { get { return _anchorMax; } set { _anchorMax = value; } }
        public Vector2 Scale { get { return _scale; } set { _scale = value; } }

        public override string Text
        {
            get { return AssetName; }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // A new widget is fetched only when none is held. Repeated triggers reuse the same
            // widget and overwrite its settings, while a trigger after ReleaseWidget fetches a
            // fresh one.
            if (widget == null)
            {
                widget = StoryUIManager.Instance.GetWidget<UIEffectWidget>();
            }
            widget.AnchorMin = AnchorMin;
            widget.AnchorMax = AnchorMax;
            widget.AnchoredPosition = AnchoredPosition;
            // The 2D scale gets a fixed z of 1. For example, a Scale of (2, 0.5) becomes (2, 0.5,
            // 1).
            widget.Scale = new Vector3(Scale.x, Scale.y, 1f);
            widget.SortingOrder = Layer;
            widget.AttachEffect(AssetName);
            widget.Enable = true;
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
            // The null check makes a second release do nothing, for example a stop after a finish,
            // or a finish with no trigger before it.
            if (widget != null)
            {
                widget.Dispose();
                widget = null;
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonPlayUIEffectEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            // The target must be a JsonPlayUIEffectEvent, the type that OnGetJsonEventType
            // reports. With any other type the as-cast gives null and the next line throws.
            JsonPlayUIEffectEvent json = target as JsonPlayUIEffectEvent;
            json.AssetName = AssetName;
            json.Layer = Layer;
            json.AnchoredPosition = AnchoredPosition;
            json.AnchorMin = AnchorMin;
            json.AnchorMax = AnchorMax;
            json.Scale = Scale;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            // As when saving, the source must be a JsonPlayUIEffectEvent, or the cast gives null.
            JsonPlayUIEffectEvent json = source as JsonPlayUIEffectEvent;
            AssetName = json.AssetName;
            Layer = json.Layer;
            AnchoredPosition = json.AnchoredPosition;
            AnchorMin = json.AnchorMin;
            AnchorMax = json.AnchorMax;
            Scale = json.Scale;
        }
    }
}
