/*
 * A message holding two required integers, talentId and talentLev, which protobuf-net writes as
 * fields 2 and 3. Both are plain ints with no presence tracking, so each is always written and is
 * 0 until set.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"Talent")]
	public class Talent : Utils.msg_base
	{
		
		private int _talentId;
		private int _talentLev;
		public Talent()
		{
		}
		
		/// <summary>
		/// Copies both fields without any check, so this instance ends up with the same values as
		/// target.
		/// </summary>
		public void UpdateTalent( Talent target )
		{
			_talentId = target.talentId;
			_talentLev = target.talentLev;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"talentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int talentId
		{
			get { return _talentId; }
			set { _talentId = value; }
		}
		public int getTalentId()
		{
		    return _talentId;
		}
		
		public void setTalentId( int value)
		{
		    _talentId = value;
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"talentLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int talentLev
		{
			get { return _talentLev; }
			set { _talentLev = value; }
		}
		public int getTalentLev()
		{
		    return _talentLev;
		}
		
		public void setTalentLev( int value)
		{
		    _talentLev = value;
		}
	}
}
