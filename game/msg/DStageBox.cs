/*
 * Holds a protobuf-net message with two optional integers, boxSn and state. Each is kept in a
 * nullable field so that an absent value differs from an explicit zero. The Specified flags and
 * the ShouldSerialize and Reset methods tell serializers which fields to write. UpdateDStageBox
 * merges in only the fields another instance has set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DStageBox")]
    public class DStageBox : Utils.msg_base
    {
        public DStageBox() { }

        /// <summary>
        /// Copies from target only the fields it has set, so unset ones leave this instance
        /// unchanged and a partial update never resets a value to zero. A null target throws
        /// NullReferenceException.
        /// </summary>
        public void UpdateDStageBox(DStageBox target)
        {
            if(target.boxSnSpecified)
            {
                this._boxSn = target.boxSn;
            }
            if(target.stateSpecified)
            {
                this._state = target.state;
            }
        }

        private int? _boxSn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"boxSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int boxSn
        {
            // Returns 0 when unset; check boxSnSpecified to tell that from an explicit 0.
            get { return _boxSn ?? default(int); }
            set { _boxSn = value; }
        }
        public int getBoxSn() { return _boxSn ?? default(int); }
        public void setBoxSn(int value) { _boxSn = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool boxSnSpecified
        {
            get { return _boxSn != null; }
            // Acts only when the flag actually changes. Turning it on from null stores the
            // getter's value, 0, and turning it off clears the field; setting true on an existing
            // 7 keeps 7.
            set { if(value == (_boxSn == null))_boxSn = value ? this.boxSn : (int?)null; }
        }
        private bool ShouldSerializeboxSn() { return boxSnSpecified; }
        private void ResetboxSn() { boxSnSpecified = false; }

        private int? _state;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state ?? default(int); }
            set { _state = value; }
        }
        public int getState() { return _state ?? default(int); }
        public void setState(int value) { _state = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stateSpecified
        {
            get { return _state != null; }
            set { if(value == (_state == null))_state = value ? this.state : (int?)null; }
        }
        private bool ShouldSerializestate() { return stateSpecified; }
        private void Resetstate() { stateSpecified = false; }
    }
}
