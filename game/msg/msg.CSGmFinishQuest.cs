/*
 * Protobuf message with one required integer field, questId, tagged 1. The property,
 * getQuestId/setQuestId and UpdateCSGmFinishQuest all share one backing field, and _msgid returns
 * the MsgDef identifier.
 */
using ProtoBuf;
using System;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGmFinishQuest")]
	public class CSGmFinishQuest : Utils.msg_base
	{
        private int _questId;
		public CSGmFinishQuest() {}
        /// <summary>
        /// Overwrites questId with target's value unconditionally, because the field is required
        /// and has no presence flag.
        /// </summary>
        public void UpdateCSGmFinishQuest(CSGmFinishQuest target)
        {
            _questId = target.questId;
        }
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int questId
		{
			get { return _questId;}
			set { _questId = value;}
		}

        public int getQuestId()
        {
            return _questId;
        }

        public void setQuestId(int value)
        {
            _questId = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSGmFinishQuest;
        }

	}
}
