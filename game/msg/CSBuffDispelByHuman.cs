/*
 * Message carrying one optional int, sn, that remembers whether it was ever assigned. A nullable
 * backing field tells "unset" apart from zero, and snSpecified exposes that state.
 * UpdateCSBuffDispelByHuman merges a peer's assigned field into this instance, and _msgid returns
 * the MsgDef identifier for this message type.
 */
using System;
namespace msg
{
    /// <summary>
    /// human buff delete
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSBuffDispelByHuman")]
    public class CSBuffDispelByHuman : Utils.msg_base
    {
        public CSBuffDispelByHuman() {}
        
        public void UpdateCSBuffDispelByHuman(CSBuffDispelByHuman target)
        {
            // Only a set sn is copied, so an unset target leaves this instance's value alone; a
            // null target throws.
            if(target.snSpecified)
            {
                this._sn = target.sn;
            }
        }
        private int? _sn;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
        {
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
                // Acts only when the request changes state: true on an unset field stores 0, and
                // false on a set field clears it to null.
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
            return MsgDef.CSBuffDispelByHuman;
        }
    }
}
