/*
 * A message with a required integer result (field 1) and an optional 64-bit objId (field 2).
 * result is a plain int that is always present and always written. objId is stored in a nullable
 * long, whose null state drives objIdSpecified, ShouldSerializeobjId and ResetobjId. The getters
 * return 0 while objId is absent. UpdateSCSwimStart merges another instance into this one.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"SCSwimStart")]
	public class SCSwimStart : Utils.msg_base
	{
		
		private int _result;
		private long? _objId;
		public SCSwimStart()
		{
		}
		
		public void UpdateSCSwimStart( SCSwimStart target )
		{
			// result is copied without any check. objId is copied only when target has it;
			// otherwise the current objId is kept.
			_result = target.result;
			if(target.objIdSpecified)
			{
				_objId = target.objId;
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
		
		public void setResult( int value)
		{
		    _result = value;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long objId
		{
			get { return _objId ?? default(long); }
			set { _objId = value; }
		}
		public long getObjId()
		{
		    return _objId ?? default(long);
		}
		
		public void setObjId( long value)
		{
		    _objId = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool objIdSpecified
		{
			get {
				return _objId != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _objId != null;
				if (shouldExist != exists)
				{
				    // Turning the flag on while objId is absent stores 0.
				    _objId = shouldExist ? this.objId : (long?)null;
				}
			}
		}
		
		private bool ShouldSerializeobjId()
		{
			return this.objIdSpecified;
		}
		
		private void ResetobjId()
		{
			objIdSpecified = false;
		}
		public override int _msgid()
		{
			return MsgDef.SCSwimStart;
		}
	}
}
