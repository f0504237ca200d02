/*
 * Turns any tap on the "ClickListener" canvas into the Clicked event. Initialization starts the
 * widget disabled, adds a raycaster to the root canvas and stretches an invisible image over the
 * whole canvas. That image is a raycast target, and its click, hooked through
 * EventTriggerListener, raises Clicked with this widget as the sender.
 */
using System;
using MUEngine;
using UnityEngine;
using UnityEngine.UI;
using CALTATRA;

namespace PrilaTia.Story
{

    /// <summary>
    /// Full-screen widget that listens for clicks
    /// </summary>
    public class ClickListenerWidget : StoryUIWidget
    {
        private Image clickImage;

        public event EventHandler Clicked;
        // Properties

        protected override string CanvasName
        {
            get { return "ClickListener"; }
        }

        #region Overrided methods from Parent

        protected override void OnSetDefaultValue()
        {
            base.OnSetDefaultValue();

            // Set after the base defaults so that it replaces whatever sorting order they assign.
            SortingOrder = 50;
        }

        protected override void OnInitialize()
        {
            Enable = false;

            var raycaster = RootCanvasObj.AddComponent<GraphicRaycaster>();
            raycaster.ignoreReversedGraphics = true;
            raycaster.blockingObjects = GraphicRaycaster.BlockingObjects.None;

            // listen for touch
            var clickObj = new GameObject("ClickImage");
            clickObj.transform.SetParent(RootCanvasObj.transform);
            clickImage = clickObj.AddComponent<Image>();
            // Alpha 0 keeps the image invisible, while raycastTarget still lets it receive
            // touches.
            clickImage.color = new Color(1, 1, 1, 0);
            clickImage.raycastTarget = true;

            var clickRectTransform = clickObj.GetComponent<RectTransform>();
            // Anchors from (0,0) to (1,1) stretch the rect over the whole canvas.
            clickRectTransform.anchorMin = new Vector2(0, 0);
            clickRectTransform.anchorMax = new Vector2(1, 1);
            clickRectTransform.pivot = new Vector2(0.5f, 0.5f);
            clickRectTransform.position = new Vector3(0.0f, 0.0f, 0.0f);
            clickRectTransform.localPosition = new Vector3(0.0f, 0.0f);

            var trigger = EventTriggerListener.Get(clickObj);
            trigger.onClick += (obj) =>
            {
                // With no subscribers, the click is ignored.
                if (Clicked != null)
                {
                    Clicked(this, new EventArgs());
                }
            };
        }

        #endregion
    }

}
