/*
 * Pairs a required int result with a repeated list of long object ids in a protobuf message that
 * reports its type through MsgDef. The update method always copies result. It copies the id list
 * only when the source list has entries.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCPickUpDropObjectResult")]
    public class SCPickUpDropObjectResult : Utils.msg_base
    {
        public SCPickUpDropObjectResult() {}
        
        private int _result;
        private readonly List<long> _objId = new List<long>();
        /// <summary>
        /// Copies result even when it is 0, since that field has no unset state. The ids are
        /// replaced in order only when target has some: target [4, 9] over [1] gives [4, 9], while
        /// an empty target list leaves [1] in place. A null target throws.
        /// </summary>
        public void UpdateSCPickUpDropObjectResult(SCPickUpDropObjectResult target)
        {
            _result = target.result;
            if (target.objId.Count > 0)
            {
                this._objId.Clear();
                for (int i = 0; i < target.objId.Count; i++)
                {
                    this._objId.Add(target.objId[i]);
                }
            }
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        public int getResult()
        {
            return _result;
        }
        public void setResult(int value)
        {
            _result = value;
        }
        
        /// <summary>
        /// This list is get-only, so callers edit it in place. An empty list puts nothing for field
        /// 2 on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> objId
        {
            get { return _objId; }
        }

        public override int _msgid() {	 
	        return MsgDef.SCPickUpDropObjectResult;
        }

    }
}
