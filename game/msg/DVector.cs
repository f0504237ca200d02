namespace msg
{
    /// <summary>
    /// A point or direction on the ground plane. Floats, written fixed-size like the other float
    /// fields of the messages (lengths in centimetres, see rockerRange).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DVector2")]
    public class DVector2 : global::Utils.msg_base
    {
        /// <summary>Both fields are required, so both are always copied.</summary>
        public void UpdateDVector2(DVector2 target)
        {
            _x = target.x;
            _y = target.y;
        }

        private float _x;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }
        private float _y;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y; }
            set { _y = value; }
        }
    }

    /// <summary>A point in the stage, as DVector2 with a third coordinate.</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DVector3")]
    public class DVector3 : global::Utils.msg_base
    {
        /// <summary>All three fields are required, so all are always copied.</summary>
        public void UpdateDVector3(DVector3 target)
        {
            _x = target.x;
            _y = target.y;
            _z = target.z;
        }

        private float _x;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }
        private float _y;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y; }
            set { _y = value; }
        }
        private float _z;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float z
        {
            get { return _z; }
            set { _z = value; }
        }
    }
}
