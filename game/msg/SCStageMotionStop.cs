/*
 * Reports the end of a motion for one object as a protobuf message with three optional fields:
 * objId, motionsn and an end position. The field order differs from the motion-start message,
 * because motionsn is field 2 and posEnd is field 3. The nullable scalars keep presence, while
 * their accessors report 0 when a value is absent. The Specified properties let protobuf-net omit
 * unset fields. UpdateSCStageMotionStop merges in only the fields another message has set.
 */
using System;
using System.Xml.Serialization;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCStageMotionStop")]
    public class SCStageMotionStop : Utils.msg_base
    {
        public SCStageMotionStop() {}
        
        private long? _objId = null;
        private int? _motionsn = null;
        private DVector2 _posEnd = null;
        
        /// <summary>
        /// Merges target and never clears anything. A target with only objId 9 changes the id to 9
        /// and keeps the current motionsn and posEnd. The end position is written through this
        /// message's own DVector2, which is allocated when null, rather than by adopting target's
        /// reference. A null target throws.
        /// </summary>
        public void UpdateSCStageMotionStop(SCStageMotionStop target)
        {
            if (target.objIdSpecified)
            {
                this._objId = target._objId;
            }
            if (target.motionsnSpecified)
            {
                this._motionsn = target._motionsn;
            }
            if (target.posEnd != null)
            {
                if (this._posEnd == null)
                    this._posEnd = new DVector2();
                this._posEnd.UpdateDVector2(target.posEnd);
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
                // Changes state only on a transition. Setting true on an absent id stores 0, and
                // setting false drops the id.
                if (value == (_objId == null))
                    _objId = value ? this.objId : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls these methods by name, so field 1 is emitted only while an id is
        /// present.
        /// </summary>
        private bool ShouldSerializeobjId() { return objIdSpecified; }
        private void ResetobjId() { objIdSpecified = false; }

        /// <summary>
        /// motionsn is field 2 in this message, whereas the motion-start message numbers it 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"motionsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                // Uses the same rule as objIdSpecified. Setting true on a null motionsn stores 0,
                // setting false clears it, and repeating the current state does nothing.
                if (value == (_motionsn == null))
                    _motionsn = value ? this.motionsn : (int?)null;
            }
        }
        /// <summary>
        /// These methods keep field 2 off the wire until motionsn is set.
        /// </summary>
        private bool ShouldSerializemotionsn() { return motionsnSpecified; }
        private void Resetmotionsn() { motionsnSpecified = false; }
        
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
        /// Supplies the MsgDef id for this message type.
        /// </summary>
        public override int _msgid() {	 
	        return MsgDef.SCStageMotionStop;
        }

    }
}
