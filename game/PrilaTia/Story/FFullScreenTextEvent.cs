/*
 * Fade-in/fade-out timeline event that shows a full-screen backdrop image with text, built from a
 * UI prefab. Preload requests the prefab and releases it at once. OnTrigger requests it again and
 * builds the UI when the load callback runs. OnUpdateEvent computes an alpha from the elapsed time
 * and applies it to the image and text. OnFinish and OnStop release and destroy the instance, and
 * the JSON part copies the text and fade times both ways.
 */
using MUEngine;
using UnityEngine;
using System;
using CALTATRA;
using UnityEngine.UI;

namespace PrilaTia.Story
{
    /// <summary>
    /// [全屏文本|淡入淡出事件]，淡入淡出类型
    /// </summary>
    public partial class FFullScreenTextEvent : FFadeInOutEvent, IPreloadEvent
    {
        private const string ASSET_NAME = "UI-juqingjieshao.prefab";
        /// <summary>
        /// Child names looked up under the prefab's first child in InitializeUI.
        /// </summary>
        private const string IMAGE_NAME = "Image-Backimage";
        private const string TEXT_NAME = "Text";

        /// <summary>
        /// Set by the load callback in OnTrigger; it stays null until then and becomes null again
        /// after DestroyUI.
        /// </summary>
        private GameObject uiGameObject;
        /// <summary>
        /// These stay null until InitializeUI runs, and the alpha setters skip null targets, so
        /// updates before the load completes change nothing.
        /// </summary>
        private Image uiImage;
        private Text uiText;

        [SerializeField]
        private string _fullText = string.Empty;
        public string FullText
        {
            get { return _fullText; }
            set { _fullText = value; }
        }
        public override string Text
        {
            get { return FullText; }
        }
    }
    
    /************ 预加载 ************/
    public partial class FFullScreenTextEvent : FFadeInOutEvent, IPreloadEvent
    {
        /// <summary>
        /// Set when preload starts; OnStop clears it, but OnFinish does not.
        /// </summary>
        public bool HasPreloadTriggered { get; set; }
        public float PreloadTimespan
        {
            get { return 0.5f; }
        }

        public void StartPreload(Action loadedCallback)
        {
            HasPreloadTriggered = true;

            MURoot.ResMgr.GetAsset(ASSET_NAME, (name, obj) =>
            {
                // Released before the callback, so preloading keeps no instance.
                MURoot.ResMgr.ReleaseAsset(name, obj);
                MUUtility.SafeInvoke(loadedCallback);
            });
        }
    }

    /*********** 触发与结束 ***********/
    public partial class FFullScreenTextEvent : FFadeInOutEvent, IPreloadEvent
    {
        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            // Both fades default to 0.5 s, set after the base defaults so they override them.
            this.FadeInTime = 0.5f;
            this.FadeOutTime = 0.5f;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // Loading is asynchronous, so the UI appears only once this callback runs.
            MURoot.ResMgr.GetAsset(ASSET_NAME, (name, obj) =>
            {
                this.uiGameObject = obj as GameObject;
                if (this.uiGameObject == null)
                {
                    // A result that is not a GameObject goes back to the resource manager, and
                    // uiGameObject stays null so DestroyUI skips it.
                    MURoot.ResMgr.ReleaseAsset(name, obj);
                }
                else
                {
                    this.InitializeUI();
                }
            });
        }

