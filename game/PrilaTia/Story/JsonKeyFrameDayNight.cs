/*
 * The serialized day/night keyframe, which stores five colors as strings through StoryUtility.
 * Each public string is paired with a private Color property that converts on every read and
 * write. The constructor that takes an FKeyFrameDayNight runs base(keyFrame) and then fills the
 * strings through those setters. Value rebuilds an FDayAndNightParam from the strings, and
 * GetValue returns it as object. GetFKeyFrameType names FKeyFrameDayNight as the runtime
 * counterpart.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonKeyFrameDayNight : JsonKeyFrame
    {
        public JsonKeyFrameDayNight()
        {
            // Every color string starts as white instead of null, so Value can convert all five on
            // a new instance.
            Diffuse = Specular = SunColor = SkyColor = FogColor = StoryUtility.ColorToString(UnityEngine.Color.white);
        }

        public JsonKeyFrameDayNight(FKeyFrameDayNight keyFrame) : base(keyFrame)
        {
            // Each assignment goes through a private setter, which stores the color as its string
            // form.
            C_Diffuse = keyFrame.Value.Diffuse;
            C_Specular = keyFrame.Value.Specular;
            C_SkyColor = keyFrame.Value.SkyColor;
            C_SunColor = keyFrame.Value.SunColor;
            C_FogColor = keyFrame.Value.FogColor;
        }

        public string Diffuse { get; set; }

        /// <summary>
        /// This is private, so only this class converts between the string and the Color.
        /// </summary>
        private UnityEngine.Color C_Diffuse
        {
            get { return StoryUtility.StringToColor(Diffuse); }
            set { Diffuse = StoryUtility.ColorToString(value); }
        }

        public string Specular { get; set; }

        private UnityEngine.Color C_Specular
        {
            get { return StoryUtility.StringToColor(Specular); }
            set { Specular = StoryUtility.ColorToString(value); }
        }

        public string SkyColor { get; set; }

        private UnityEngine.Color C_SkyColor
        {
            get { return StoryUtility.StringToColor(SkyColor); }
            set { SkyColor = StoryUtility.ColorToString(value); }
        }

        public string SunColor { get; set; }

        private UnityEngine.Color C_SunColor
        {
            get { return StoryUtility.StringToColor(SunColor); }
            set { SunColor = StoryUtility.ColorToString(value); }
        }

        public string FogColor { get; set; }

        private UnityEngine.Color C_FogColor
        {
            get { return StoryUtility.StringToColor(FogColor); }
            set { FogColor = StoryUtility.ColorToString(value); }
        }

        public FDayAndNightParam Value
        {
            get
            {
                // A new param object is built on every read. Changing the returned value therefore
                // never changes the stored strings.
                return new FDayAndNightParam
                {
                    Diffuse = C_Diffuse,
                    Specular = C_Specular,
                    SkyColor = C_SkyColor,
                    SunColor = C_SunColor,
                    FogColor = C_FogColor
                };
            }
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameDayNight);
        }

        /// <summary>
        /// Returns a freshly built Value as object, for callers that work with the JsonKeyFrame
        /// base.
        /// </summary>
        public override object GetValue()
        {
            return Value;
        }
    }
}
