/*
 * Shows full-screen text from a prefab loaded when the event triggers. Each update fades the image
 * and the text from GetFadePercent, and finish or stop releases and destroys the instance.
 * StartPreload loads and at once releases the same asset ahead of time, then reports through a
 * callback. uiGameObject, uiImage and uiText are filled only inside the asynchronous load
 * callback. Updates that run before the load completes change nothing, because SetAlpha skips null
 * graphics.
 */
using System;
using CALTATRA;
using MUEngine;
using UnityEngine;
using UnityEngine.UI;

namespace PrilaTia.Story
{
    /// <summary>
    /// Full-screen text (the UI-juqingjieshao view, as FFullScreenTextEvent) that fades in and
    /// out; with OnlyFadeInText or OnlyFadeOutText the background stays fully shown during that
    /// fade and only the text fades.
    /// </summary>
    [FEvent(typeof(StoryUI), "特殊UI/全屏文字 (高级)", 24)]
    public class FAdvancedFullScreenTextEvent : FFadeInOutEvent, IPreloadEvent
    {
        private const string ASSET_NAME = "UI-juqingjieshao.prefab";
        private const string IMAGE_NAME = "Image-Backimage";
        private const string TEXT_NAME = "Text";

        [SerializeField]
        private string _fullText = string.Empty;
        [SerializeField]
        private bool _onlyFadeInText;
        [SerializeField]
        private bool _onlyFadeOutText;

        private GameObject uiGameObject;
        private Image uiImage;
        private Text uiText;

        public string FullText { get { return _fullText; } set { _fullText = value; } }
        public bool OnlyFadeInText { get { return _onlyFadeInText; } set { _onlyFadeInText = value; } }
        public bool OnlyFadeOutText { get { return _onlyFadeOutText; } set { _onlyFadeOutText = value; } }

        public override string Text
        {
            get { return FullText; }
        }

        /// <summary>
        /// StartPreload sets this and OnStop clears it, while a normal finish leaves it set.
        /// </summary>
        public bool HasPreloadTriggered { get; set; }

        public float PreloadTimespan
        {
            get { return 0.5f; }
        }

        public void StartPreload(Action loadedCallback)
        {
            HasPreloadTriggered = true;
            // The loaded object is released straight away, and only the completion callback is
            // passed on.
            MURoot.ResMgr.GetAsset(ASSET_NAME, (name, obj) =>
            {
                MURoot.ResMgr.ReleaseAsset(name, obj);
                MUUtility.SafeInvoke(loadedCallback);
            });
        }

        protected override void SetDefaultValues()
        {
            FadeInTime = FadeOutTime = 0.5f;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            MURoot.ResMgr.GetAsset(ASSET_NAME, (name, obj) =>
            {
                uiGameObject = obj as GameObject;
                // If the result is not a GameObject, it is released and the UI fields stay null,
                // so later updates and DestroyUI do nothing.
                if (uiGameObject == null)
                {
                    MURoot.ResMgr.ReleaseAsset(name, obj);
                    return;
                }
                // The view's own alpha tweens would fight the fade, so they are switched off.
                Transform root = uiGameObject.transform.GetChild(0);
                // Find returns null for a missing child and .gameObject then throws, so the prefab
                // has to keep these names under its first child.
                GameObject image = root.Find(IMAGE_NAME).gameObject;
                GameObject text = root.Find(TEXT_NAME).gameObject;
                foreach (TweenAlpha tween in image.GetComponents<TweenAlpha>())
                {
                    tween.enabled = false;
                }
                foreach (TweenAlpha tween in text.GetComponents<TweenAlpha>())
                {
                    tween.enabled = false;
                }
                uiImage = image.GetComponent<Image>();
                uiText = text.GetComponent<Text>();
                uiText.text = FullText;
                uiGameObject.SetActive(true);
            });
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            float alpha = GetFadePercent(timeSinceTrigger);
            // With FadeInTime 0.5, FadeOutTime 0.5 and LengthTime 3, t=0.2 is fading in and t=2.7
            // is fading out (3 - 2.7 = 0.3 < 0.5), while t=1 is neither. When the fades overlap in
            // a short event, fading in wins because fadingOut requires !fadingIn.
            bool fadingIn = FadeInTime > 0f && timeSinceTrigger < FadeInTime;
            bool fadingOut = !fadingIn && FadeOutTime > 0f && LengthTime - timeSinceTrigger < FadeOutTime;
            // The background is held at full alpha only during the phase whose flag is set.
            // Between the fades, and in the other phase, both graphics take the same fade percent.
            bool keepImage = (fadingIn && OnlyFadeInText) || (fadingOut && OnlyFadeOutText);
            SetAlpha(uiImage, keepImage ? 1f : alpha);
            SetAlpha(uiText, alpha);
        }

        protected override void OnFinish()
        {
            DestroyUI();
        }

        protected override void OnStop()
        {
            DestroyUI();
            // Clearing the flag here, and not in OnFinish, means only a stop resets the preload
            // state.
            HasPreloadTriggered = false;
        }

        private void DestroyUI()
        {
            // The null check makes a repeated call a no-op, and the asset is released before the
            // instance is destroyed.
            if (uiGameObject != null)
            {
                MURoot.ResMgr.ReleaseAsset(ASSET_NAME, uiGameObject);
                GameObject.DestroyImmediate(uiGameObject);
                uiGameObject = null;
                uiImage = null;
                uiText = null;
            }
        }

        private static void SetAlpha(Graphic graphic, float alpha)
        {
            if (graphic == null)
            {
                return;
            }
            Color color = graphic.color;
            // Clamping keeps alpha within 0..1 even if the fade percent falls outside that range.
            color.a = Mathf.Clamp01(alpha);
            graphic.color = color;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonAdvancedFullScreenTextEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonAdvancedFullScreenTextEvent json = target as JsonAdvancedFullScreenTextEvent;
            json.FullText = FullText;
            // The fade times are written out explicitly; when they are absent from the event they
            // default to 0.5 each via SetDefaultValues.
            json.FadeInTime = FadeInTime;
            json.FadeOutTime = FadeOutTime;
            json.OnlyFadeInText = OnlyFadeInText;
            json.OnlyFadeOutText = OnlyFadeOutText;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonAdvancedFullScreenTextEvent json = source as JsonAdvancedFullScreenTextEvent;
            FullText = json.FullText;
            FadeInTime = json.FadeInTime;
            FadeOutTime = json.FadeOutTime;
            OnlyFadeInText = json.OnlyFadeInText;
            OnlyFadeOutText = json.OnlyFadeOutText;
        }
    }
}
