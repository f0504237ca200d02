/*
 * Carries an object id and a DVector2 direction as a protobuf message in which both fields are
 * optional. The id is held as a nullable long so that an absent id can be told apart from one that
 * was set. Its accessors still report 0 when the id is absent, so objIdSpecified is the only
 * presence check. UpdateCSChangeDir merges another message into this one and copies only the
 * fields that message has set.
 */
using System;
using System.Xml.Serialization;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CSChangeDir")]
    public class CSChangeDir : Utils.msg_base
    {
        public CSChangeDir() {}
        
        private long? _objId = null;
        private DVector2 _dir = null;
        
        /// <summary>
        /// Merges target into this message and never clears a field, so an unset objId or a null
        /// dir in target leaves the current value alone. A null target throws. The direction is
        /// written into this message's own DVector2, which is created on first use, instead of
        /// taking target's reference.
        /// </summary>
        public void UpdateCSChangeDir(CSChangeDir target)
        {
            if (target.objIdSpecified)
            {
                this._objId = target._objId;
            }
            if (target.dir != null)
            {
                if (this._dir == null)
                    this._dir = new DVector2();
                this._dir.UpdateDVector2(target.dir);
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
                // Changes state only on a real transition. Setting true on an absent id stores 0,
                // which is what objId reports for null. Setting false on a present id clears it,
                // and setting the state it already has does nothing.
                if (value == (_objId == null))
                    _objId = value ? this.objId : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls these methods by name, so field 1 is written only while an id is set.
        /// </summary>
        private bool ShouldSerializeobjId() { return objIdSpecified; }
        private void ResetobjId() { objIdSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DVector2 dir
        {
            get { return _dir; }
            set { _dir = value; }
        }
        public DVector2 getDir()
        {
            return _dir;
        }
        public void setDir(DVector2 value)
        {
            _dir = value;
        }

        public override int _msgid() {	 
	        return MsgDef.CSChangeDir;
        }

    }
}
