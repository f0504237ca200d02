/*
 * Runs a click-through sequence of dialog lines on a prefab that the resource manager loads
 * asynchronously. When the prefab arrives, it is parented under the story UI root, unused parts
 * are hidden, and the name, text, portrait and click targets are wired up. The load then applies
 * any pending cache clear or else shows the current line. SetDialog copies a list of lines, and
 * each click while clickable advances to the next one. After the last line the UI hides,
 * HasFinished is set and DialogFinished is raised. While the skip-dialog button is shown, the
 * game's own skip-story button is hidden, and it is restored when this UI is disabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MUEngine;

namespace PrilaTia.Story
{
    public class StoryDialogUI : IStoryUIWidget
    {
        public const string ASSET_NAME = "UI-renwuduihua.prefab";

        /// <summary>
        /// Holds the requested visibility even before the prefab exists, so the loaded object
        /// starts in the requested state.
        /// </summary>
        private bool _enable = false;
        private bool _isClickable = true;
        /// <summary>
        /// Index into allDialogInfo; after the last line it becomes -1, and UpdateDialogUI then
        /// ignores calls until SetDialog resets it.
        /// </summary>
        private int dialogIndex = 0;
        private bool isLoadingAsset = false;
        /// <summary>
        /// Set when ClearCache is called before the portrait viewer exists; the load callback then
        /// clears the cache and hides the UI instead of showing a line.
        /// </summary>
        private bool needClearCache = false;

        private AudioSource voiceAudioSource;
        private GameObject uiGameObj = null;
        private GameObject clickableGameObj = null;
        private GameObject skipDlgGameObj = null;
        private Text nameUIText = null;
        private Text dialogUIText = null;
        private RawImage portraitUIImage = null;
        private GameObject nextIconObj = null;
        private PortraitViewer portraitViewer = null;
        private List<DialogInfo> allDialogInfo = new List<DialogInfo>();

        // 缓存隐藏跳过剧情按钮的数据
        private GameObject cachedSkipStoryBtnGameObj = null;
        private bool? cachedSkipStoryBtnVisible = null;

        public event EventHandler DialogFinished;

        public StoryDialogUI()
        {
        }

        public bool Enable
        {
            // Reports the loaded object's actual activeSelf, which is false before load, not the
            // requested _enable value.
            get { return uiGameObj == null ? false : uiGameObj.activeSelf; }
            set
            {
                _enable = value;
                if (uiGameObj != null)
                {
                    uiGameObj.SetActive(value);
                }

                // 当UI隐藏时，恢复之前隐藏的游戏UI按钮
                if (!value)
                {
                    // Any disable, including the automatic one after the last line, returns the
                    // skip-story button to its recorded state.
                    RestoreSkipStoryButtonVisibility();
                }
            }
        }

        public bool IsValid
        {
            get { return uiGameObj != null; }
        }

        public bool IsClickable
        {
            get { return _isClickable; }
            set
            {
                _isClickable = value;
                if (nextIconObj != null)
                {
                    nextIconObj.SetActive(value);
                }

                // Also toggles the skip-dialog button; making the UI clickable hides the game's
                // skip-story button.
                SetSkipDialogButtonActive(value);
            }
        }

        public bool HasFinished
        {
            get;
            private set;
        }

        #region Public Method
        public void Initialize()
        {
            // Guards only against a load already in progress; a call after the load has finished
            // starts another GetAsset.
            if (this.isLoadingAsset)
                return;

            this.isLoadingAsset = true;
            MURoot.ResMgr.GetAsset(ASSET_NAME, (name, obj) =>
            {
                this.isLoadingAsset = false;

                this.uiGameObj = obj as GameObject;
                this.uiGameObj.SetActive(this._enable);
                this.uiGameObj.transform.SetParent(StoryUIManager.UIRoot.transform);
                this.uiGameObj.GetComponent<Canvas>().worldCamera = StoryModule.ClientProxy.GetUICamera();

                StoryUIWidget.SetLayerToUI(this.uiGameObj);

                // 不需要使用闪光效果
                this.uiGameObj.transform.Find("renwu-right").gameObject.SetActive(false);

                // 不需要使用语音按钮
                this.uiGameObj.transform.Find("Button-yuyin").gameObject.SetActive(false);

                // 不需要使用左对话框
                this.uiGameObj.transform.Find("Left-box").gameObject.SetActive(false);

                // 不需要使用右模型
                this.uiGameObj.transform.Find("moxing-right").gameObject.SetActive(false);

                // 下一句图标
                this.nextIconObj = this.uiGameObj.transform.Find("Image-xiayiju").gameObject;
                this.nextIconObj.SetActive(this.IsClickable);

                // 全屏点击区域
                this.clickableGameObj = this.uiGameObj.transform.Find("Image-quanpingdianji").gameObject;
                CALTATRA.EventTriggerListener clickListener = CALTATRA.EventTriggerListener.Get(this.clickableGameObj);
                // Removing the handler before adding it keeps a single subscription if the same
                // object is wired up again.
                clickListener.onClick -= this.FullScreenClickedHandler;
                clickListener.onClick += this.FullScreenClickedHandler;

                // 跳过对话按钮
                this.skipDlgGameObj = this.uiGameObj.transform.Find("Button-tiaoguo").gameObject;
                this.skipDlgGameObj.transform.Find("Text-tiaoguodonghua").GetComponent<Text>().text = "點擊繼續";
                CALTATRA.EventTriggerListener skipBtnClickListener = CALTATRA.EventTriggerListener.Get(this.skipDlgGameObj);
                // The skip-dialog button advances the dialog exactly as the full-screen area does.
                skipBtnClickListener.onClick -= this.FullScreenClickedHandler;
                skipBtnClickListener.onClick += this.FullScreenClickedHandler;
                this.SetSkipDialogButtonActive(this.IsClickable);

                // 左边角色名字和对话
                var leftRoot = this.uiGameObj.transform.Find("renwu-left");
                this.nameUIText = leftRoot.Find("Text-name").GetComponent<Text>();
                this.dialogUIText = leftRoot.Find("Text-neirong").GetComponent<Text>();

                // 左边模型图片
                var modelTransform = this.uiGameObj.transform.Find("moxing-left").Find("Image-moxing-left");
                modelTransform.gameObject.SetActive(true);
                this.portraitUIImage = modelTransform.GetComponent<RawImage>();
                this.portraitViewer = new PortraitViewer(this.portraitUIImage);

                // A clear requested during loading takes priority over showing the current line
                // and leaves the UI hidden.
                if (this.needClearCache)
                {
                    this.portraitViewer.ClearCache();
                    this.Enable = false;
                    this.needClearCache = false;
                }
                else
                {
                    this.UpdateDialogUI();
                }
            });
        }

        public void SetDialog(List<DialogInfo> dialogSequence)
        {
            this.allDialogInfo.Clear();
            this.dialogIndex = 0;
            this.HasFinished = false;
            for (int i = 0; i < dialogSequence.Count; i++)
            {
                this.allDialogInfo.Add(dialogSequence[i]);
            }

            this.UpdateDialogUI();
        }

        public void ClearCache()
        {
            // Before load there is no viewer, so the clear is deferred to the load callback.
            if (this.portraitViewer == null)
            {
                this.needClearCache = true;
                return;
            }

            this.portraitViewer.ClearCache();
        }
        #endregion

        #region Event Method
        private void UpdateDialogUI()
        {
            // Returns without changes before load, after the sequence has ended (index -1), or
            // when the list is empty.
            if (!this.IsValid || this.dialogIndex < 0 || this.dialogIndex >= this.allDialogInfo.Count)
            {
                return;
            }

            var dlgInfo = this.allDialogInfo[this.dialogIndex];
            var protraitInfo = this.allDialogInfo[this.dialogIndex].Portrait;
            this.portraitViewer.UpdatePreview(dlgInfo.CharacterSN, protraitInfo, dlgInfo.ShowModel);

            // A non-empty OverrideName wins; otherwise the portrait's character name is shown.
            this.nameUIText.text = string.IsNullOrEmpty(dlgInfo.OverrideName) ? protraitInfo.CharacterName : dlgInfo.OverrideName;
            // ASCII and full-width vertical bars and the two-character text \n all become line
            // breaks; for example, "a|b" shows as two lines.
            this.dialogUIText.text = dlgInfo.DialogText.Replace("|", "\n").Replace("｜", "\n").Replace("\\n", "\n");
            this.PlayVoice(dlgInfo);
        }

        private void PlayVoice(DialogInfo dlgInfo)
        {
            string voiceAudioName = string.Empty;
            // CharacterSN 0 gets its audio name from GetHeroDialogVoice, with Voice as the key;
            // any other character uses Voice directly as the audio name.
            if (dlgInfo.CharacterSN == 0)
            {
                if (!string.IsNullOrEmpty(dlgInfo.Voice))
                {
                    voiceAudioName = PelvaVio.Story.StoryCS2Lua.GetHeroDialogVoice(dlgInfo.Voice);
                }
            }
            else
            {
                voiceAudioName = dlgInfo.Voice;
            }

            // A line without a voice returns here, leaving the previous line's voice playing.
            if (string.IsNullOrEmpty(voiceAudioName))
            {
                return;
            }

            // Stops and removes the previous voice before adding the new one, so this UI holds at
            // most one voice source.
            if (this.voiceAudioSource != null)
            {
                this.voiceAudioSource.Stop();
                MURoot.MUAudioMgr.RemoveSound(this.voiceAudioSource);
                this.voiceAudioSource = null;
            }

            this.voiceAudioSource = MURoot.MUAudioMgr.AddMainSound(voiceAudioName, false, true, MUEngine.AudioType.UI, false, false);
        }

        private void GoToNext()
        {
            this.dialogIndex++;
            // Past the last line, the UI hides, is marked finished and parks the index at -1
            // before notifying listeners, so a handler can start a new sequence with SetDialog.
            if (this.dialogIndex >= this.allDialogInfo.Count)
            {
                this.Enable = false;
                this.HasFinished = true;
                this.dialogIndex = -1;
                if (this.DialogFinished != null)
                {
                    this.DialogFinished(this, new EventArgs());
                }
            }
            else
            {
                this.UpdateDialogUI();
            }
        }

        private void FullScreenClickedHandler(GameObject gameObj)
        {
            if (this.IsClickable)
            {
                this.GoToNext();
            }
        }

        private void SetSkipDialogButtonActive(bool value)
        {
            // Before load there is no button; the load callback calls this again with the current
            // IsClickable value.
            if (this.skipDlgGameObj == null)
            {
                return;
            }

            this.skipDlgGameObj.SetActive(value);
            if (value)
            {
                // Only showing the skip-dialog button hides the skip-story button; hiding it does
                // not bring the other back, which only RestoreSkipStoryButtonVisibility does.
                this.SetSkipStoryButtonvisibility(false);
            }
        }

        private void SetSkipStoryButtonvisibility(bool isActive)
        {
            if (this.cachedSkipStoryBtnGameObj == null)
            {
                var uiRoot = PelvaVio.GameUIComponent.UIRoot;
                if (uiRoot == null)
                {
                    return;
                }

                Transform storyShipinTransform = null;
                // Takes the first child of the game UI root whose name starts with UI-MainShipin;
                // if there is none, nothing is hidden or recorded.
                for (int i = 0; i < uiRoot.childCount; i++)
                {
                    var child = uiRoot.GetChild(i);
                    if (child.name.StartsWith("UI-MainShipin"))
                    {
                        storyShipinTransform = child;
                        break;
                    }
                }

                if (storyShipinTransform == null)
                {
                    return;
                }

                this.cachedSkipStoryBtnGameObj = storyShipinTransform.Find("Button-tiaoguo").gameObject;
            }

            // Records the state before hiding so it can be restored later; a second call
            // keeps the state recorded first.
            if (!this.cachedSkipStoryBtnVisible.HasValue)
            {
                this.cachedSkipStoryBtnVisible = this.cachedSkipStoryBtnGameObj.activeSelf;
            }
            this.cachedSkipStoryBtnGameObj.SetActive(isActive);
        }

        // UI disappear时强制恢复UI
        private void RestoreSkipStoryButtonVisibility()
        {
            if (!this.cachedSkipStoryBtnVisible.HasValue || this.cachedSkipStoryBtnGameObj == null)
            {
                return;
            }

            this.cachedSkipStoryBtnGameObj.SetActive(this.cachedSkipStoryBtnVisible.Value);
            // Clearing both the object and the recorded state makes the next hide look the button
            // up again and record a fresh state.
            this.cachedSkipStoryBtnGameObj = null;
            this.cachedSkipStoryBtnVisible = null;
        }
        #endregion
    }
}
