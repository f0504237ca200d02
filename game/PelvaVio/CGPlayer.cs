using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

namespace PelvaVio
{
    /// <summary>
    /// Plays a CG (a video in the data folder, "cg/" + name + ".mp4" when no extension is given)
    /// over the whole screen on the UI camera, with a skip button when asked for and a fade
    /// image of a chosen colour behind it. The callback gets 0 when the CG ended (or could not
    /// be found) and 1 when it was skipped.
    /// </summary>
    public class CGPlayer : MonoBehaviour
    {
        static CGPlayer instance;

        public static CGPlayer Instance
        {
            get
            {
                if (instance == null)
                {
                    var go = new GameObject("CGPlayer");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<CGPlayer>();
                    instance.Build();
                }
                return instance;
            }
        }

        Canvas canvas;
        Image fade;
        GameObject skip;
        VideoPlayer player;
        Action<int> onEnd;

        void Build()
        {
            canvas = gameObject.AddComponent<Canvas>();
            canvas.renderMode = RenderMode.ScreenSpaceOverlay;
            canvas.sortingOrder = 1000;
            fade = Full("Fade").AddComponent<Image>();
            fade.enabled = false;
            Full("Screen").AddComponent<RawImage>();
            skip = Full("Skip");
            skip.AddComponent<Image>();
            skip.AddComponent<Button>().onClick.AddListener(() => End(1));
            skip.SetActive(false);
            player = gameObject.AddComponent<VideoPlayer>();
            player.playOnAwake = false;
            player.source = VideoSource.Url;
            player.loopPointReached += vp => End(0);
            canvas.enabled = false;
        }

        GameObject Full(string name)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(transform, false);
            var rt = (RectTransform)go.transform;
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.one;
            rt.sizeDelta = Vector2.zero;
            return go;
        }

        /// <summary>The CG is drawn on the UI camera when there is one.</summary>
        public void SetUICamera(Camera cam)
        {
            canvas.renderMode = cam != null ? RenderMode.ScreenSpaceCamera : RenderMode.ScreenSpaceOverlay;
            canvas.worldCamera = cam;
        }

        public void SetFadeImageColor(bool show, float r, float g, float b)
        {
            fade.enabled = show;
            fade.color = new Color(r, g, b, 1f);
        }

        public void PlayCG(string cg, bool showSkip, Action<int> callback)
        {
            End(1);
            onEnd = callback;
            string path = Path.Combine(Application.streamingAssetsPath, "cg", Path.HasExtension(cg) ? cg : cg + ".mp4");
            if (!File.Exists(path))
            {
                Debug.LogWarning("CG not found: " + path);
                End(0);
                return;
            }
            canvas.enabled = true;
            skip.SetActive(showSkip);
            player.url = path;
            player.Play();
        }

        void End(int reason)
        {
            player.Stop();
            canvas.enabled = false;
            Action<int> cb = onEnd;
            onEnd = null;
            if (cb != null)
                cb(reason);
        }
    }
}
