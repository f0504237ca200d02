/*
 * Defines a protobuf-net message with a required int resultCode and an optional long id. Its
 * Update method merges another instance into this one, and _msgid reports the matching msgid
 * entry.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCCharacterCancelDeleteResult")]
  public class SCCharacterCancelDeleteResult : Utils.msg_base
  {
        /// <summary>
        /// resultCode is required and always copied. id is copied only when the target set it, so
        /// an id already held survives a target without one.
        /// </summary>
        public void UpdateSCCharacterCancelDeleteResult(SCCharacterCancelDeleteResult target)
        {
            _resultCode = target.resultCode;
            if (target.idSpecified)
            {
                _id = target.id;
            }
        }

    private int _resultCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }

        public int getResultCode()
        {
            return _resultCode;
        }

        public void setResultCode(int value)
        {
            _resultCode = value;
        }

    /// <summary>
    /// Nullable so that an absent id stays distinct from 0; idSpecified exposes that state.
    /// </summary>
    private long? _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id ?? default(long); }
      set { _id = value; }
    }

        public long getId()
        {
            return _id ?? default(long);
        }

        public void setId(long value)
        {
            _id = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set
            {
                // Changes state only when asked for the opposite one: true on an unset field
                // stores 0, and false clears it to null.
                if (value == (_id == null))
                    _id = value ? this.id : (long?)null;
            }
        }

        private bool ShouldSerializeid() { return idSpecified; }

        private void Resetid() { idSpecified = false; }


        public override int _msgid()
        {
            return (int)msgid.SCCharacterCancelDeleteResult;
        }
    }
}