        /// <summary>
        /// 到时间播放
        /// </summary>
        private void InitializeUI()
        {
            // Requires the prefab's first child to contain both named children, because Find on a
            // missing name yields null.
            GameObject root = this.uiGameObject.transform.GetChild(0).gameObject;
            GameObject image = root.transform.Find(FFullScreenTextEvent.IMAGE_NAME).gameObject;
            GameObject text = root.transform.Find(FFullScreenTextEvent.TEXT_NAME).gameObject;

            //1.UI资源加载之后，脚本上的“渐显/渐隐”组件所指的GameObject资源丢失
            //  组件将在OnEnable阶段出现问题
            //脚本上的UIPlayTween组件会影响本功能，暂时屏蔽
            TweenAlpha[] imagePlayTweenCompArr = image.GetComponents<TweenAlpha>();
            foreach (TweenAlpha tweenComp in imagePlayTweenCompArr)
            {
                tweenComp.enabled = false;
            }
            //文字的TweenAlpha，需要屏蔽
            TweenAlpha[] textPlayTweenCompArr = text.GetComponents<TweenAlpha>();
            foreach (TweenAlpha tweenComp in textPlayTweenCompArr)
            {
                tweenComp.enabled = false;
            }

            //3.锁定相关组件，做好渐显/渐隐操作
            this.uiImage = image.GetComponent<Image>();
            this.uiText = text.GetComponent<Text>();
            // The text is set before the object is activated, so it first appears with FullText.
            this.uiText.text = this.FullText;

            // Activated last, after the tweens are disabled and the components are captured.
            this.uiGameObject.SetActive(true);
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // Example with LengthTime 4 and both fades 0.5: t = 0.25 gives 0.5, t = 2 gives 1, and
            // t = 3.8 gives 0.2 / 0.5 = 0.4. If the two ranges overlap in a short event, the
            // fade-in branch wins.
            float alpha = 1.0f;
            if (timeSinceTrigger < FadeInTime)
            {
                alpha = timeSinceTrigger / this.FadeInTime;
            }
            //当前时间 - 事件的时长 < 淡出的时长 ==> 透过开始淡出 / 到结束剩余时长
            else if (this.LengthTime - timeSinceTrigger < this.FadeOutTime)
            {
                alpha = (this.LengthTime - timeSinceTrigger) / this.FadeOutTime;
            }
            SetImageAlpha(this.uiImage, alpha);
            SetTextAlpha(this.uiText, alpha);
        }

        protected override void OnFinish()
        {
            this.DestroyUI();
        }

        protected override void OnStop()
        {
            this.DestroyUI();
            this.HasPreloadTriggered = false;
        }

        private void DestroyUI()
        {
            if (this.uiGameObject != null)
            {
                // Released to the resource manager, then destroyed. Nulling the field makes a
                // later call, such as OnStop after OnFinish, do nothing.
                MURoot.ResMgr.ReleaseAsset(ASSET_NAME, this.uiGameObject);
                GameObject.DestroyImmediate(this.uiGameObject);
                this.uiGameObject = null;
            }
        }

        private void SetImageAlpha(Image image, float alpha)
        {
            if (image == null) { return; }
            Color clrValue = image.color;
            // Clamped to 0..1, so a negative value computed past the event's end becomes 0.
            clrValue.a = Mathf.Clamp(alpha, 0, 1.0f);
            image.color = clrValue;
        }

        private void SetTextAlpha(Text text, float alpha)
        {
            if (text == null) { return; }
            Color clrValue = text.color;
            clrValue.a = Mathf.Clamp(alpha, 0, 1.0f);
            text.color = clrValue;
        }
    }

    /************ Json系列化 ************/
    public partial class FFullScreenTextEvent : FFadeInOutEvent, IPreloadEvent
    {
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonFullScreenTextEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            // Writes the text and both fade times; the base call handles the shared fields.
            JsonFullScreenTextEvent jsonEvent = target as JsonFullScreenTextEvent;
            jsonEvent.FullText = this.FullText;
            jsonEvent.FadeInTime = this.FadeInTime;
            jsonEvent.FadeOutTime = this.FadeOutTime;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonFullScreenTextEvent jsonEvent = source as JsonFullScreenTextEvent;
            this.FullText = jsonEvent.FullText;
            this.FadeInTime = jsonEvent.FadeInTime;
            this.FadeOutTime = jsonEvent.FadeOutTime;
        }
    }
}
