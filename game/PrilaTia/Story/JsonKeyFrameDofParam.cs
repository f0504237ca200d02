/*
 * The serialized depth-of-field keyframe, holding four floats. The copy constructor reads them
 * from an FKeyFrame<DofParam>. Value rebuilds a DofParam on each read, and GetFKeyFrameType names
 * FKeyFrameDoFParam for restoring.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonKeyFrameDofParam : JsonKeyFrame
    {
        public JsonKeyFrameDofParam()
        {
        }

        public JsonKeyFrameDofParam(FKeyFrame<DofParam> keyFrame)
        {
            // Unlike the fog and day/night keyframes, this constructor does not call
            // base(keyFrame). It copies Frame itself, and all four values come from
            // keyFrame.Value.
            Frame = keyFrame.Frame;
            FocalDistance = keyFrame.Value.FocalDistance;
            FocalSize = keyFrame.Value.FocalSize;
            Aperture = keyFrame.Value.Aperture;
            MaxBlurSize = keyFrame.Value.MaxBlurSize;
        }

        public float FocalDistance { get; set; }
        public float FocalSize { get; set; }
        public float Aperture { get; set; }
        public float MaxBlurSize { get; set; }

        /// <summary>
        ///     变换中间值
        /// </summary>
        public DofParam Value
        {
            get
            {
                return new DofParam
                {
                    FocalDistance = FocalDistance,
                    FocalSize = FocalSize,
                    Aperture = Aperture,
                    MaxBlurSize = MaxBlurSize
                };
            }
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameDoFParam);
        }

        public override object GetValue()
        {
            return Value;
        }
    }
}
