/*
 * Carries a list of long object ids as repeated protobuf field 1 and reports its type through
 * MsgDef.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CSPickUpDropObject")]
    public class CSPickUpDropObject : Utils.msg_base
    {
        public CSPickUpDropObject() {}
        
        private readonly List<long> _objId = new List<long>();
        /// <summary>
        /// Replaces this list with target's ids in the same order, but only when target has at
        /// least one id. For example, target [3, 8] over [1] gives [3, 8], while an empty target
        /// list keeps [1].
        /// </summary>
        public void UpdateCSPickUpDropObject(CSPickUpDropObject target)
        {
            if (target.objId.Count > 0)
            {
                this._objId.Clear();
                for (int i = 0; i < target.objId.Count; i++)
                {
                    this._objId.Add(target.objId[i]);
                }
            }
        }
        
        /// <summary>
        /// The list has no setter, so callers and the deserializer fill it in place.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> objId
        {
            get { return _objId; }
        }

        public override int _msgid() {	 
	        return MsgDef.CSPickUpDropObject;
        }

    }
}
