/*
 * Server-to-client message with a required long objId and a required int level. Both are sent as
 * varints, and UpdateSCLevelup copies both unconditionally.
 */
using System;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;

namespace msg { 
[Serializable, ProtoContract(Name=@"SCLevelup")]
public class SCLevelup : msg_base
{
	private long _objId;
	private int _level;
    public SCLevelup(){}

	/// <summary>
	/// This is a plain overwrite with no presence checks, since both fields are required and always
	/// carry a value.
	/// </summary>
	public void UpdateSCLevelup(SCLevelup target)
	{
		this._objId = target._objId;
		this._level = target._level;
	}
		
		/// <summary>
		/// IsRequired makes objId and level go on the wire even when they are 0.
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
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

        public int getLevel()
        {
            return _level;
        }

        public void setLevel(int value)
        {
            _level = value;
        }
	public override int _msgid(){ return MsgDef.SCLevelup;}
} }
