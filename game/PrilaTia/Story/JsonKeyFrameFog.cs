/*
 * The serialized fog keyframe. The color is kept as a string and converted through StoryUtility by
 * a private Color property. Six fog floats are stored as they are. The copy constructor fills
 * everything from an FKeyFrameFog after base(keyFrame). Value rebuilds an FFogParam on every read,
 * and GetValue returns it as object.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonKeyFrameFog : JsonKeyFrame
    {
        public JsonKeyFrameFog()
        {
            // Only the color needs an explicit default; the six floats start at zero.
            FogColor = StoryUtility.ColorToString(UnityEngine.Color.white);
        }

        public JsonKeyFrameFog(FKeyFrameFog keyFrame) : base(keyFrame)
        {
            // Assigns through the private setter, so the color is stored in FogColor as a string.
            C_FogColor = keyFrame.Value.FogColor;
            FogIntensity = keyFrame.Value.FogIntensity;
            FogStart = keyFrame.Value.FogStart;
            FogEnd = keyFrame.Value.FogEnd;
            FogYStart = keyFrame.Value.FogYStart;
            FogFadeStart = keyFrame.Value.FogFadeStart;
            FogFadeEnd = keyFrame.Value.FogFadeEnd;
        }

        public string FogColor { get; set; }

        private UnityEngine.Color C_FogColor
        {
            get { return StoryUtility.StringToColor(FogColor); }
            set { FogColor = StoryUtility.ColorToString(value); }
        }

        public float FogIntensity { get; set; }
        public float FogStart { get; set; }
        public float FogEnd { get; set; }
        public float FogYStart { get; set; }
        public float FogFadeStart { get; set; }
        public float FogFadeEnd { get; set; }

        public FFogParam Value
        {
            get
            {
                // Each read converts the string back to a Color, so the param always reflects the
                // current FogColor text.
                return new FFogParam
                {
                    FogColor = C_FogColor,
                    FogIntensity = FogIntensity,
                    FogStart = FogStart,
                    FogEnd = FogEnd,
                    FogYStart = FogYStart,
                    FogFadeStart = FogFadeStart,
                    FogFadeEnd = FogFadeEnd
                };
            }
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameFog);
        }

        public override object GetValue()
        {
            return Value;
        }
    }
}
