/*
 * Defines two messages that each carry one required int sn. Each Update method copies that field
 * unconditionally, and each class is identified by its own MsgDef constant.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace msg
{
				[Serializable, ProtoContract(Name = @"SCScenarioStart")]
				public  class SCScenarioStart : Utils.msg_base
				{			
					private int _sn;

					public SCScenarioStart () {}

					public void UpdateSCScenarioStart(SCScenarioStart target) {
						// A target holding 0 overwrites ours with 0, because there is no presence
						// check.
						_sn = target.sn;
					}
		
					[ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = DataFormat.TwosComplement)]
					public int sn
					{
						get { return _sn; }
						set { _sn = value; }
					}
					public int getSn()
					{
						return _sn;
					}
					public void setSn(int value) {
						_sn = value;
					}				
				public override int _msgid()
				{
					return MsgDef.SCScenarioStart;
				}
	}
				[Serializable, ProtoContract(Name = @"CSScenarioEnd")]
				public  class CSScenarioEnd : Utils.msg_base
				{			
					private int _sn;

					public CSScenarioEnd () {}

					public void UpdateCSScenarioEnd(CSScenarioEnd target) {
						_sn = target.sn;
					}
		
					/// <summary>
					/// This class puts sn under protobuf tag 2 rather than 1. Any peer encoding or
					/// decoding this message must use tag 2, and changing the number breaks
					/// compatibility with them.
					/// </summary>
					[ProtoMember(2, IsRequired = true, Name=@"sn", DataFormat = DataFormat.TwosComplement)]
					public int sn
					{
						get { return _sn; }
						set { _sn = value; }
					}
					public int getSn()
					{
						return _sn;
					}
					public void setSn(int value) {
						_sn = value;
					}				
				/// <summary>
				/// Returns the identifier for this class, separate from SCScenarioStart's.
				/// </summary>
				public override int _msgid()
				{
					return MsgDef.CSScenarioEnd;
				}
	}
}
