/*
 * Message naming an object by a long objId together with an int sn. Both fields are optional and
 * stored as nullables, so the Specified properties can report whether each was assigned, and each
 * reads as 0 when unset. UpdateSCBuffDispel merges the assigned fields of another instance into
 * this one, and _msgid returns the MsgDef identifier for this message type.
 */
using System;
namespace msg
{
    /// <summary>
    /// buff delete
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCBuffDispel")]
    public class SCBuffDispel : Utils.msg_base
    {
        public SCBuffDispel() {}
        
        public void UpdateSCBuffDispel(SCBuffDispel target)
        {
            // Each field is copied independently, so a target with only sn set updates sn and
            // keeps the current objId.
            if(target.objIdSpecified)
            {
                this._objId = target.objId;
            }
            if(target.snSpecified)
            {
                this._sn = target.sn;
            }
        }
        private long? _objId;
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
            this._objId = value;
        }
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool objIdSpecified
        {
            get { return this._objId != null; }
            set
            {
                // For example, objIdSpecified = true on a fresh instance stores 0 and marks it
                // present; false on a set field drops the value back to null.
                if (value == (this._objId == null))
                {
                    this._objId = value
                        ? this.objId
                        : default(long?);
                }
            }
        }
        /// <summary>
        /// Serializers that use the ShouldSerialize convention skip objId when it is unset.
        /// </summary>
        private bool ShouldSerializeobjId() { return this.objIdSpecified; }
        private void ResetobjId() { this.objIdSpecified = false; }
        
        private int? _sn;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
        {
            // An unset sn reads as 0, indistinguishable from an explicit 0 without checking
            // snSpecified.
            get { return _sn ?? default(int); }
            set { _sn = value; }
        }
        public int getSn()
        {
            return _sn ?? default(int);
        }
        public void setSn(int value)
        {
            this._sn = value;
        }
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
        {
            get { return this._sn != null; }
            set
            {
                if (value == (this._sn == null))
                {
                    this._sn = value
                        ? this.sn
                        : default(int?);
                }
            }
        }
        private bool ShouldSerializesn() { return this.snSpecified; }
        private void Resetsn() { this.snSpecified = false; }
        public override int _msgid()
        {
            return MsgDef.SCBuffDispel;
        }
    }
}
