/*
 * Protobuf-net record with four optional fields: int actSn (1), int status (2), string msg (3) and
 * int challenge (4). Each is held in nullable backing state, so presence is tracked separately
 * from the value. The getters fall back to 0 or an empty string. The Specified flags and the
 * ShouldSerialize methods decide which fields are written, and UpdateDInstActity overlays only the
 * fields present on another instance. Unlike most classes here it defines no _msgid override, and
 * SCInstActivity uses it as the element type of its list.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DInstActity")]
	public class DInstActity : Utils.msg_base
	{
		public DInstActity(){}
		
		
		
		
		
		
		
		/// <summary>
		/// Fields absent from target keep their current values, so the result is a field-by-field
		/// overlay rather than a copy; a null target throws.
		/// </summary>
		public void UpdateDInstActity(DInstActity target)
		{
			if(target.actSnSpecified)
				this._actSn = target.actSn;
			if(target.statusSpecified)
				this._status = target.status;
			if(target.msgSpecified)
				this._msg = target.msg;
			if(target.challengeSpecified)
				this._challenge = target.challenge;
				
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int actSn
		{
			get { return _actSn ?? default(int); }
			set { _actSn = value; }
		}
		public int getActSn()
		{
			return _actSn ?? default(int);
		}
		public void setActSn(int value)
		{
			_actSn = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool actSnSpecified
		{
			get { return _actSn != null; }
			set
			{
				if (value == (_actSn == null))
					_actSn = value
					             ? this.actSn
					             : (int?) null;
			}
		}
		private bool ShouldSerializeactSn()
		{
			return actSnSpecified;
		}
		private void ResetactSn()
		{
			actSnSpecified = false;
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return _status ?? default(int); }
			set { _status = value; }
		}
		public int getStatus()
		{
			return _status ?? default(int);
		}
		public void setStatus(int value)
		{
			_status = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool statusSpecified
		{
			get { return _status != null; }
			set
			{
				if (value == (_status == null))
					_status = value
					              ? this.status
					              : (int?) null;
			}
		}
		private bool ShouldSerializestatus()
		{
			return statusSpecified;
		}
		private void Resetstatus()
		{
			statusSpecified = false;
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string msg
		{
			// A null msg reads as an empty string; only msgSpecified shows whether a string was
			// actually received.
			get { return _msg ?? string.Empty; }
			// Assigning null through this setter clears presence, so msgSpecified turns false and
			// the field is not written.
			set { _msg = value; }
		}
		public string getMsg()
		{
			return _msg ?? string.Empty;
		}
		public void setMsg(string value)
		{
			_msg = value;
		}
		
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool msgSpecified
		{
			get { return _msg != null; }
			set
			{
				// Setting true on an unset msg stores string.Empty through the getter, so an empty
				// string is then serialized as present.
				if (value == (_msg == null))
					_msg = value
					           ? this.msg
					           : null;
			}
		}
		private bool ShouldSerializemsg()
		{
			return msgSpecified;
		}
		private void Resetmsg()
		{
			msgSpecified = false;
		}
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"challenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int challenge
		{
			get { return _challenge ?? default(int); }
			set { _challenge = value; }
		}
		public int getChallenge()
		{
			return _challenge ?? default(int);
		}
		public void setChallenge(int value)
		{
			_challenge = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool challengeSpecified
		{
			get { return _challenge != null; }
			set
			{
				if (value == (_challenge == null))
					_challenge = value
					                 ? this.challenge
					                 : (int?) null;
			}
		}
		private bool ShouldSerializechallenge()
		{
			return challengeSpecified;
		}
		private void Resetchallenge()
		{
			challengeSpecified = false;
		}

		/// <summary>
		/// These nullable backing fields are the only source of presence for every Specified flag
		/// and ShouldSerialize method above.
		/// </summary>
		private int? _actSn;
		private int? _status;
		private string _msg;
		private int? _challenge;
	}
	
}
