/*
 * Reports the end of a step for one object as a protobuf message with two optional fields: objId
 * and an end position. The id is a nullable long whose accessors read 0 when it is absent.
 * objIdSpecified and the ShouldSerialize hook decide whether field 1 is written.
 * UpdateSCStageStepStop merges in whichever of the two fields another message has set.
 */
using System;
using System.Xml.Serialization;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCStageStepStop")]
    public class SCStageStepStop : Utils.msg_base
    {
        public SCStageStepStop() {}
        
        private long? _objId = null;
        private DVector2 _posEnd = null;
        
        /// <summary>
        /// Merges target without clearing anything. An unset id or a null posEnd in target keeps
        /// the current value. The end position is updated inside this message's own DVector2, which
        /// is allocated when missing. A null target throws.
        /// </summary>
        public void UpdateSCStageStepStop(SCStageStepStop target)
        {
            if (target.objIdSpecified)
            {
                this._objId = target._objId;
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
                // Changes state only on a transition: true on an absent id stores 0, and false
                // clears a present id.
                if (value == (_objId == null))
                    _objId = value ? this.objId : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls these methods by name, so field 1 is written only while an id is
        /// present.
        /// </summary>
        private bool ShouldSerializeobjId() { return objIdSpecified; }
        private void ResetobjId() { objIdSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
	        return MsgDef.SCStageStepStop;
        }

    }
}
