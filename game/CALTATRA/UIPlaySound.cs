using UnityEngine;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

namespace CALTATRA {
    /// <summary>
    /// Plays a sound when the object is clicked, pressed or released (per trigger) while the
    /// component is enabled. The clip is audioClip, or the asset audioName fetched through
    /// CALTATRATools.GetAssetAction on first use. It plays on an AudioSource of the UI camera.
    /// </summary>
    public class UIPlaySound : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler {

        public enum Trigger { OnClick, OnPress, OnRelease }

        public Trigger trigger = Trigger.OnClick;
        public AudioClip audioClip;
        public string audioName;
        public float volume = 1f;
        public float pitch = 1f;

        private bool mLoading;

        public void OnPointerClick(PointerEventData eventData) { if (trigger == Trigger.OnClick) Play(); }
        public void OnPointerDown(PointerEventData eventData) { if (trigger == Trigger.OnPress) Play(); }
        public void OnPointerUp(PointerEventData eventData) { if (trigger == Trigger.OnRelease) Play(); }

        void Play() {
            if (!enabled) return;
            if (audioClip != null) { PlayClip(audioClip); return; }
            if (mLoading || string.IsNullOrEmpty(audioName) || CALTATRATools.GetAssetAction == null) return;
            mLoading = true;
            CALTATRATools.GetAssetAction(audioName, (name, obj) => {
                mLoading = false;
                audioClip = obj as AudioClip;
                if (audioClip != null && this != null) PlayClip(audioClip);
            }, MUEngine.LoadPriority.High, MUEngine.ECacheType.Auto);
        }

        void PlayClip(AudioClip clip) {
            Camera cam = CALTATRATools.UICamera != null ? CALTATRATools.UICamera : Camera.main;
            GameObject host = cam != null ? cam.gameObject : gameObject;
            AudioSource source = host.GetComponent<AudioSource>();
            if (source == null) source = host.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;
            source.pitch = pitch;
            source.Play();
        }
    }
}
