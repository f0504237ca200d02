/*
 * Runs one story-timeline event that plays a list of dialog lines in the StoryDialogUI, and
 * defines DialogInfo, the line type it plays. Preload requests the dialog prefab and releases it
 * as soon as it arrives. OnTrigger subscribes DialogFinishedHandler and hands the lines to the UI.
 * OnUpdateEvent pauses the owning sequence just before the event would end while the dialog is
 * still running. The handler then jumps to the end frame or closes the UI, and resumes a sequence
 * that is not playing. OnFinish and OnStop disable the UI and unsubscribe, and the JSON part
 * copies the settings and line references both ways.
 */
using LuaInterface;
using MUEngine;
using PelvaVio;
using PelvaVio.Story;
using System.Collections.Generic;
using System;
using UnityEngine;
using CALTATRA;
using Template;

namespace PrilaTia.Story
{
    /// <summary>
    /// One dialog line: speaker SN, text, voice, a name override and a model flag. The speaker's
    /// portrait data is fetched lazily and cached until the SN changes.
    /// </summary>
    public class DialogInfo : JsonObject
    {
        #region 数据
        private int _characterSN;
        private PortraitInfo _portrait;
        #endregion

        public DialogInfo()
        {
            // Goes through the setter, but the field already holds 0, so the equality check skips
            // and the portrait cache stays null.
            this.CharacterSN = 0;
            string defaultStrValue = string.Empty;
            this.Voice = defaultStrValue;
            this.OverrideName = defaultStrValue;
            this.DialogText = defaultStrValue;

            this.ShowModel = true;
        }

        /// <summary>
        /// 角色SN
        /// </summary>
        public int CharacterSN
        {
            get
            {
                return this._characterSN;
            }
            set
            {
                //角色保持不变，缓存资源保持不变
                if (this._characterSN != value)
                {
                    this._characterSN = value;
                    // Clearing the cache makes the next Portrait read ask StoryCS2Lua again, this
                    // time for the new character.
                    this._portrait = null;
                }
            }
        }

        /// <summary>
        /// 对白文字
        /// </summary>
        public string DialogText
        {
            get;
            set;
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        public string Voice
        {
            get;
            set;
        }

        /// <summary>
        /// 自定义角色名称
        /// </summary>
        public string OverrideName
        {
            get;
            set;
        }

        /// <summary>
        /// 显示自定义角色名称
        /// </summary>
        public bool ShowModel
        {
            get;
            set;
        }

        public PortraitInfo Portrait
        {
            get
            {
                // Looked up on first access; if the lookup returns null, the next access asks
                // again.
                if (this._portrait == null)
                {
                    this._portrait = StoryCS2Lua.GetPortraitInfo(this.CharacterSN);
                }
                return this._portrait;
            }
        }
    }

    /// <summary>
    /// [对白] 事件
    /// </summary>
    [FEvent(typeof(StoryUI), "特殊UI/高级对话", FEVENT_BOX.UI)]
    public partial class FAdvancedDialogEvent : FPreloadEvent
    {
        #region
        /// <summary>
        /// Unity-serialized settings, all true by default; the public properties below simply wrap
        /// them.
        /// </summary>
        [SerializeField]
        private bool _clickable = true;
        [SerializeField]
        private bool _goToEndWhenFinished = true;
        [SerializeField]
        private bool _waitForDialogFinish = true;
        [SerializeField]
        private List<DialogInfo> _dialogSequence = new List<DialogInfo>();
        #endregion

        public bool IsClickable
        {
            get
            {
                return this._clickable;
            }
            set
            {
                this._clickable = value;
            }
        }
        public bool GoToEndWhenFinished
        {
            get
            {
                return this._goToEndWhenFinished;
            }
            set
            {
                this._goToEndWhenFinished = value;
            }
        }
        public bool WaitForDialogFinish
        {
            get
            {
                return this._waitForDialogFinish;
            }
            set
            {
                this._waitForDialogFinish = value;
            }
        }
        public List<DialogInfo> DialogSequence
        {
            get
            {
                return this._dialogSequence;
            }
            set
            {
                this._dialogSequence = value;
            }
        }
        public override string Text
        {
            get
            {
                // Editor label. For example, three lines whose first text is "Hi" give "3段对话：Hi",
                // and a null first text shows as empty.
                if (this.DialogSequence.Count == 0)
                {
                    return "无对话";
                }
                return string.Format("{0}段对话：{1}", this.DialogSequence.Count, this.DialogSequence[0].DialogText ?? string.Empty);
            }
        }
        private StoryDialogUI DialogUI
        {
            get
            {
                // Asks StoryUIManager every time instead of keeping a reference in this event.
                return StoryUIManager.Instance.GetSingleton<StoryDialogUI>(true);
            }
        }
    }

    /*********** 触发与结束 ***********/
    public partial class FAdvancedDialogEvent : FPreloadEvent
    {
        const string ASSET_NAME = "UI-renwuduihua.prefab";

