/*
 * Holds a protobuf message of seven optional fields: two status longs, an id, a flags long and
 * three bool permissions. Each field sits in a nullable backing field, so "never set" stays
 * distinct from zero or false. Each field also has a property and get/set methods that read unset
 * as the default, a Specified flag, and ShouldSerialize/Reset hooks that protobuf-net finds by
 * name so only set fields are written. UpdateSCUnitobjStatusChange merges another instance into
 * this one, and _msgid ties the class to its message-definition id.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCUnitobjStatusChange")]
    public class SCUnitobjStatusChange : Utils.msg_base
    {
        /// <summary>
        /// Copies only the fields the target has set and leaves the rest of this instance as it
        /// was, so a partial update cannot clear a field. For example, if this holds canMove=true
        /// and the target holds only canFly=false, the result has canMove true and canFly false. A
        /// null target throws NullReferenceException on the first Specified check.
        /// </summary>
        public void UpdateSCUnitobjStatusChange(SCUnitobjStatusChange target)
        {
            if (target.skillStatusSpecified)
                _skillStatus = target.skillStatus;
            if (target.buffStatusSpecified)
                _buffStatus = target.buffStatus;
            if (target.idSpecified)
                _id = target.id;
            if (target.flagsSpecified)
                _flags = target.flags;
            if (target.canMoveSpecified) 
                _canMove = target.canMove;
            if (target.canCastSkillSpecified) 
                _canCastSkill = target.canCastSkill;
            if (target.canFlySpecified) 
                _canFly = target.canFly;
        }

        /// <summary>
        /// Null means the field was never received or set; every accessor below depends on that
        /// distinction.
        /// </summary>
        private long? _skillStatus;
        /// <summary>
        /// Field number 1 is the wire key and must match the peer's definition. TwosComplement
        /// writes the long as a plain varint rather than zigzag, so negative values take the full
        /// ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long skillStatus
        {
            // An unset field reads as 0, so only skillStatusSpecified can tell "absent" from
            // "zero".
            get { return _skillStatus ?? default(long); }
            set { _skillStatus = value; }
        }
        public long getSkillStatus()
        {
            return _skillStatus ?? default(long);
        }
        public void setSkillStatus(long value)
        {
            _skillStatus = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skillStatusSpecified
        {
            get { return _skillStatus != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // unset field stores the getter's default, making it present with value 0. Setting
            // false clears it. Setting true on a field that is already set keeps its value.
            set { if (value == (_skillStatus == null)) _skillStatus = value ? skillStatus : (long?)null; }
        }
        /// <summary>
        /// protobuf-net and similar serializers find these private members by their
        /// ShouldSerialize/Reset name prefix, so the names must follow the property name exactly.
        /// </summary>
        private bool ShouldSerializeskillStatus() { return skillStatusSpecified; }
        private void ResetskillStatus() { skillStatusSpecified = false; }

        /// <summary>
        /// Same nullable pattern as skillStatus, on wire field 2.
        /// </summary>
        private long? _buffStatus;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buffStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long buffStatus
        {
            get { return _buffStatus ?? default(long); }
            set { _buffStatus = value; }
        }
        public long getBuffStatus()
        {
            return _buffStatus ?? default(long);
        }
        public void setBuffStatus(long value)
        {
            _buffStatus = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool buffStatusSpecified
        {
            get { return _buffStatus != null; }
            set { if (value == (_buffStatus == null)) _buffStatus = value ? buffStatus : (long?)null; }
        }
        private bool ShouldSerializebuffStatus() { return buffStatusSpecified; }
        private void ResetbuffStatus() { buffStatusSpecified = false; }

        /// <summary>
        /// Wire field 3. An unset id reads as 0 through id and getId, so a real id of 0 can be told
        /// apart only through idSpecified.
        /// </summary>
        private long? _id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_id == null)) _id = value ? id : (long?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        /// <summary>
        /// Wire field 4, with the same TwosComplement varint encoding as the other long fields.
        /// </summary>
        private long? _flags;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long flags
        {
            get { return _flags ?? default(long); }
            set { _flags = value; }
        }
        public long getFlags()
        {
            return _flags ?? default(long);
        }
        public void setFlags(long value)
        {
            _flags = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool flagsSpecified
        {
            get { return _flags != null; }
            set { if (value == (_flags == null)) _flags = value ? flags : (long?)null; }
        }
        private bool ShouldSerializeflags() { return flagsSpecified; }
        private void Resetflags() { flagsSpecified = false; }

        private bool? _canMove;
        /// <summary>
        /// Bools use DataFormat.Default and are encoded as a varint 0 or 1. When unset, canMove
        /// reads as false, the same as an explicit false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"canMove", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool canMove
        {
            get { return _canMove ?? default(bool); }
            set { _canMove = value; }
        }
        public bool getCanMove()
        {
            return _canMove ?? default(bool);
        }
        public void setCanMove(bool value)
        {
            _canMove = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool canMoveSpecified
        {
            get { return _canMove != null; }
            set { if (value == (_canMove == null)) _canMove = value ? canMove : (bool?)null; }
        }
        private bool ShouldSerializecanMove() { return canMoveSpecified; }
        private void ResetcanMove() { canMoveSpecified = false; }

        private bool? _canCastSkill;
        /// <summary>
        /// Wire field 6. An unset value reads as false, so a merge or reader needs
        /// canCastSkillSpecified to know whether false was actually sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"canCastSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool canCastSkill
        {
            get { return _canCastSkill ?? default(bool); }
            set { _canCastSkill = value; }
        }
        public bool getCanCastSkill()
        {
            return _canCastSkill ?? default(bool);
        }
        public void setCanCastSkill(bool value)
        {
            _canCastSkill = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool canCastSkillSpecified
        {
            get { return _canCastSkill != null; }
            set { if (value == (_canCastSkill == null)) _canCastSkill = value ? canCastSkill : (bool?)null; }
        }
        private bool ShouldSerializecanCastSkill() { return canCastSkillSpecified; }
        private void ResetcanCastSkill() { canCastSkillSpecified = false; }

        private bool? _canFly;
        /// <summary>
        /// Wire field 7, the last of the optional fields, handled exactly like canMove.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"canFly", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool canFly
        {
            get { return _canFly ?? default(bool); }
            set { _canFly = value; }
        }
        public bool getCanFly()
        {
            return _canFly ?? default(bool);
        }
        public void setCanFly(bool value)
        {
            _canFly = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool canFlySpecified
        {
            get { return _canFly != null; }
            set { if (value == (_canFly == null)) _canFly = value ? canFly : (bool?)null; }
        }
        private bool ShouldSerializecanFly() { return canFlySpecified; }
        private void ResetcanFly() { canFlySpecified = false; }

        /// <summary>
        /// Overrides the msg_base hook so that instances of this type report
        /// MsgDef.SCUnitobjStatusChange as their message id.
        /// </summary>
        public override int _msgid() { return MsgDef.SCUnitobjStatusChange; }
    }
}
