/*
 * Carries a required id, a DVector2 position and two stage numbers as a protobuf message. All four
 * fields are marked required and stored without nullability, so an unset scalar is written as 0.
 * UpdateSCCallMemFollowResult merges another instance into this one, and _msgid reports the MsgDef
 * id for the type.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
		[Serializable, ProtoContract(Name=@"SCCallMemFollowResult")]
		public class SCCallMemFollowResult : Utils.msg_base 
	{
			private long _humanId;
			[ProtoMember(1, IsRequired = true, Name=@"humanId", DataFormat = DataFormat.TwosComplement)]
			public long humanId
			{
				get { return _humanId; }
				set { _humanId = value; }
			}
			public long getHumanId() { return _humanId;}
			public void setHumanId(long value) { _humanId = value;}
			private DVector2 _pos;
			[ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = DataFormat.Default)]
			public DVector2 pos
			{
				get { return _pos; }
				set { _pos = value; }
			}
			public DVector2 getPos() { return _pos;}
			public void setPos(DVector2 value) { _pos = value;}
			private int _stageSn;
			[ProtoMember(3, IsRequired = true, Name=@"stageSn", DataFormat = DataFormat.TwosComplement)]
			public int stageSn
			{
				get { return _stageSn; }
				set { _stageSn = value; }
			}
			public int getStageSn() { return _stageSn;}
			public void setStageSn(int value) { _stageSn = value;}
			private long _stageId;
			[ProtoMember(4, IsRequired = true, Name=@"stageId", DataFormat = DataFormat.TwosComplement)]
			public long stageId
			{
				get { return _stageId; }
				set { _stageId = value; }
			}
			public long getStageId() { return _stageId;}
			public void setStageId(long value) { _stageId = value;}

			public SCCallMemFollowResult()
			{
			}

			/// <summary>
			/// target must not be null, since its members are read without a check; the three
			/// scalars are overwritten unconditionally, even with 0.
			/// </summary>
			public void UpdateSCCallMemFollowResult(SCCallMemFollowResult target)
			{
				_humanId = target.humanId;
				// A null target pos leaves this position untouched; otherwise its values are
				// merged into this instance's own DVector2, created on first use, so target's
				// object is never stored here.
				if (target.pos != null)
				{
					if (_pos == null)
					{
						_pos = new DVector2();
					}
					_pos.UpdateDVector2(target.pos);
				}
				_stageSn = target.stageSn;
				_stageId = target.stageId;
			}

			public override int _msgid()
			{
				return MsgDef.SCCallMemFollowResult;
			}
	}
}
