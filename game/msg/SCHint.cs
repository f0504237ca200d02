/*
 * Server-to-client message with a required int strId and a repeated list of string parameters.
 * UpdateSCHint copies the id and replaces the parameters.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;

namespace msg { 
[Serializable, ProtoContract(Name=@"SCHint")]
public class SCHint : msg_base
{
	private int _strId;
	private readonly List<string> _param = new List<string>();
    public SCHint(){}

	/// <summary>
	/// strId is always overwritten, but an empty source param list leaves our old parameters in
	/// place.
	/// </summary>
	public void UpdateSCHint(SCHint target)
	{
		this._strId = target._strId;
		if(target.param.Count > 0)
		{
			this._param.Clear();
			for (int loop = 0; loop < target.param.Count; loop++)
			{
				this._param.Add(target.param[loop]);
			}
		}
	}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int strId
		{
			get { return _strId; }
			set { _strId = value; }
		}

        public int getStrId()
        {
            return _strId;
        }

        public void setStrId(int value)
        {
            _strId = value;
        }
		/// <summary>
		/// The list is get-only, so deserialization and the merge both fill this same instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> param
		{
			get { return _param; }
		}
	public override int _msgid(){ return MsgDef.SCHint;}
} }
