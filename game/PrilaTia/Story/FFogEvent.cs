/*
 * FFogParam takes a snapshot of the scene fog from the light effect's DayNightManager and from the
 * terrain environment manager. It can blend two snapshots field by field and write one back to the
 * scene. FFogEvent keeps these snapshots as key frames. RecordKeyFrame captures the current fog,
 * OnGetValueAt blends the two key frames around a frame by their eased percent, and
 * OnUpdateUsingValue applies the result. The fog before the event is held in a FogRecord across
 * save and restore. ForceEnable and the key frames are saved to and loaded from JsonFogEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// The scene fog: colour, intensity, start and end distances, the fade distances of the light
    /// effect's fog, and the height (y) where the terrain's fog starts.
    /// </summary>
    [Serializable]
    public struct FFogParam
    {
        public Color FogColor;
        public float FogIntensity;
        public float FogStart;
        public float FogEnd;
        public float FogYStart;
        public float FogFadeStart;
        public float FogFadeEnd;

        /// <summary>
        /// The fog the scene has now; all zero but a white colour when it has no light effect.
        /// </summary>
        public static FFogParam Create()
        {
            // Starts from a zeroed struct with a white colour, so each field keeps that default
            // when its source is missing from the scene.
            FFogParam param = new FFogParam();
            param.FogColor = Color.white;
            LightFaceEffect lightEffect = MUInstance.LightEffect;
            if (lightEffect != null)
            {
                DayAndNightManager fog = lightEffect.DayNightManager;
                param.FogColor = fog.FogColor;
                param.FogIntensity = fog.FogIntensity;
                param.FogStart = fog.FogStart;
                param.FogEnd = fog.FogEnd;
                param.FogFadeStart = fog.FogFadeStart;
                param.FogFadeEnd = fog.FogFadeEnd;
            }
            // The terrain height is read whether or not there is a light effect; with neither
            // present the result is white fog and all zeros.
            TerrainEnvironmentManager terrainEnv = UnityEngine.Object.FindObjectOfType<TerrainEnvironmentManager>();
            if (terrainEnv != null)
            {
                param.FogYStart = terrainEnv.terrainFogHeightStart;
            }
            return param;
        }

        /// <summary>
        /// Blends every field with the same t, and Mathf.Lerp and Color.Lerp clamp t to 0..1. At t
        /// 0.25, a FogStart going from 10 to 30 gives 15.
        /// </summary>
        public static FFogParam Lerp(FFogParam a, FFogParam b, float t)
        {
            FFogParam param = new FFogParam();
            param.FogColor = Color.Lerp(a.FogColor, b.FogColor, t);
            param.FogIntensity = Mathf.Lerp(a.FogIntensity, b.FogIntensity, t);
            param.FogStart = Mathf.Lerp(a.FogStart, b.FogStart, t);
            param.FogEnd = Mathf.Lerp(a.FogEnd, b.FogEnd, t);
            param.FogYStart = Mathf.Lerp(a.FogYStart, b.FogYStart, t);
            param.FogFadeStart = Mathf.Lerp(a.FogFadeStart, b.FogFadeStart, t);
            param.FogFadeEnd = Mathf.Lerp(a.FogFadeEnd, b.FogFadeEnd, t);
            return param;
        }

        /// <summary>
        /// Gives the scene this fog; without a light effect only the terrain's fog height changes.
        /// </summary>
        public void Apply()
        {
            LightFaceEffect lightEffect = MUInstance.LightEffect;
            if (lightEffect != null)
            {
                DayAndNightManager fog = lightEffect.DayNightManager;
                fog.FogColor = FogColor;
                fog.FogIntensity = FogIntensity;
                fog.FogStart = FogStart;
                fog.FogEnd = FogEnd;
                fog.FogFadeStart = FogFadeStart;
                fog.FogFadeEnd = FogFadeEnd;
            }
            // Searches the scene for a TerrainEnvironmentManager on each call, so applying the fog
            // every frame repeats that search.
            TerrainEnvironmentManager terrainEnv = UnityEngine.Object.FindObjectOfType<TerrainEnvironmentManager>();
            if (terrainEnv != null)
            {
                terrainEnv.terrainFogHeightStart = FogYStart;
            }
        }
    }

    /// <summary>
    /// Blends the scene fog between key frames. The fog before the event comes back when it is
    /// stopped; after the story the effect manager restores it.
    /// </summary>
    [FEvent(typeof(StoryEffect), typeof(FKeyFrameTrack), "环境/雾效变化 (关键帧)", 26)]
    public class FFogEvent : FSimpleKeyFrameEvent<FKeyFrameFog, FFogParam>, IHighQualityOnlyEvent
    {
        [SerializeField]
        private bool _forceEnable;

        /// <summary>
        /// Holds the fog captured by OnSaveInitState, which OnRestoreInitState writes back.
        /// </summary>
        private FogRecord initState = new FogRecord();

        public bool ForceEnable
        {
            get { return _forceEnable; }
            set { _forceEnable = value; }
        }

        protected override void OnSaveInitState()
        {
            initState.Save();
        }

        protected override void OnRestoreInitState()
        {
            initState.Resume();
        }

        /// <summary>
        /// Captures the scene's current fog as a new key frame through FFogParam.Create.
        /// </summary>
        public override void RecordKeyFrame()
        {
            RecordKeyFrame(FFogParam.Create());
        }

        protected override FFogParam OnGetValueAt(float frame, FKeyFrameFog leftKeyFrame, FKeyFrameFog rightKeyFrame)
        {
            // The eased percent between the two surrounding key frames drives one Lerp over all
            // fog fields.
            return FFogParam.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, GetEasingPercent(frame, leftKeyFrame, rightKeyFrame));
        }

        protected override void OnUpdateUsingValue(FFogParam value)
        {
            value.Apply();
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonFogEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonFogEvent json = target as JsonFogEvent;
            json.ForceEnable = ForceEnable;
            // Each key frame is appended to the JSON list as a JsonKeyFrameFog.
            for (int i = 0; i < KeyFrames.Count; i++)
            {
                json.KeyFrames.Add(new JsonKeyFrameFog(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonFogEvent json = source as JsonFogEvent;
            ForceEnable = json.ForceEnable;
            for (int i = 0; i < json.KeyFrames.Count; i++)
            {
                // After ForceEnable is restored, the key frames are rebuilt one by one, each with
                // its frame, value and easing type.
                OnAddKeyFrameAt(json.KeyFrames[i].Frame, json.KeyFrames[i].Value, json.KeyFrames[i].EasingType);
            }
        }
    }
}