        protected override void OnStartPreload(Action loadedCallback)
        {
            //DO NOTHING
            if (this.DialogSequence.Count == 0)
            {
                // With no lines there is nothing to load, so the callback fires at once.
                MUUtility.SafeInvoke(loadedCallback);
                return;
            }

            // The prefab is released right after the callback, so preloading only warms the
            // resource manager and the event holds no reference to the asset.
            MURoot.ResMgr.GetAsset(ASSET_NAME, (name, obj) =>
            {
                MUUtility.SafeInvoke(loadedCallback);
                MURoot.ResMgr.ReleaseAsset(name, obj);
            });
        }
        protected override void OnTrigger(float timeSinceTrigger)
        {
            // Does nothing when there are no lines, when the trigger time is already past the
            // event's length, or when the story is skipped or aborted.
            if (this.DialogSequence.Count == 0 || timeSinceTrigger > base.LengthTime 
                || base.OwnerStory.Config.IsSkipped || base.OwnerStory.Config.IsAborted)
            {
                return;
            } 

            // Removing before adding leaves exactly one subscription from this event, even if it
            // is triggered again without finishing.
            this.DialogUI.DialogFinished -= DialogFinishedHandler;
            this.DialogUI.DialogFinished += DialogFinishedHandler;

            // The UI is configured before Enable is switched on.
            this.DialogUI.IsClickable = this.IsClickable;
            this.DialogUI.SetDialog(this.DialogSequence);

            this.DialogUI.Enable = true;
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            if (this.DialogSequence.Count == 0 || base.OwnerStory.Config.IsSkipped || base.OwnerStory.Config.IsAborted)
            {
                return;
            }
            if (this.WaitForDialogFinish &&
                this.Sequence.IsPlaying &&
                !this.DialogUI.HasFinished)
            {
                //最后1帧时候停止
                float lastTime = this.LengthTime - timeSinceTrigger;
                // Example: LengthTime 5 and timeSinceTrigger 4.85 give lastTime 0.15, which is
                // inside (0, 0.2], so playback pauses and the event stays open until the dialog
                // finishes. At exactly 5, lastTime is 0 and no pause happens.
                if (lastTime <= 0.2f && lastTime > 0)
                {
                    this.Sequence.Pause();
                }
            }
        }

        protected override void OnFinish()
        {
            // An empty list never enabled the UI or subscribed, so there is nothing to undo.
            if (this.DialogSequence.Count == 0) { return; }

            this.DialogUI.Enable = false;
            this.DialogUI.DialogFinished -= DialogFinishedHandler;
        }

        protected override void OnStop()
        {
            // The base cleanup runs even when the list is empty.
            base.OnStop();
            if (this.DialogSequence.Count == 0) { return; }

            this.DialogUI.Enable = false;
            this.DialogUI.DialogFinished -= DialogFinishedHandler;
        }

        private void DialogFinishedHandler(object sender, EventArgs e)
        {
            //跳往结束的时间帧，触发事件的清理工作
            if (this.GoToEndWhenFinished)
            {
                // Only jumps forward; if the playhead is already at or past End, it is left where
                // it is.
                if (this.Sequence.CurrentFrame < this.End)
                {
                    this.Sequence.SetCurrentFrame(this.End);
                }
            }
            else //根据时间关闭组件
            {
                // Closes the UI and drops the subscription now; the event itself still ends at its
                // scheduled time.
                this.DialogUI.Enable = false;
                this.DialogUI.DialogFinished -= DialogFinishedHandler;
            }

            // If waiting is on and the sequence is not playing (as after the pause in
            // OnUpdateEvent), speed is reset to 1 before playback resumes.
            if (this.WaitForDialogFinish &&
                this.Sequence.IsPlaying == false)
            {
                this.Sequence.Speed = 1.0f;
                this.Sequence.Resume();
            }
        }
    }

    /************ Json系列化 ************/
    public partial class FAdvancedDialogEvent : FPreloadEvent
    {
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonAdvancedDialogEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            JsonAdvancedDialogEvent jsonEvent = target as JsonAdvancedDialogEvent;
            jsonEvent.IsClickable = this.IsClickable;
            jsonEvent.WaitForDialogFinish = this.WaitForDialogFinish;
            jsonEvent.GoToEndWhenFinished = this.GoToEndWhenFinished;

            // Clears and then refills, so the JSON list holds the same DialogInfo objects, not
            // copies.
            jsonEvent.DialogSequence.Clear();
            for (int i = 0; i < this.DialogSequence.Count; i++)
            {
                jsonEvent.DialogSequence.Add(this.DialogSequence[i]);
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonAdvancedDialogEvent jsonEvent = source as JsonAdvancedDialogEvent;
            this.IsClickable = jsonEvent.IsClickable;
            this.WaitForDialogFinish = jsonEvent.WaitForDialogFinish;
            this.GoToEndWhenFinished = jsonEvent.GoToEndWhenFinished;

            // Reading back also shares the JSON side's DialogInfo objects rather than cloning
            // them.
            this.DialogSequence.Clear();
            for (int i = 0; i < jsonEvent.DialogSequence.Count; i++)
            {
                this.DialogSequence.Add(jsonEvent.DialogSequence[i]);
            }
        }
    }
}
