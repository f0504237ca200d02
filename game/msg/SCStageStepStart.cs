/*
 * Describes one step of an object as a protobuf message with four optional fields: objId, a begin
 * position, an end position and a float speed. objId and speed are nullable so that absence can be
 * recorded. Their accessors return 0 when a value is absent, and the Specified properties tell
 * protobuf-net to skip unset fields. UpdateSCStageStepStart overlays another message, copying only
 * what that message has set, and updates positions through this message's own DVector2 instances.
 */
using System;
using System.Xml.Serialization;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCStageStepStart")]
    public class SCStageStepStart : Utils.msg_base
    {
        public SCStageStepStart() {}
        
        private long? _objId = null;
        private DVector2 _posBegin = null;
        private DVector2 _posEnd = null;
        private float? _speed = null;
        
        /// <summary>
        /// Overlays target and clears nothing. Suppose this message holds speed 1.5 and target has
        /// speed set to 3 and posBegin null. The result has speed 3 and the old posBegin. Positions
        /// go through UpdateDVector2 on this message's own instance, which is created on first use.
        /// A null target throws.
        /// </summary>
        public void UpdateSCStageStepStart(SCStageStepStart target)
        {
            if (target.objIdSpecified)
            {
                this._objId = target._objId;
            }
            if (target.posBegin != null)
            {
                if (this._posBegin == null)
                    this._posBegin = new DVector2();
                this._posBegin.UpdateDVector2(target.posBegin);
            }
            if (target.posEnd != null)
            {
                if (this._posEnd == null)
                    this._posEnd = new DVector2();
                this._posEnd.UpdateDVector2(target.posEnd);
            }
            if (target.speedSpecified)
            {
                this._speed = target._speed;
            }
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long objId
        {
            get { return _objId ?? default(long); }
            set { _objId = value; }
        }
        public long getObjId()
        {
            return _objId ?? default(long);
        }
        public void setObjId(long value)
        {
            _objId = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool objIdSpecified
        {
            get { return _objId != null; }
            set
            {
                // Acts only on a real transition. Setting true on a null id stores 0, setting
                // false clears the id, and any other call leaves it unchanged.
                if (value == (_objId == null))
                    _objId = value ? this.objId : (long?)null;
            }
        }
        /// <summary>
        /// These methods let protobuf-net write field 1 only while an id is present.
        /// </summary>
        private bool ShouldSerializeobjId() { return objIdSpecified; }
        private void ResetobjId() { objIdSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"posBegin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DVector2 posBegin
        {
            get { return _posBegin; }
            set { _posBegin = value; }
        }
        public DVector2 getPosBegin()
        {
            return _posBegin;
        }
        public void setPosBegin(DVector2 value)
        {
            _posBegin = value;
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DVector2 posEnd
        {
            get { return _posEnd; }
            set { _posEnd = value; }
        }
        public DVector2 getPosEnd()
        {
            return _posEnd;
        }
        public void setPosEnd(DVector2 value)
        {
            _posEnd = value;
        }
        /// <summary>
        /// FixedSize writes the float as a 4-byte fixed field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float speed
        {
            // An absent speed reads as 0f, so a stored 0 looks the same here and only
            // speedSpecified tells the two apart.
            get { return _speed ?? default(float); }
            set { _speed = value; }
        }
        public float getSpeed()
        {
            return _speed ?? default(float);
        }
        public void setSpeed(float value)
        {
            _speed = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool speedSpecified
        {
            get { return _speed != null; }
            set
            {
                // Setting true on an absent speed stores 0f, and setting false clears it. Setting
                // the current state does nothing.
                if (value == (_speed == null))
                    _speed = value ? this.speed : (float?)null;
            }
        }
        /// <summary>
        /// These methods keep field 4 off the wire while speed is unset.
        /// </summary>
        private bool ShouldSerializespeed() { return speedSpecified; }
        private void Resetspeed() { speedSpecified = false; }

        /// <summary>
        /// Supplies the MsgDef id for this message type.
        /// </summary>
        public override int _msgid() {	 
	        return MsgDef.SCStageStepStart;
        }

    }
}
