/*
 * Server-to-client reply with a required int result and an optional DItem.
 * UpdateSCRequestItemMetaResult always copies the result and merges the item through
 * DItem.UpdateDItem.
 */
using System;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;
using System.ComponentModel;

namespace msg { 
[Serializable, ProtoContract(Name=@"SCRequestItemMetaResult")]
public class SCRequestItemMetaResult : msg_base
{
	private int _result;
	private DItem _dItemInfo = null;
    public SCRequestItemMetaResult(){}

	/// <summary>
	/// The result is overwritten every time. The item is merged into our DItem, created empty if
	/// missing, only when the source has one. A null source item leaves any earlier item in place.
	/// </summary>
	public void UpdateSCRequestItemMetaResult(SCRequestItemMetaResult target)
	{
		this._result = target._result;
		if(target.dItemInfo != null)
		{
			if(this._dItemInfo == null)
			{
				this._dItemInfo = new DItem();
			}
			this._dItemInfo.UpdateDItem(target.dItemInfo);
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
		/// A null reference here means field 2 is omitted. A reader then sees dItemInfo as null and
		/// must check for it before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DItem dItemInfo
		{
			get { return _dItemInfo; }
			set { _dItemInfo = value; }
		}

        public DItem getDItemInfo()
        {
            return _dItemInfo;
        }

        public void setDItemInfo(DItem value)
        {
            _dItemInfo = value;
        }
	public override int _msgid(){ return MsgDef.SCRequestItemMetaResult;}
} }
