/*
 * Drives a dialog view on the Lua side through StoryCS2Lua. Preload fetches the model asset for
 * ModelSN, triggering shows the view with model, name and text, and finishing or stopping hides it
 * again. When there is no model or no asset name, preload reports completion at once; otherwise it
 * does so only after the resource manager's callback fires. The three settings round-trip through
 * JsonDialogEvent.
 */
using System;
using MUEngine;
using PelvaVio.Story;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryUI), "特殊UI/对话界面", 23)]
    public class FDialogEvent : FPreloadEvent
    {
        [SerializeField]
        private string _modelSn = string.Empty;
        [SerializeField]
        private string _displayName = string.Empty;
        [SerializeField]
        private string _dialogText = string.Empty;

        private string _previewText;

        public string ModelSN
        {
            get { return this._modelSn; }
            set { this._modelSn = value; }
        }

        public string DisplayName
        {
            get { return this._displayName; }
            set { this._displayName = value; }
        }

        public string DialogText
        {
            get { return this._dialogText; }
            set { this._dialogText = value; }
        }

        public override string Text
        {
            // Summary joins the three fields with bars; for example, model "12", name "Guard" and
            // text "Halt" give "12|Guard|Halt", and empty fields leave empty slots.
            get { return string.Format("{0}|{1}|{2}", this.ModelSN, this.DisplayName, this.DialogText); }
        }

        protected override void OnStartPreload(Action loadedCallback)
        {
            // With no model there is nothing to fetch, so loading is reported complete
            // immediately.
            if (string.IsNullOrEmpty(this.ModelSN))
            {
                if (loadedCallback != null)
                {
                    loadedCallback();
                }

                return;
            }

            var assetName = PelvaVio.Story.StoryCS2Lua.GetModelAssetName(this.ModelSN);
            // A model with no mapped asset name is treated the same way as no model.
            if (string.IsNullOrEmpty(assetName))
            {
                if (loadedCallback != null)
                {
                    loadedCallback();
                }

                return;
            }

            // The asset is released inside the load callback, so this event keeps no reference to
            // it; completion is signalled only after that release.
            MURoot.ResMgr.GetAsset(assetName, (name, obj)=>
            {
                MURoot.ResMgr.ReleaseAsset(name, obj);
                if (loadedCallback != null)
                {
                    loadedCallback();
                }
            });
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            PelvaVio.Story.StoryCS2Lua.ShowDialogView(this.ModelSN, this.DisplayName, this.DialogText);
        }

        protected override void OnFinish()
        {
            // Finishing hides the view without calling the base.
            PelvaVio.Story.StoryCS2Lua.HideDialogView();
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Stopping runs the base stop logic first and then hides the view, just as finishing
            // does.
            PelvaVio.Story.StoryCS2Lua.HideDialogView();
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof (JsonDialogEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            var item = target as JsonDialogEvent;
            item.ModelSN = this.ModelSN;
            item.DisplayName = this.DisplayName;
            item.DialogText = this.DialogText;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var item = source as JsonDialogEvent;
            this.ModelSN = item.ModelSN;
            this.DisplayName = item.DisplayName;
            this.DialogText = item.DialogText;
        }
    }
}
