/*
 * Describes one ranking entry as a protobuf-net contract in which every field is optional. Each
 * value lives in a nullable or reference backing field, and null there means absent. Properties
 * and get methods turn an absent value into 0 or an empty string, and the Specified properties
 * report and toggle presence. The private ShouldSerialize/Reset methods follow the naming pattern
 * protobuf-net uses to decide whether a member is written. UpdateDRankInfo merges another entry by
 * copying only the fields present in it. The class declares no _msgid, and SCHumanRank holds
 * instances of it in its rankList.
 */
namespace msg
{
	using System;
	using Utils;
	using ProtoBuf;
	
	[Serializable, ProtoBuf.ProtoContract(Name=@"DRankInfo")]
	public class DRankInfo : Utils.msg_base
	{
		
		public DRankInfo()
		{

		}
		/// <summary>
		/// Merges rather than replaces: a field is copied only when target has it, so fields absent
		/// in target keep their current value, and no field can be cleared this way. For example,
		/// if this has level 30 and combat 500, and target has only level 40 set, the result is
		/// level 40 with combat 500 still present.
		/// </summary>
		public void UpdateDRankInfo(DRankInfo target)
		{
		    if(target.indexSpecified) this._index = target.index;
		    if(target.idSpecified) this._id = target.id;
		    if(target.modelSnSpecified) this._modelSn = target.modelSn;
		    if(target.nameSpecified) this._name = target.name;
		    if(target.levelSpecified) this._level = target.level;
		    if(target.professionSpecified) this._profession = target.profession;
		    if(target.combatSpecified) this._combat = target.combat;
		    if(target.flowersSpecified) this._flowers = target.flowers;
		    if(target.sendFlowersSpecified) this._sendFlowers = target.sendFlowers;
		    if(target.weekFlowersSpecified) this._weekFlowers = target.weekFlowers;
		    if(target.weekSendFlowersSpecified) this._weekSendFlowers = target.weekSendFlowers;
		    if(target.unionIdSpecified) this._unionId = target.unionId;
		    if(target.unionNameSpecified) this._unionName = target.unionName;
		    if(target.leaderIdSpecified) this._leaderId = target.leaderId;
		    if(target.leaderNameSpecified) this._leaderName = target.leaderName;
		}
		
		/// <summary>
		/// Null means index was not received or never set. Any assignment, even 0, makes it
		/// present, so it is then written on the wire.
		/// </summary>
		private int? _index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index
		{
			// An absent index reads as 0, so check indexSpecified to tell an absent index from a
			// real 0.
			get { return this._index ?? default(int); }
			set { this._index = value; }
		}
		public int getIndex()
		{
			// Returns the same value as the index getter; the two are interchangeable.
			return this._index ?? default(int);
		}
		public void setIndex(int value)
		{
			this._index = value;
		}
		/// <summary>
		/// XmlIgnore and Browsable(false) keep this flag out of XML serialization and property
		/// browsers. It is derived from the backing field and holds no state of its own.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool indexSpecified
		{
			get { return this._index != null; }
			// Acts only when the requested state differs from the current one. Setting true on an
			// absent field stores this.index, which is 0, so the field becomes present with value
			// 0. Setting false on a present field nulls it. Setting true on a present field, or
			// false on an absent one, changes nothing.
			set { if (value == (this._index == null)) this._index = value ? this.index : (int?)null; }
		}
		/// <summary>
		/// ShouldSerializeindex lets the serializer write tag 1 only when the field is present, and
		/// Resetindex clears it through the Specified setter.
		/// </summary>
		private bool ShouldSerializeindex() { return indexSpecified; }
		private void Resetindex() { indexSpecified = false; }
		
