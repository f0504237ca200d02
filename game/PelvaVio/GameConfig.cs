using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    /// <summary>
    /// The game's switches, from the "key=value" lines of its config text, and the fit of the UI
    /// to the screen.
    /// </summary>
    public static class GameConfig
    {
        /// <summary>Check the version and update the content at start.</summary>
        public static bool IsVersionUpdate { get; set; }
        /// <summary>On PC, log in by scanning a code.</summary>
        public static bool IsPCScanLogin { get; set; }

        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static void ParseConfig(string config)
        {
            if (string.IsNullOrEmpty(config))
                return;
            foreach (string raw in config.Split('\n'))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (eq <= 0 || line.StartsWith("#"))
                    continue;
                values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            string v;
            if (values.TryGetValue("IsPCScanLogin", out v))
                IsPCScanLogin = v == "1" || v.ToLowerInvariant() == "true";
            if (values.TryGetValue("IsVersionUpdate", out v))
                IsVersionUpdate = v == "1" || v.ToLowerInvariant() == "true";
        }

        /// <summary>
        /// Fits every screen-size canvas to the screen: a screen wider than the design keeps the
        /// design height, a narrower one keeps the design width.
        /// </summary>
        public static void UIAdapter()
        {
            if (Screen.height <= 0)
                return;
            float aspect = (float)Screen.width / Screen.height;
            foreach (CanvasScaler scaler in Object.FindObjectsOfType<CanvasScaler>())
            {
                if (scaler.uiScaleMode != CanvasScaler.ScaleMode.ScaleWithScreenSize || scaler.referenceResolution.y <= 0f)
                    continue;
                float design = scaler.referenceResolution.x / scaler.referenceResolution.y;
                scaler.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
                scaler.matchWidthOrHeight = aspect >= design ? 1f : 0f;
            }
        }
    }
}
