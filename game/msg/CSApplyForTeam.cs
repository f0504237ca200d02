/*
 * Request to join a team, carrying two optional fields, type and id, each in a nullable backing
 * field so an unset value stays apart from zero. The properties and get/set methods share those
 * fields and return 0 when unset. The Specified flags report or change whether a field is set, and
 * ShouldSerialize lets protobuf-net skip unset ones. UpdateCSApplyForTeam merges another request
 * in, and _msgid returns the MsgDef identifier.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"CSApplyForTeam")]
	public class CSApplyForTeam : Utils.msg_base
	{
		
	     private System.Nullable<int> _type;
	    
	     private System.Nullable<long> _id;
	    
	    /// <summary>
		/// 更新方法
		/// </summary>
		public void UpdateCSApplyForTeam(CSApplyForTeam target)
		{
			
		    // Only fields set in target are copied, so an unset one keeps the current value and
		    // this method never clears a field.
		    if(target.typeSpecified){
		        _type = target.type;
		    }
			
		    if(target.idSpecified){
		        _id = target.id;
		    }
		}
		
		/// <summary>
		/// 申请队伍类型 1队伍编号 2队伍名称 3玩家编号
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type ?? default(int); }
			set { _type = value; }
		}
		
		public int getType()
		{
		    return _type ?? default(int);
		}
		
		public void setType(int value)
		{
		    _type = value;	
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
			get { return _type != null; }
			// Setting true on an unset type stores type, which then reads 0, and setting false on
			// a set type makes it null; asking for the current state does nothing.
			set { if (value == (_type == null)) _type = value ? type : (System.Nullable<int>)null; }
		}
		
		private bool ShouldSerializetype() { return typeSpecified; }
		
		private void Resettype() { typeSpecified = false; }
		
		/// <summary>
		/// 申请对象编号 某玩家或队伍编号或队伍名称
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			get { return _id ?? default(long); }
			set { _id = value; }
		}
		
		public long getId()
		{
		    return _id ?? default(long);
		}
		
		public void setId(long value)
		{
		    _id = value;	
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool idSpecified
		{
			get { return _id != null; }
			set { if (value == (_id == null)) _id = value ? id : (System.Nullable<long>)null; }
		}
		
		private bool ShouldSerializeid() { return idSpecified; }
		
		private void Resetid() { idSpecified = false; }

		
		public override int _msgid()
		{
			return MsgDef.CSApplyForTeam;
		}
		
	}
}
