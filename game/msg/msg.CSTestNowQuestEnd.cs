/*
 * Protobuf message that has no fields, so only its type and the MsgDef identifier returned by
 * _msgid carry information.
 */
using ProtoBuf;
using System;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestNowQuestEnd")]
	public class CSTestNowQuestEnd : Utils.msg_base
	{
		public CSTestNowQuestEnd() {}
        /// <summary>
        /// Does nothing, because there are no fields to copy.
        /// </summary>
        public void UpdateCSTestNowQuestEnd(CSTestNowQuestEnd target)
        {
        }

        public override int _msgid()
        {
            return MsgDef.CSTestNowQuestEnd;
        }

	}
}
