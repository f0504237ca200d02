/*
 * Holds a pet serial number and a type as optional protobuf fields 1 and 2, each stored as a
 * nullable int so that "unset" is distinct from 0. Reading an unset field through its property or
 * getter returns 0.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using UnityEngine;
using Utils;
namespace msg
{
	[Serializable, ProtoContract(Name = @"CSSetPetBattleState")]
	public class CSSetPetBattleState : Utils.msg_base
	{
		/// <summary>
		/// Copies only fields set on target, so unset fields leave this message's values unchanged.
		/// Throws if target is null.
		/// </summary>
		public void UpdateCSSetPetBattleState(CSSetPetBattleState target)
		{
			if(target.petSnSpecified)
			{
				this._petSn = target.petSn;
			}
			if(target.typeSpecified)
			{
				this._type = target.type;
			}
		}
		/// <summary>
		/// Null means unset. petSn and getPetSn cannot tell that apart from a stored 0; only
		/// petSnSpecified can.
		/// </summary>
		private int? _petSn = null;
		[ProtoMember(1, IsRequired = false, Name=@"petSn", DataFormat = DataFormat.TwosComplement)]
		public int petSn { get { return this._petSn ?? default(int); } set { this._petSn = value; } }
		public int getPetSn(){ return this._petSn ?? default(int);} 
		public void setPetSn(int value){ this._petSn = value; }
		/// <summary>
		/// Setting this to true on an unset field stores 0, the getter's default. Setting it to
		/// false clears the field, and setting it to its current state changes nothing.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool petSnSpecified { get { return this._petSn != null; } set { if (value == (this._petSn == null)) this._petSn = value ? this.petSn : (int?)null; } }
		/// <summary>
		/// protobuf-net calls this by name, so unset fields are left off the wire rather than sent
		/// as 0.
		/// </summary>
		private bool ShouldSerializepetSn() { return this.petSnSpecified; }
		/// <summary>
		/// Clears the field back to null by going through petSnSpecified.
		/// </summary>
		private void ResetpetSn() { this.petSnSpecified = false; }

		private int? _type = null;
		[ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public int type { get { return this._type ?? default(int); } set { this._type = value; } }
		public int getType(){ return this._type ?? default(int);} 
		public void setType(int value){ this._type = value; }
		/// <summary>
		/// Follows the same rules as petSnSpecified. For example, setting typeSpecified to true
		/// while _type is null makes type 0 and marks it specified.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool typeSpecified { get { return this._type != null; } set { if (value == (this._type == null)) this._type = value ? this.type : (int?)null; } }
		private bool ShouldSerializetype() { return this.typeSpecified; }
		private void Resettype() { this.typeSpecified = false; }

		/// <summary>
		/// The message id comes from MsgDef rather than from any field of the message.
		/// </summary>
		public override int _msgid(){ return MsgDef.CSSetPetBattleState;}
	}
}