		/// <summary>
		/// Tag 2 holds a long and follows the same presence rules as index, with 0L as the absent
		/// value.
		/// </summary>
		private long? _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			get { return this._id ?? default(long); }
			set { this._id = value; }
		}
		public long getId()
		{
			return this._id ?? default(long);
		}
		public void setId(long value)
		{
			this._id = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool idSpecified
		{
			get { return this._id != null; }
			set { if (value == (this._id == null)) this._id = value ? this.id : (long?)null; }
		}
		private bool ShouldSerializeid() { return idSpecified; }
		private void Resetid() { idSpecified = false; }
		
		/// <summary>
		/// String fields use null for absent. Assigning an empty string makes the field present, so
		/// it is serialized as an empty string. Assigning null through the property or setModelSn
		/// makes it absent again.
		/// </summary>
		private string _modelSn;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"modelSn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string modelSn
		{
			// Never returns null: an absent modelSn reads as an empty string, so use
			// modelSnSpecified to tell absent from empty.
			get { return this._modelSn ?? ""; }
			set { this._modelSn = value; }
		}
		public string getModelSn()
		{
			return this._modelSn ?? "";
		}
		public void setModelSn(string value)
		{
			this._modelSn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool modelSnSpecified
		{
			get { return this._modelSn != null; }
			// For strings, setting true on an absent field stores the getter result, an empty
			// string, so the field becomes present but empty.
			set { if (value == (this._modelSn == null)) this._modelSn = value ? this.modelSn : (string)null; }
		}
		private bool ShouldSerializemodelSn() { return modelSnSpecified; }
		private void ResetmodelSn() { modelSnSpecified = false; }
		
		private string _name;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			// Like modelSn, an absent name reads as an empty string, so callers get "" rather than
			// null.
			get { return this._name ?? ""; }
			set { this._name = value; }
		}
		public string getName()
		{
			return this._name ?? "";
		}
		public void setName(string value)
		{
			this._name = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nameSpecified
		{
			get { return this._name != null; }
			set { if (value == (this._name == null)) this._name = value ? this.name : (string)null; }
		}
		private bool ShouldSerializename() { return nameSpecified; }
		private void Resetname() { nameSpecified = false; }
		
		private int? _level;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return this._level ?? default(int); }
			set { this._level = value; }
		}
		public int getLevel()
		{
			return this._level ?? default(int);
		}
		public void setLevel(int value)
		{
			this._level = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool levelSpecified
		{
			get { return this._level != null; }
			set { if (value == (this._level == null)) this._level = value ? this.level : (int?)null; }
		}
		private bool ShouldSerializelevel() { return levelSpecified; }
		private void Resetlevel() { levelSpecified = false; }
		
		/// <summary>
		/// Tag numbers jump from 5 to 7 here and from 7 to 11 for combat. The numbers, not the
		/// declaration order, identify fields on the wire, so they must stay as they are.
		/// </summary>
		private int? _profession;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int profession
		{
			get { return this._profession ?? default(int); }
			set { this._profession = value; }
		}
		public int getProfession()
		{
			return this._profession ?? default(int);
		}
		public void setProfession(int value)
		{
			this._profession = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool professionSpecified
		{
			get { return this._profession != null; }
			set { if (value == (this._profession == null)) this._profession = value ? this.profession : (int?)null; }
		}
		private bool ShouldSerializeprofession() { return professionSpecified; }
		private void Resetprofession() { professionSpecified = false; }
		
		/// <summary>
		/// Tag 11 uses TwosComplement, which is plain varint encoding, so a negative combat value
		/// takes ten bytes on the wire.
		/// </summary>
		private int? _combat;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int combat
		{
			get { return this._combat ?? default(int); }
			set { this._combat = value; }
		}
		public int getCombat()
		{
			return this._combat ?? default(int);
		}
		public void setCombat(int value)
		{
			this._combat = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool combatSpecified
		{
			get { return this._combat != null; }
			set { if (value == (this._combat == null)) this._combat = value ? this.combat : (int?)null; }
		}
		private bool ShouldSerializecombat() { return combatSpecified; }
		private void Resetcombat() { combatSpecified = false; }
		
		/// <summary>
		/// flowers through weekSendFlowers (tags 12 to 15) are longs. Each getter returns 0 when
		/// absent, and a caller cannot tell that from a sent 0 without the matching Specified flag.
		/// </summary>
		private long? _flowers;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"flowers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long flowers
		{
			get { return this._flowers ?? default(long); }
			set { this._flowers = value; }
		}
		public long getFlowers()
		{
			return this._flowers ?? default(long);
		}
		public void setFlowers(long value)
		{
			this._flowers = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool flowersSpecified
		{
			get { return this._flowers != null; }
			set { if (value == (this._flowers == null)) this._flowers = value ? this.flowers : (long?)null; }
		}
		private bool ShouldSerializeflowers() { return flowersSpecified; }
		private void Resetflowers() { flowersSpecified = false; }
		
		private long? _sendFlowers;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sendFlowers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long sendFlowers
		{
			get { return this._sendFlowers ?? default(long); }
			set { this._sendFlowers = value; }
		}
		public long getSendFlowers()
		{
			return this._sendFlowers ?? default(long);
		}
		public void setSendFlowers(long value)
		{
			this._sendFlowers = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sendFlowersSpecified
		{
			get { return this._sendFlowers != null; }
			set { if (value == (this._sendFlowers == null)) this._sendFlowers = value ? this.sendFlowers : (long?)null; }
		}
		private bool ShouldSerializesendFlowers() { return sendFlowersSpecified; }
		private void ResetsendFlowers() { sendFlowersSpecified = false; }
		
		private long? _weekFlowers;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"weekFlowers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long weekFlowers
		{
			get { return this._weekFlowers ?? default(long); }
			set { this._weekFlowers = value; }
		}
		public long getWeekFlowers()
		{
			return this._weekFlowers ?? default(long);
		}
		public void setWeekFlowers(long value)
		{
			this._weekFlowers = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool weekFlowersSpecified
		{
			get { return this._weekFlowers != null; }
			set { if (value == (this._weekFlowers == null)) this._weekFlowers = value ? this.weekFlowers : (long?)null; }
		}
		private bool ShouldSerializeweekFlowers() { return weekFlowersSpecified; }
		private void ResetweekFlowers() { weekFlowersSpecified = false; }
		
		private long? _weekSendFlowers;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"weekSendFlowers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long weekSendFlowers
		{
			get { return this._weekSendFlowers ?? default(long); }
			set { this._weekSendFlowers = value; }
		}
		public long getWeekSendFlowers()
		{
			return this._weekSendFlowers ?? default(long);
		}
		public void setWeekSendFlowers(long value)
		{
			this._weekSendFlowers = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool weekSendFlowersSpecified
		{
			get { return this._weekSendFlowers != null; }
			set { if (value == (this._weekSendFlowers == null)) this._weekSendFlowers = value ? this.weekSendFlowers : (long?)null; }
		}
		private bool ShouldSerializeweekSendFlowers() { return weekSendFlowersSpecified; }
		private void ResetweekSendFlowers() { weekSendFlowersSpecified = false; }
		
		/// <summary>
		/// unionId and unionName (tags 16 and 17) are independent optional fields. One can be
		/// present without the other, and UpdateDRankInfo copies each on its own.
		/// </summary>
		private long? _unionId;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"unionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long unionId
		{
			get { return this._unionId ?? default(long); }
			set { this._unionId = value; }
		}
		public long getUnionId()
		{
			return this._unionId ?? default(long);
		}
		public void setUnionId(long value)
		{
			this._unionId = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool unionIdSpecified
		{
			get { return this._unionId != null; }
			set { if (value == (this._unionId == null)) this._unionId = value ? this.unionId : (long?)null; }
		}
		private bool ShouldSerializeunionId() { return unionIdSpecified; }
		private void ResetunionId() { unionIdSpecified = false; }
		
		private string _unionName;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"unionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string unionName
		{
			get { return this._unionName ?? ""; }
			set { this._unionName = value; }
		}
		public string getUnionName()
		{
			return this._unionName ?? "";
		}
		public void setUnionName(string value)
		{
			this._unionName = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool unionNameSpecified
		{
			get { return this._unionName != null; }
			set { if (value == (this._unionName == null)) this._unionName = value ? this.unionName : (string)null; }
		}
		private bool ShouldSerializeunionName() { return unionNameSpecified; }
		private void ResetunionName() { unionNameSpecified = false; }
		
		/// <summary>
		/// leaderId and leaderName (tags 18 and 19) follow the same pattern, and leaderName reads
		/// as an empty string when absent.
		/// </summary>
		private long? _leaderId;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"leaderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long leaderId
		{
			get { return this._leaderId ?? default(long); }
			set { this._leaderId = value; }
		}
		public long getLeaderId()
		{
			return this._leaderId ?? default(long);
		}
		public void setLeaderId(long value)
		{
			this._leaderId = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool leaderIdSpecified
		{
			get { return this._leaderId != null; }
			set { if (value == (this._leaderId == null)) this._leaderId = value ? this.leaderId : (long?)null; }
		}
		private bool ShouldSerializeleaderId() { return leaderIdSpecified; }
		private void ResetleaderId() { leaderIdSpecified = false; }
		
		private string _leaderName;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"leaderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string leaderName
		{
			get { return this._leaderName ?? ""; }
			set { this._leaderName = value; }
		}
		public string getLeaderName()
		{
			return this._leaderName ?? "";
		}
		public void setLeaderName(string value)
		{
			this._leaderName = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool leaderNameSpecified
		{
			get { return this._leaderName != null; }
			// As with the other strings, setting leaderNameSpecified to true on an absent field
			// makes it a present, empty string that will be written.
			set { if (value == (this._leaderName == null)) this._leaderName = value ? this.leaderName : (string)null; }
		}
		private bool ShouldSerializeleaderName() { return leaderNameSpecified; }
		/// <summary>
		/// Resetting leaderName clears only this field and leaves the presence of every other field
		/// unchanged.
		/// </summary>
		private void ResetleaderName() { leaderNameSpecified = false; }
	}
	
}
