/*
 * Wraps one required long objId as a protobuf message and reports its type through MsgDef.
 */
using System;
using System.Xml.Serialization;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CSOpenBoxObject")]
    public class CSOpenBoxObject : Utils.msg_base
    {
        public CSOpenBoxObject() {}
        
        private long _objId;
        /// <summary>
        /// Copies target's id every time, 0 included, because the field has no unset state. A null
        /// target throws.
        /// </summary>
        public void UpdateCSOpenBoxObject(CSOpenBoxObject target)
        {
            _objId = target.objId;
        }
        
        /// <summary>
        /// IsRequired means field 1 is written on every serialization, even when it holds 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long objId
        {
            get { return _objId; }
            set { _objId = value; }
        }
        public long getObjId()
        {
            return _objId;
        }
        public void setObjId(long value)
        {
            _objId = value;
        }

        public override int _msgid() {	 
	        return MsgDef.CSOpenBoxObject;
        }

    }
}
