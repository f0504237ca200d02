/*
 * Declares two buff push messages, SCBuffAdd and SCBuffUpdate, which have the same shape: an
 * optional object id and an optional nested DBuff. Each reports its id through _msgid. Each also
 * has an Update method that merges a received message into an existing one, patching the nested
 * DBuff in place rather than replacing it.
 */
namespace msg
{
	//Buff添加推送
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCBuffAdd")]
	public class SCBuffAdd : global::Utils.msg_base
	{
		public SCBuffAdd() {}
		
		/// <summary>
		/// If target.buff is present, the local buff is created when missing and then patched
		/// through UpdateDBuff, so fields that target.buff leaves unset keep their old values. A
		/// null target.buff leaves the local one untouched, and objId is copied only when flagged
		/// present.
		/// </summary>
		public void UpdateSCBuffAdd(SCBuffAdd target)
		{
			if( target.objIdSpecified )
			{
				_objId = target.objId;
			}
			if( target.buff != null )
			{
				if( _buff == null )
				{
					 _buff = new DBuff();
				}
				_buff.UpdateDBuff( target.buff );
			}
		}
		/// <summary>
		/// When absent, objId reads as 0; use objIdSpecified to tell an unset id from a real 0.
		/// </summary>
		private long? _objId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long objId
		{
			get { return _objId ?? default(long); }
			set { _objId = value; }
		}
		
		public long getObjId()
		{
			return _objId == null ? 0 : _objId.Value;
		}
		
		public void setObjId( long value )
		{
			_objId = value;
		}
		

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool objIdSpecified
		{
			get { return _objId != null; }
			set
			{
				if (value == (_objId== null))
					_objId = value ? this.objId : (long?)null;
			}
		}
		private bool ShouldSerializeobjId()
		{
			return objIdSpecified;
		}
		private void ResetobjId()
		{
			objIdSpecified = false;
		}
		
		/// <summary>
		/// Stays null after decoding when the field was not sent, so readers must test for null
		/// before use.
		/// </summary>
		private DBuff _buff;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DBuff buff
		{
			get { return _buff; }
			set { _buff = value; }
		}
		
		public DBuff getBuff()
		{
			return _buff;
		}
		
		public void setBuff( DBuff value )
		{
			_buff = value;
		}
		
		/// <summary>
		/// Overrides msg_base with MsgDef.SCBuffAdd; SCBuffUpdate returns MsgDef.SCBuffUpdate
		/// instead, and the two class bodies are otherwise the same shape.
		/// </summary>
		public override int _msgid() {return MsgDef.SCBuffAdd;}
	}
	

	//Buff更新推送
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCBuffUpdate")]
	public class SCBuffUpdate : global::Utils.msg_base
	{
		public SCBuffUpdate() {}
		
		/// <summary>
		/// Same merge rules as SCBuffAdd: objId only when flagged, and the nested DBuff patched in
		/// place, created first if missing, only when target.buff is non-null.
		/// </summary>
		public void UpdateSCBuffUpdate(SCBuffUpdate target)
		{
			if( target.objIdSpecified )
			{
				_objId = target.objId;
			}
			if( target.buff != null )
			{
				if( _buff == null )
				{
					 _buff = new DBuff();
				}
				_buff.UpdateDBuff( target.buff );
			}
		}
		private long? _objId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long objId
		{
			get { return _objId ?? default(long); }
			set { _objId = value; }
		}
		
		public long getObjId()
		{
			return _objId == null ? 0 : _objId.Value;
		}
		
		public void setObjId( long value )
		{
			_objId = value;
		}
		

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool objIdSpecified
		{
			get { return _objId != null; }
			set
			{
				if (value == (_objId== null))
					_objId = value ? this.objId : (long?)null;
			}
		}
		private bool ShouldSerializeobjId()
		{
			return objIdSpecified;
		}
		private void ResetobjId()
		{
			objIdSpecified = false;
		}
		
		/// <summary>
		/// May be null both before and after a merge, since the merge only touches it when the
		/// source carries a buff.
		/// </summary>
		private DBuff _buff;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DBuff buff
		{
			get { return _buff; }
			set { _buff = value; }
		}
		
		public DBuff getBuff()
		{
			return _buff;
		}
		
		public void setBuff( DBuff value )
		{
			_buff = value;
		}
		
		public override int _msgid() {return MsgDef.SCBuffUpdate;}
	}
	
}
