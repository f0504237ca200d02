/*
 * Describes a motion of one object as a protobuf message with four optional fields: objId, a begin
 * position, an end position and an int motionsn. The two scalars are held as nullables so that
 * presence is kept. Their accessors return 0 when a scalar is absent, and the Specified properties
 * drive protobuf-net's ShouldSerialize hooks so absent fields are left out. The positions are
 * DVector2 references, and null means absent. UpdateSCStageMotionStart overlays another message by
 * touching only the fields that message has set.
 */
using System;
using System.Xml.Serialization;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCStageMotionStart")]
    public class SCStageMotionStart : Utils.msg_base
    {
        public SCStageMotionStart() {}
        
        private long? _objId = null;
        private DVector2 _posBegin = null;
        private DVector2 _posEnd = null;
        private int? _motionsn = null;
        
        /// <summary>
        /// Overlays target field by field and clears nothing. For example, suppose this message
        /// holds objId 5 and motionsn 2, and target carries only motionsn 7 and a posEnd. The
        /// result is objId 5, motionsn 7, posBegin unchanged and posEnd updated. Positions are
        /// written into this message's own DVector2, which is created when missing, instead of
        /// sharing target's instance. A null target throws.
        /// </summary>
        public void UpdateSCStageMotionStart(SCStageMotionStart target)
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
            if (target.motionsnSpecified)
            {
                this._motionsn = target._motionsn;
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
                // Acts only on a real transition. Setting true on a null id stores 0, which is the
                // value objId reports for null, and setting false clears the id. Setting the
                // current state again is a no-op.
                if (value == (_objId == null))
                    _objId = value ? this.objId : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds these methods by name, so field 1 is written only while an id is
        /// present, and a reset removes it.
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
        /// TwosComplement writes plain varints, so a negative motionsn takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"motionsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int motionsn
        {
            get { return _motionsn ?? default(int); }
            set { _motionsn = value; }
        }
        public int getMotionsn()
        {
            return _motionsn ?? default(int);
        }
        public void setMotionsn(int value)
        {
            _motionsn = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool motionsnSpecified
        {
            get { return _motionsn != null; }
            set
            {
                // Follows the same transition rule as objIdSpecified: true on an absent motionsn
                // stores 0, and false clears it.
                if (value == (_motionsn == null))
                    _motionsn = value ? this.motionsn : (int?)null;
            }
        }
        /// <summary>
        /// These methods let protobuf-net leave field 4 out while motionsn is unset.
        /// </summary>
        private bool ShouldSerializemotionsn() { return motionsnSpecified; }
        private void Resetmotionsn() { motionsnSpecified = false; }

        /// <summary>
        /// Supplies the MsgDef id for this message type.
        /// </summary>
        public override int _msgid() {	 
	        return MsgDef.SCStageMotionStart;
        }

    }
}
