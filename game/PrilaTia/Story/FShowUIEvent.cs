/*
 * Shows a named UI on the Lua side through StoryCS2Lua for the event's duration, passing a display
 * parameter string. GetUIName and GetDisplayParam are the virtual hooks that subclasses override.
 * Preload, trigger, finish, stop and the summary text all go through these hooks, while the JSON
 * copy uses the raw stored fields. An empty UI name makes every show and hide call a no-op.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryUI), "显示指定UI", 99)]
    public class FShowUIEvent : FPreloadEvent
    {
        [SerializeField]
        private string _uiName = string.Empty;
        [SerializeField]
        private string _displayParam = string.Empty;

        public string UIName
        {
            get { return this._uiName; }
            set { this._uiName = value; }
        }

        public string DisplayParam
        {
            get { return this._displayParam; }
            set { this._displayParam = value; }
        }

        public override string Text
        {
            // The summary is built from the hooks, so a subclass shows its fixed name and
            // formatted parameter rather than the stored fields.
            get { return string.Format("显示UI：[{0}], 参数：[{1}]", this.GetUIName(), this.GetDisplayParam()); }
        }

        protected override void OnStartPreload(Action loadedCallback)
        {
            var actualUIName = this.GetUIName();
            if (!string.IsNullOrEmpty(actualUIName))
            {
                // Preload opens the UI with its parameter and closes it again straight away,
                // without waiting on anything. Completion is then reported synchronously,
                // including when the name is empty.
                PelvaVio.Story.StoryCS2Lua.ShowUI(actualUIName, this.GetDisplayParam());
                PelvaVio.Story.StoryCS2Lua.HideUI(actualUIName);
            }

            if (loadedCallback != null)
            {
                loadedCallback();
            }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            var actualUIName = this.GetUIName();
            if (!string.IsNullOrEmpty(actualUIName))
            {
                PelvaVio.Story.StoryCS2Lua.ShowUI(actualUIName, this.GetDisplayParam());
            }
        }

        protected override void OnFinish()
        {
            var actualUIName = this.GetUIName();
            if (!string.IsNullOrEmpty(actualUIName))
            {
                PelvaVio.Story.StoryCS2Lua.HideUI(actualUIName);
            }
        }

        protected override void OnStop()
        {
            // Stopping runs the base stop logic first and then hides the UI, just as finishing
            // does.
            base.OnStop();
            var actualUIName = this.GetUIName();
            if (!string.IsNullOrEmpty(actualUIName))
            {
                PelvaVio.Story.StoryCS2Lua.HideUI(actualUIName);
            }
        }

        protected virtual string GetUIName()
        {
            return this.UIName;
        }

        protected virtual string GetDisplayParam()
        {
            return this.DisplayParam;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonShowUIEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            var item = target as JsonShowUIEvent;
            // Stores the raw fields rather than the hook results, so a subclass's fixed values are
            // not written to JSON.
            item.UIName = this.UIName;
            item.DisplayParam = this.DisplayParam;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var item = source as JsonShowUIEvent;
            this.UIName = item.UIName;
            this.DisplayParam = item.DisplayParam;
        }
    }
}
