/*
 * Reply that holds one required flag, questNameChangePassed, which the property and the get/set
 * pair all read and write through the same field. Because it is required, protobuf-net always
 * writes it, false included, and _msgid ties the type to its MsgDef id.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"SCChangeNameQuestFinish")]
	public class SCChangeNameQuestFinish : Utils.msg_base
	{
		
		/// <summary>
		/// Starts false and stays false until a decode, a setter or an update assigns it.
		/// </summary>
		private bool _questNameChangePassed;
		public SCChangeNameQuestFinish()
		{
		}
		
		public void UpdateSCChangeNameQuestFinish( SCChangeNameQuestFinish target )
		{
			// Required bool with no presence flag. Every update overwrites it, so a false in
			// target replaces an earlier true.
			_questNameChangePassed = target.questNameChangePassed;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"questNameChangePassed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool questNameChangePassed
		{
			get { return _questNameChangePassed; }
			set { _questNameChangePassed = value; }
		}
		public bool getQuestNameChangePassed()
		{
		    return _questNameChangePassed;
		}
		
		public void setQuestNameChangePassed( bool value)
		{
		    _questNameChangePassed = value;
		}
		public override int _msgid()
		{
			return MsgDef.SCChangeNameQuestFinish;
		}
	}
}
