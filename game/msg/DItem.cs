/*
 * Holds one item as a protobuf-net message: four required numbers, two optional values tracked
 * through nullable fields, a list of properties and two optional nested messages. Each value can
 * be reached both as a property, which the serializer uses, and as get/set methods. UpdateDItem
 * merges another instance into this one in place, so a partial message only changes what it
 * actually carries.
 */
using System;
using System.Collections.Generic;

namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DItem")]
	public class DItem : Utils.msg_base
	{
		private int _sn;
		private int _num;
		private long _itemId;
		private int _position;
		/// <summary>
		/// Nullable so that an absent value can be told apart from false; null means the field is
		/// not written and bind reads as false.
		/// </summary>
		private bool? _bind;
		private int? _score;
		/// <summary>
		/// Readonly and created up front, so baseProp never returns null and deserialization adds
		/// into this same list.
		/// </summary>
		private readonly List<DItemProp> _baseProp = new List<DItemProp>();
		private DItemEquipment _equipment;
		private DItemTreasure _treasure;

		public DItem(){}

		/// <summary>
		/// Merges target into this item, and target must not be null. The four required fields are
		/// always overwritten. Optional values, the list and nested messages change only when
		/// target carries them, so data absent from target never erases what is already here.
		/// </summary>
		public void UpdateDItem( DItem target){
			_sn = target.sn;
			_num = target.num;
			_itemId = target.itemId;
			_position = target.position;
			if(target.bindSpecified)
			{
				_bind = target.bind;
			}
			if(target.scoreSpecified)
			{
				_score = target.score;
			}
 			// An empty list in target leaves the current properties untouched, while a non-empty
 			// one replaces them entirely rather than appending.
 			if(target.baseProp.Count > 0)
			{
 				_baseProp.Clear();
				for (int i = 0; i < target.baseProp.Count; i++)
				{
					_baseProp.Add(target.baseProp[i]);
				}
			}
 			// Nested equipment is merged field by field into the existing object, which is created
 			// first if needed, instead of swapping in target's reference.
 			if(target.equipment != null)
			{
				if(_equipment == null){
				_equipment = new DItemEquipment();
				}
				_equipment.UpdateDItemEquipment(target.equipment);
			}
 			if(target.treasure != null)
			{
				if(_treasure == null){
				_treasure = new DItemTreasure();
				}
				_treasure.UpdateDItemTreasure(target.treasure);
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn; }
			set { _sn = value; }
		}
		public int getSn(){
			return _sn;
		}
		public void setSn(int value){
			_sn = value;
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		public int getNum(){
			return _num;
		}
		public void setNum(int value){
			_num = value;
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		public long getItemId(){
			return _itemId;
		}
		public void setItemId(long value){
			_itemId = value;
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int position
		{
			get { return _position; }
			set { _position = value; }
		}
		public int getPosition(){
			return _position;
		}
		public void setPosition(int value){
			_position = value;
		}
		/// <summary>
		/// The getter turns an unset value into false, so use bindSpecified to tell "unset" from
		/// "false".
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bind
		{
			get { return _bind ?? default(bool); }
			set { _bind = value; }
		}
		public bool getBind(){
			return _bind ?? default(bool);
		}
		public void setBind(bool value){
			_bind = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool bindSpecified
		{
			get { return _bind != null; }
			set
			{
				// Acts only when the requested presence differs from the current one. Turning it
				// on stores the current bind value, which is false while unset; turning it off
				// clears _bind to null.
				if (value == (_bind == null))
					_bind = value ? this.bind : (bool?)null;
			}
		}
		/// <summary>
		/// These follow protobuf-net's ShouldSerialize/Reset naming pattern, so bind is written
		/// only while a value is present, and a reset clears it.
		/// </summary>
		private bool ShouldSerializebind() { return bindSpecified; }
		private void Resetbind() { bindSpecified = false; }
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score ?? default(int); }
			set { _score = value; }
		}
		public int getScore(){
			return _score ?? default(int);
		}
		public void setScore(int value){
			_score = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool scoreSpecified
		{
			get { return _score != null; }
			set
			{
				// Same rule as bindSpecified: with _score null, setting it to true stores 0, and
				// setting it to false drops any score back to null.
				if (value == (_score == null))
					_score = value ? this.score : (int?)null;
			}
		}
		private bool ShouldSerializescore() { return scoreSpecified; }
		private void Resetscore() { scoreSpecified = false; }
		/// <summary>
		/// This property has no setter, so deserialization fills the existing readonly list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"baseProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DItemProp> baseProp
		{
			get { return _baseProp; }
		}
  
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"equipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DItemEquipment equipment
		{
			get { return _equipment; }
			set { _equipment = value; }
		}
		public DItemEquipment getEquipment(){
			return _equipment;
		}
		public void setEquipment(DItemEquipment value){
			_equipment = value;
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DItemTreasure treasure
		{
			get { return _treasure; }
			set { _treasure = value; }
		}
		public DItemTreasure getTreasure(){
			return _treasure;
		}
		public void setTreasure(DItemTreasure value){
			_treasure = value;
		}
	}
}
