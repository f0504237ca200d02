/*
 * Defines a protobuf-net message, identified by MsgDef.SCPrepareCrossLogin, that carries seven
 * required scalar fields and a repeated list of long activityParams. The scalars are two longs,
 * four ints and the string crossIp, which is paired with crossPort. Each scalar has a public
 * property and a get/set method pair over one backing field, and UpdateSCPrepareCrossLogin copies
 * another instance into this one. Tag numbers 1 to 8 identify the fields on the wire and must stay
 * unchanged for both ends to agree.
 */
namespace msg
{
	using System;
	using System.Collections.Generic;
	using Utils;
	using ProtoBuf;
	
	[Serializable, ProtoBuf.ProtoContract(Name=@"SCPrepareCrossLogin")]
	public class SCPrepareCrossLogin : Utils.msg_base
	{
		
		public SCPrepareCrossLogin()
		{

		}
		/// <summary>
		/// Scalars are copied unconditionally. activityParams is cleared and refilled only when
		/// target has at least one entry, so an empty incoming list keeps the current values. For
		/// example, current params [5, 6] with target params [] stay [5, 6], while target params
		/// [7] give [7].
		/// </summary>
		public void UpdateSCPrepareCrossLogin(SCPrepareCrossLogin target)
		{
		    this._id = target.id;
		    this._sessionKey = target.sessionKey;
		    this._serverId = target.serverId;
		    this._platformId = target.platformId;
		    this._crossIp = target.crossIp;
		    this._crossPort = target.crossPort;
		    this._activityId = target.activityId;
		    if(target.activityParams.Count > 0)
		    {
		        this._activityParams.Clear();
		        for (int i = 0; i < target.activityParams.Count; i++)
		        {
		            this._activityParams.Add(target.activityParams[i]);
		        }
		    }
		}
		
		private long _id;
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			get { return this._id; }
			set { this._id = value; }
		}
		public long getId()
		{
			return this._id;
		}
		public void setId(long value)
		{
			this._id = value;
		}
		
		private long _sessionKey;
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sessionKey", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long sessionKey
		{
			get { return this._sessionKey; }
			set { this._sessionKey = value; }
		}
		public long getSessionKey()
		{
			return this._sessionKey;
		}
		public void setSessionKey(long value)
		{
			this._sessionKey = value;
		}
		
		private int _serverId;
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"serverId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int serverId
		{
			get { return this._serverId; }
			set { this._serverId = value; }
		}
		public int getServerId()
		{
			return this._serverId;
		}
		public void setServerId(int value)
		{
			this._serverId = value;
		}
		
		private int _platformId;
		[ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"platformId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int platformId
		{
			get { return this._platformId; }
			set { this._platformId = value; }
		}
		public int getPlatformId()
		{
			return this._platformId;
		}
		public void setPlatformId(int value)
		{
			this._platformId = value;
		}
		
		/// <summary>
		/// Unlike the optional strings in DRankInfo, this getter returns the field as stored with
		/// no fallback to an empty string, so it reads null until it is set or deserialized.
		/// </summary>
		private string _crossIp;
		[ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"crossIp", DataFormat = ProtoBuf.DataFormat.Default)]
		public string crossIp
		{
			get { return this._crossIp; }
			set { this._crossIp = value; }
		}
		public string getCrossIp()
		{
			return this._crossIp;
		}
		public void setCrossIp(string value)
		{
			this._crossIp = value;
		}
		
		private int _crossPort;
		[ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"crossPort", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int crossPort
		{
			get { return this._crossPort; }
			set { this._crossPort = value; }
		}
		public int getCrossPort()
		{
			return this._crossPort;
		}
		public void setCrossPort(int value)
		{
			this._crossPort = value;
		}
		
		private int _activityId;
		[ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"activityId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int activityId
		{
			get { return this._activityId; }
			set { this._activityId = value; }
		}
		public int getActivityId()
		{
			return this._activityId;
		}
		public void setActivityId(int value)
		{
			this._activityId = value;
		}
		
		/// <summary>
		/// Readonly and get-only, so the list always exists and is modified in place. Its values
		/// are written with TwosComplement varint encoding.
		/// </summary>
		private readonly System.Collections.Generic.List<long> _activityParams = new System.Collections.Generic.List<long>();
		[ProtoBuf.ProtoMember(8, Name=@"activityParams", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<long> activityParams
		{
			get { return this._activityParams; }
		}
		public override int _msgid(){ return MsgDef.SCPrepareCrossLogin; }
	}
	
}
