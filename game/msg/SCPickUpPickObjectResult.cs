/*
 * Pairs a required int result with a list of DProduce entries in a protobuf message that reports
 * its type through MsgDef. The update method always copies result and replaces the items only when
 * the source has any. The list is exposed without a setter.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCPickUpPickObjectResult")]
    public class SCPickUpPickObjectResult : Utils.msg_base
    {
        public SCPickUpPickObjectResult() {}
        
        private int _result;
        private readonly List<DProduce> _items = new List<DProduce>();
        /// <summary>
        /// Copies result unconditionally, 0 included. It replaces items only when target's list is
        /// non-empty, so an empty target keeps the current entries. Each element is added as it
        /// stands, with no per-element update call, unlike the DVector2 fields that other messages
        /// merge through UpdateDVector2.
        /// </summary>
        public void UpdateSCPickUpPickObjectResult(SCPickUpPickObjectResult target)
        {
            _result = target.result;
            if (target.items.Count > 0)
            {
                this._items.Clear();
                for (int i = 0; i < target.items.Count; i++)
                {
                    this._items.Add(target.items[i]);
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
        /// The list is get-only, so protobuf-net adds decoded entries to this existing list and
        /// callers modify it in place.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DProduce> items
        {
            get { return _items; }
        }

        public override int _msgid() {	 
	        return MsgDef.SCPickUpPickObjectResult;
        }

    }
}
