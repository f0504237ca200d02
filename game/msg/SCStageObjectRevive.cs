/*
 * Carries an object id with its current and maximum hit points as a protobuf message; all three
 * fields are required and non-nullable, so an unset one is written as 0.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
		[Serializable, ProtoContract(Name=@"SCStageObjectRevive")]
		public class SCStageObjectRevive : Utils.msg_base 
	{
			private long _objId;
			[ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = DataFormat.TwosComplement)]
			public long objId
			{
				get { return _objId; }
				set { _objId = value; }
			}
			public long getObjId() { return _objId;}
			public void setObjId(long value) { _objId = value;}
			private int _hpCur;
			[ProtoMember(2, IsRequired = true, Name=@"hpCur", DataFormat = DataFormat.TwosComplement)]
			public int hpCur
			{
				get { return _hpCur; }
				set { _hpCur = value; }
			}
			public int getHpCur() { return _hpCur;}
			public void setHpCur(int value) { _hpCur = value;}
			private int _hpMax;
			[ProtoMember(3, IsRequired = true, Name=@"hpMax", DataFormat = DataFormat.TwosComplement)]
			public int hpMax
			{
				get { return _hpMax; }
				set { _hpMax = value; }
			}
			public int getHpMax() { return _hpMax;}
			public void setHpMax(int value) { _hpMax = value;}

			public SCStageObjectRevive()
			{
			}

			/// <summary>
			/// Overwrites all three values unconditionally, including zeros, since required fields
			/// carry no unset state; target must not be null.
			/// </summary>
			public void UpdateSCStageObjectRevive(SCStageObjectRevive target)
			{
				_objId = target.objId;
				_hpCur = target.hpCur;
				_hpMax = target.hpMax;
			}

			/// <summary>
			/// Returns the MsgDef constant identifying this message type.
			/// </summary>
			public override int _msgid()
			{
				return MsgDef.SCStageObjectRevive;
			}
	}
}
