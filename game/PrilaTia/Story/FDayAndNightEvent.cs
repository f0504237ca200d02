using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// The scene's day/night colours, as the weather sets them: the global diffuse, sun and
    /// specular colours of the scene shaders, the tint of the sky material and the fog colour.
    /// </summary>
    [Serializable]
    public struct FDayAndNightParam
    {
        public Color Diffuse;
        public Color Specular;
        public Color SkyColor;
        public Color SunColor;
        public Color FogColor;

        /// <summary>
        /// The values the scene has now.
        /// </summary>
        public static FDayAndNightParam Create()
        {
            FDayAndNightParam param = new FDayAndNightParam();
            param.Diffuse = Shader.GetGlobalColor("_DiffuseEnd");
            param.SunColor = Shader.GetGlobalColor("_SunEnd");
            param.Specular = Shader.GetGlobalColor("_SpecEnd");
            param.SkyColor = RenderSettings.skybox != null ? RenderSettings.skybox.GetColor("_Tint") : Color.white;
            LightFaceEffect lightEffect = MUInstance.LightEffect;
            param.FogColor = lightEffect != null ? lightEffect.DayNightManager.FogColor : RenderSettings.fogColor;
            return param;
        }

        public static FDayAndNightParam Lerp(FDayAndNightParam a, FDayAndNightParam b, float t)
        {
            FDayAndNightParam param = new FDayAndNightParam();
            param.Diffuse = Color.Lerp(a.Diffuse, b.Diffuse, t);
            param.Specular = Color.Lerp(a.Specular, b.Specular, t);
            param.SkyColor = Color.Lerp(a.SkyColor, b.SkyColor, t);
            param.SunColor = Color.Lerp(a.SunColor, b.SunColor, t);
            param.FogColor = Color.Lerp(a.FogColor, b.FogColor, t);
            return param;
        }

        /// <summary>
        /// Gives the scene these colours; the fog colour goes to the light effect's fog, or to the
        /// render settings when the scene has no light effect.
        /// </summary>
        public void Apply()
        {
            Shader.SetGlobalColor("_DiffuseEnd", Diffuse);
            Shader.SetGlobalColor("_SunEnd", SunColor);
            Shader.SetGlobalColor("_SpecEnd", Specular);
            if (RenderSettings.skybox != null)
            {
                RenderSettings.skybox.SetColor("_Tint", SkyColor);
            }
            LightFaceEffect lightEffect = MUInstance.LightEffect;
            if (lightEffect != null)
            {
                lightEffect.DayNightManager.FogColor = FogColor;
            }
            else
            {
                RenderSettings.fogColor = FogColor;
            }
        }
    }

    /// <summary>
    /// Blends the scene's day/night colours between key frames. The colours before the event come
    /// back when it is stopped; after the story the effect manager restores them.
    /// </summary>
    [FEvent(typeof(StoryEffect), typeof(FKeyFrameTrack), "环境/昼夜变化 (关键帧)", 25)]
    public class FDayAndNightEvent : FSimpleKeyFrameEvent<FKeyFrameDayNight, FDayAndNightParam>, IHighQualityOnlyEvent
    {
        [SerializeField]
        private bool _forceEnable;

        private DayAndNightRecord initState = new DayAndNightRecord();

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

        public override void RecordKeyFrame()
        {
            RecordKeyFrame(FDayAndNightParam.Create());
        }

        protected override FDayAndNightParam OnGetValueAt(float frame, FKeyFrameDayNight leftKeyFrame, FKeyFrameDayNight rightKeyFrame)
        {
            return FDayAndNightParam.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, GetEasingPercent(frame, leftKeyFrame, rightKeyFrame));
        }

        protected override void OnUpdateUsingValue(FDayAndNightParam value)
        {
            value.Apply();
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonDayAndNightEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonDayAndNightEvent json = target as JsonDayAndNightEvent;
            json.ForceEnable = ForceEnable;
            for (int i = 0; i < KeyFrames.Count; i++)
            {
                json.KeyFrames.Add(new JsonKeyFrameDayNight(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonDayAndNightEvent json = source as JsonDayAndNightEvent;
            ForceEnable = json.ForceEnable;
            for (int i = 0; i < json.KeyFrames.Count; i++)
            {
                OnAddKeyFrameAt(json.KeyFrames[i].Frame, json.KeyFrames[i].Value, json.KeyFrames[i].EasingType);
            }
        }
    }
}
