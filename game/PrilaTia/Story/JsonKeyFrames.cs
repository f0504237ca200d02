/*
 * Keyframe value types used by the story events, each converting both ways between a serializable
 * form and a runtime keyframe. A constructor that takes the runtime keyframe copies its frame,
 * easing and value into plain fields. The Value property rebuilds the runtime value from those
 * fields, GetValue returns it boxed as object, and GetFKeyFrameType names the runtime keyframe
 * class to create. Colors and rotations, whose types are not stored directly, are kept as strings
 * or Euler angles and converted on each read.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Holds the frame number and easing common to every keyframe. Subclasses add the value and
    /// implement the two abstract conversion members.
    /// </summary>
    public abstract class JsonKeyFrame : JsonObject
    {
        public abstract Type GetFKeyFrameType();

        public abstract object GetValue();

        public int Frame { get; set; }

        public FEasingType EasingType { get; set; }

        /// <summary>
        /// A new keyframe sits at frame 0 with Linear easing unless the data sets other values.
        /// </summary>
        public JsonKeyFrame()
        {
            Frame = 0;
            EasingType = FEasingType.Linear;
        }

        /// <summary>
        /// Copies only the shared frame and easing. Each subclass constructor copies its own value
        /// after this runs.
        /// </summary>
        public JsonKeyFrame(FKeyFrameBase keyFrame)
        {
            Frame = keyFrame.Frame;
            EasingType = keyFrame.EasingType;
        }
    }

    /// <summary>
    /// Each subclass pairs its value type with a runtime keyframe class, such as float with
    /// FKeyFrameFloat or Vector2 with FKeyFrameVector2. A caller uses that type together with
    /// GetValue to build the runtime keyframe.
    /// </summary>
    public class JsonKeyFrameFloat : JsonKeyFrame
    {
        public float Value { get; set; }

        public JsonKeyFrameFloat() { }

        /// <summary>
        /// The base constructor copies frame and easing first, then this body copies the float
        /// value.
        /// </summary>
        public JsonKeyFrameFloat(FKeyFrame<float> keyFrame) : base(keyFrame)
        {
            Value = keyFrame.Value;
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameFloat);
        }

        /// <summary>
        /// Boxes the float, so callers receive object and must cast back to float.
        /// </summary>
        public override object GetValue()
        {
            return Value;
        }
    }

    public class JsonKeyFrameV2 : JsonKeyFrame
    {
        public Vector2 Value { get; set; }

        public JsonKeyFrameV2() { }

        public JsonKeyFrameV2(FKeyFrame<Vector2> keyFrame) : base(keyFrame)
        {
            Value = keyFrame.Value;
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameVector2);
        }

        public override object GetValue()
        {
            return Value;
        }
    }

    public class JsonKeyFrameV3 : JsonKeyFrame
    {
        public Vector3 Value { get; set; }

        public JsonKeyFrameV3() { }

        public JsonKeyFrameV3(FKeyFrame<Vector3> keyFrame) : base(keyFrame)
        {
            Value = keyFrame.Value;
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameVector3);
        }

        public override object GetValue()
        {
            return Value;
        }
    }

    /// <summary>
    /// Stores the four components as separate float properties and rebuilds the vector on read. For
    /// a runtime value (1, 2, 3, 4), the constructor sets X=1, Y=2, Z=3 and W=4, and Value returns
    /// new Vector4(1, 2, 3, 4).
    /// </summary>
    public class JsonKeyFrameV4 : JsonKeyFrame
    {
        public float X { get; set; }

        public float Y { get; set; }

        public float Z { get; set; }

        public float W { get; set; }

        /// <summary>
        /// Computed and read-only, so changing X, Y, Z or W is the only way to change it.
        /// </summary>
        public Vector4 Value
        {
            get
            {
                return new Vector4(X, Y, Z, W);
            }
        }

        public JsonKeyFrameV4() { }

        public JsonKeyFrameV4(FKeyFrame<Vector4> keyFrame) : base(keyFrame)
        {
            X = keyFrame.Value.x;
            Y = keyFrame.Value.y;
            Z = keyFrame.Value.z;
            W = keyFrame.Value.w;
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameVector4);
        }

        public override object GetValue()
        {
            return Value;
        }
    }

    /// <summary>
    /// Keeps the color as the string produced by StoryUtility.ColorToString and parses it back in
    /// Value.
    /// </summary>
    public class JsonKeyFrameColor : JsonKeyFrame
    {
        /// <summary>
        /// Starts as the string for white, so a keyframe without a ColorStr yields white rather
        /// than a zeroed Color.
        /// </summary>
        private string mColorStr = StoryUtility.ColorToString(Color.white);

        public string ColorStr
        {
            get
            {
                return mColorStr;
            }
            set
            {
                mColorStr = value;
            }
        }

        /// <summary>
        /// Parses the stored string on every read; nothing is cached.
        /// </summary>
        public Color Value
        {
            get
            {
                return StoryUtility.StringToColor(mColorStr);
            }
        }

        public JsonKeyFrameColor() { }

        /// <summary>
        /// Stores the runtime color through ColorToString, the same conversion used for the white
        /// default.
        /// </summary>
        public JsonKeyFrameColor(FKeyFrame<Color> keyFrame) : base(keyFrame)
        {
            this.ColorStr = StoryUtility.ColorToString(keyFrame.Value);
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameColor);
        }

        public override object GetValue()
        {
            return Value;
        }
    }

    public class JsonKeyFrameTraceNode : JsonKeyFrame
    {
        // 轨迹点的3d坐标
        public Vector3 Position { get; set; }

        // 插值到轨迹点时 是否按照曲线插值
        public bool EnterAsCurve { get; set; }

        // 曲线插值到轨迹点时的3d控制点的偏移值
        public Vector3 EnterControl { get; set; }

        // 插值出轨迹点时 第二段插值是否按照曲线插值
        public bool LeaveAsCurve { get; set; }

        // 插值出轨迹点时的3d控制点的偏移值
        public Vector3 LeaveControl { get; set; }

        // 确定曲线控制点坐标时 是否按照前后两段直线自动计算
        public bool AutoAdjust { get; set; }

        /// <summary>
        /// Calls FTraceNode.Create with Position on every read, then copies the curve flags,
        /// control offsets and AutoAdjust onto the result.
        /// </summary>
        public FTraceNode Value
        {
            get
            {
                FTraceNode traceNode = FTraceNode.Create(Position);
                traceNode.EnterAsCurve = EnterAsCurve;
                traceNode.EnterControl = EnterControl;
                traceNode.LeaveAsCurve = LeaveAsCurve;
                traceNode.LeaveControl = LeaveControl;
                traceNode.AutoAdjust = AutoAdjust;
                return traceNode;
            }
        }

        public JsonKeyFrameTraceNode() { }

        /// <summary>
        /// Reverse of Value: copies position, curve flags, control offsets and AutoAdjust out of
        /// the runtime node.
        /// </summary>
        public JsonKeyFrameTraceNode(FKeyFrame<FTraceNode> keyFrame) : base(keyFrame)
        {
            Position = keyFrame.Value.Position;
            EnterAsCurve = keyFrame.Value.EnterAsCurve;
            EnterControl = keyFrame.Value.EnterControl;
            LeaveAsCurve = keyFrame.Value.LeaveAsCurve;
            LeaveControl = keyFrame.Value.LeaveControl;
            AutoAdjust = keyFrame.Value.AutoAdjust;
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameTraceNode);
        }

        public override object GetValue()
        {
            return Value;
        }
    }

    /// <summary>
    /// Has the same curve fields as JsonKeyFrameTraceNode plus a Rotation, and converts through
    /// FCameraNode.Create(Position, Rotation).
    /// </summary>
    public class JsonKeyFrameCameraNode : JsonKeyFrame
    {
        public Vector3 Position { get; set; }

        public Vector3 Rotation { get; set; }

        public bool EnterAsCurve { get; set; }

        public Vector3 EnterControl { get; set; }

        public bool LeaveAsCurve { get; set; }

        public Vector3 LeaveControl { get; set; }

        public bool AutoAdjust { get; set; }

        public FCameraNode Value
        {
            get
            {
                FCameraNode cameraNode = FCameraNode.Create(Position, Rotation);
                cameraNode.EnterAsCurve = EnterAsCurve;
                cameraNode.EnterControl = EnterControl;
                cameraNode.LeaveAsCurve = LeaveAsCurve;
                cameraNode.LeaveControl = LeaveControl;
                cameraNode.AutoAdjust = AutoAdjust;
                return cameraNode;
            }
        }

        public JsonKeyFrameCameraNode() { }

        /// <summary>
        /// Copies position, rotation and every curve field, so a runtime node converted here and
        /// read back through Value matches field for field.
        /// </summary>
        public JsonKeyFrameCameraNode(FKeyFrame<FCameraNode> keyFrame) : base(keyFrame)
        {
            Position = keyFrame.Value.Position;
            Rotation = keyFrame.Value.Rotation;
            EnterAsCurve = keyFrame.Value.EnterAsCurve;
            EnterControl = keyFrame.Value.EnterControl;
            LeaveAsCurve = keyFrame.Value.LeaveAsCurve;
            LeaveControl = keyFrame.Value.LeaveControl;
            AutoAdjust = keyFrame.Value.AutoAdjust;
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameCameraNode);
        }

        public override object GetValue()
        {
            return Value;
        }
    }

    public class JsonKeyFrameAroundState : JsonKeyFrame
    {
        public float Angle { get; set; }

        public float Distance { get; set; }

        public float YOffset { get; set; }

        /// <summary>
        /// Returns a new FAroundState built from the three stored floats.
        /// </summary>
        public FAroundState Value
        {
            get
            {
                return new FAroundState()
                {
                    Angle = Angle,
                    Distance = Distance,
                    YOffset = YOffset,
                };
            }
        }

        /// <summary>
        /// Distance starts at 1 while Angle and YOffset stay 0, so an omitted Distance reads as 1
        /// rather than 0.
        /// </summary>
        public JsonKeyFrameAroundState()
        {
            Distance = 1f;
        }

        /// <summary>
        /// Takes the concrete FKeyFrameAroundState rather than a generic FKeyFrame&lt;T&gt;, and
        /// copies its three value fields.
        /// </summary>
        public JsonKeyFrameAroundState(FKeyFrameAroundState keyFrame) : base(keyFrame)
        {
            Angle = keyFrame.Value.Angle;
            Distance = keyFrame.Value.Distance;
            YOffset = keyFrame.Value.YOffset;
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameAroundState);
        }

        public override object GetValue()
        {
            return Value;
        }
    }

    /// <summary>
    /// Serializes the light color as a string and the rotation as Euler angles. Both are converted
    /// in Value and in the constructor that takes a runtime keyframe.
    /// </summary>
    public class JsonKeyFrameSunLight : JsonKeyFrame
    {
        public string LightColor { get; set; }

        /// <summary>
        /// Private bridge between Color and the LightColor string. Both constructors set the color
        /// through it.
        /// </summary>
        private Color C_LightColor
        {
            get
            {
                return StoryUtility.StringToColor(LightColor);
            }
            set
            {
                LightColor = StoryUtility.ColorToString(value);
            }
        }

        public Vector3 Rotation { get; set; }

        public float Intensity { get; set; }

        /// <summary>
        /// Rebuilds the rotation from the stored Euler angles with Quaternion.Euler and parses the
        /// color string.
        /// </summary>
        public FSunLightParam Value
        {
            get
            {
                return new FSunLightParam()
                {
                    LightColor = C_LightColor,
                    Intensity = Intensity,
                    Rotation = Quaternion.Euler(Rotation),
                };
            }
        }

        /// <summary>
        /// Stores the white color string, so a new keyframe does not leave LightColor null.
        /// </summary>
        public JsonKeyFrameSunLight()
        {
            C_LightColor = Color.white;
        }

        public JsonKeyFrameSunLight(FKeyFrameSunLight keyFrame) : base(keyFrame)
        {
            C_LightColor = keyFrame.Value.LightColor;
            // eulerAngles returns angles in the 0 to 360 range, so a runtime rotation of Euler (0,
            // -90, 0) is stored as (0, 270, 0). Quaternion.Euler in Value gives back the same
            // orientation.
            Rotation = keyFrame.Value.Rotation.eulerAngles;
            Intensity = keyFrame.Value.Intensity;
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameSunLight);
        }

        public override object GetValue()
        {
            return Value;
        }
    }

    public class JsonKeyFrameShakeCamera : JsonKeyFrame
    {
        public float HorizonSwingRange { get; set; }

        public float VerticalSwingRange { get; set; }

        public float RotationSwingRange { get; set; }

        public float PositionMoveRange { get; set; }

        public float MotionBlurStrength { get; set; }

        public float ShakeFrequence { get; set; }

        public FShakeCameraParam Value
        {
            get
            {
                return new FShakeCameraParam()
                {
                    HorizonSwingRange = HorizonSwingRange,
                    VerticalSwingRange = VerticalSwingRange,
                    RotationSwingRange = RotationSwingRange,
                    PositionMoveRange = PositionMoveRange,
                    MotionBlurStrength = MotionBlurStrength,
                    ShakeFrequence = ShakeFrequence,
                };
            }
        }

        /// <summary>
        /// Horizontal and vertical swing start at 0.5 and rotation swing at 0.2. Position move,
        /// motion blur strength and frequency start at 0.
        /// </summary>
        public JsonKeyFrameShakeCamera()
        {
            HorizonSwingRange = VerticalSwingRange = 0.5f;
            RotationSwingRange = 0.2f;
        }

        /// <summary>
        /// Copies all six shake parameters, so Value rebuilds the same FShakeCameraParam.
        /// </summary>
        public JsonKeyFrameShakeCamera(FKeyFrameShakeCamera keyFrame) : base(keyFrame)
        {
            HorizonSwingRange = keyFrame.Value.HorizonSwingRange;
            VerticalSwingRange = keyFrame.Value.VerticalSwingRange;
            RotationSwingRange = keyFrame.Value.RotationSwingRange;
            PositionMoveRange = keyFrame.Value.PositionMoveRange;
            MotionBlurStrength = keyFrame.Value.MotionBlurStrength;
            ShakeFrequence = keyFrame.Value.ShakeFrequence;
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameShakeCamera);
        }

        public override object GetValue()
        {
            return Value;
        }
    }

    /// <summary>
    /// Holds an X and Y pair converted to FUIShakeParam.
    /// </summary>
    public class JsonKeyFrameUIShake : JsonKeyFrame
    {
        public float X { get; set; }

        public float Y { get; set; }

        public FUIShakeParam Value
        {
            get
            {
                return new FUIShakeParam()
                {
                    X = X,
                    Y = Y,
                };
            }
        }

        /// <summary>
        /// Sets both axes to 0 explicitly, which matches the float default.
        /// </summary>
        public JsonKeyFrameUIShake()
        {
            X = Y = 0f;
        }

        public JsonKeyFrameUIShake(FKeyFrameUIShake keyFrame) : base(keyFrame)
        {
            X = keyFrame.Value.X;
            Y = keyFrame.Value.Y;
        }

        public override Type GetFKeyFrameType()
        {
            return typeof(FKeyFrameUIShake);
        }

        public override object GetValue()
        {
            return Value;
        }
    }
}
