/*
 * Defines protobuf-net message contracts that subclass Utils.msg_base, and each one reports its
 * numeric id from MsgDef through the _msgid override. CSCrossLogin carries five required scalar
 * fields and a list of long values, and SCCrossLogin carries one result code. The other five
 * classes have no fields, so they are told apart only by their ids. Each Update method copies
 * state from another instance of the same class.
 */
using System.Collections.Generic;
using System;
using ProtoBuf;

using lang = System.Collections.Generic;

//跨服进入请求
namespace msg {
		[global::System.Serializable, global::ProtoBuf.ProtoContract (Name = @"CSCrossLogin")]
		public class CSCrossLogin : Utils.msg_base {

		    private long _id;
		    private long _sessionKey;
		    private int _serverId;
		    private int _platformId;
		    private int _activityId;
		    /// <summary>
		    /// Readonly with only a getter exposed, so deserialization and callers add to this
		    /// existing list rather than replacing it.
		    /// </summary>
		    private readonly System.Collections.Generic.List<long> _activityParams = new System.Collections.Generic.List<long>();

		    /// <summary>
		    /// Copies every field from target into this instance.
		    /// </summary>
		    public void UpdateCSCrossLogin(msg.CSCrossLogin target) {
		        _id = target.id;
		        _sessionKey = target.sessionKey;
		        _serverId = target.serverId;
		        _platformId = target.platformId;
		        _activityId = target.activityId;
		        // An empty target list leaves the current entries in place. For example, if this
		        // holds [7] and target holds [], the result is still [7]; if target holds [1,2],
		        // the result is [1,2].
		        if (target.activityParams.Count > 0) {
		            _activityParams.Clear();
		            for (int i = 0; i < target.activityParams.Count; i++) {
		                // Copies element by element, so the two instances never share one list
		                // object.
		                _activityParams.Add(target.activityParams[i]);
		            }
		        }
		    }

			/// <summary>
			/// Tags 1 to 5 are required on the wire. TwosComplement writes plain varints, so a
			/// negative long takes ten bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long id { get{ return _id;} set{ _id = value;}}
			/// <summary>
			/// These accessor pairs read and write the same backing fields as the properties.
			/// </summary>
			public long getId() { return _id; }
			public void setId( long value ) { this._id = value;  }
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sessionKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long sessionKey { get{ return _sessionKey;} set{ _sessionKey = value;}}
			public long getSessionKey() { return _sessionKey; }
			public void setSessionKey( long value ) { this._sessionKey = value;  }
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int serverId { get{ return _serverId;} set{ _serverId = value;}}
			public int getServerId() { return _serverId; }
			public void setServerId( int value ) { this._serverId = value;  }
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"platformId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int platformId { get{ return _platformId;} set{ _platformId = value;}}
			public int getPlatformId() { return _platformId; }
			public void setPlatformId( int value ) { this._platformId = value;  }
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int activityId { get{ return _activityId;} set{ _activityId = value;}}
			public int getActivityId() { return _activityId; }
			public void setActivityId( int value ) { this._activityId = value;  }
			/// <summary>
			/// Tag 6 is repeated and optional, and an empty list writes nothing.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, Name=@"activityParams", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<long> activityParams { get{ return _activityParams;}}
			
			/// <summary>
			/// Each class returns its own MsgDef constant here, which ties the object to a message
			/// id outside the protobuf body.
			/// </summary>
			public override int _msgid(){
				return MsgDef.CSCrossLogin;
			}
		}
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCCrossLogin")]
		public class SCCrossLogin : Utils.msg_base {

		    private int _resultCode;

		    /// <summary>
		    /// The single field is copied, and nothing else needs syncing.
		    /// </summary>
		    public void UpdateSCCrossLogin(msg.SCCrossLogin target) {
		        _resultCode = target.resultCode;
		    }

			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int resultCode { get{ return _resultCode;} set{ _resultCode = value;}}
			public int getResultCode() { return _resultCode; }
			public void setResultCode( int value ) { this._resultCode = value;  }
			
			public override int _msgid(){
				return MsgDef.SCCrossLogin;
			}
		}
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSPrepareCrossLogin")]
		public class CSPrepareCrossLogin : Utils.msg_base {

		    /// <summary>
		    /// There are no fields, so the update is a no-op and the serialized body is empty.
		    /// </summary>
		    public void UpdateCSPrepareCrossLogin(msg.CSPrepareCrossLogin target) {
		    }

			
			public override int _msgid(){
				return MsgDef.CSPrepareCrossLogin;
			}
		}
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSCrossQuit")]
		public class CSCrossQuit : Utils.msg_base {

		    public void UpdateCSCrossQuit(msg.CSCrossQuit target) {
		    }

			
			public override int _msgid(){
				return MsgDef.CSCrossQuit;
			}
		}
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCCrossQuit")]
		public class SCCrossQuit : Utils.msg_base {

		    public void UpdateSCCrossQuit(msg.SCCrossQuit target) {
		    }

			
			public override int _msgid(){
				return MsgDef.SCCrossQuit;
			}
		}
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSReturnWorld")]
		public class CSReturnWorld : Utils.msg_base {

		    public void UpdateCSReturnWorld(msg.CSReturnWorld target) {
		    }

			
			public override int _msgid(){
				return MsgDef.CSReturnWorld;
			}
		}
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSBloodlineQuery")]
		public class CSBloodlineQuery : Utils.msg_base {

		    public void UpdateCSBloodlineQuery(msg.CSBloodlineQuery target) {
		    }

			
			public override int _msgid(){
				// As with the other field-less classes, the MsgDef id is the only thing that
				// identifies this message.
				return MsgDef.CSBloodlineQuery;
			}
		}
    }
