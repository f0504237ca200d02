/*
 * Defines protobuf-net message contracts for equipping, using, selling and granting items, for
 * buying bag slots, for item display and cooldown refreshes, and for a flight path request. Each
 * class pairs a private backing field with a ProtoMember property, get/set method twins and an
 * Update method that merges another instance into this one. Required scalars are copied on every
 * Update. Optional scalars use a nullable field whose null state is exposed through a Specified
 * flag, and they are copied only when present. Repeated fields are getter-only lists that Update
 * replaces only from a non-empty source list.
 */
namespace msg {

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSItemEquipPutOn")]
	public class CSItemEquipPutOn : Utils.msg_base {
		public CSItemEquipPutOn() {}
		        
		private long _itemId;
		/// <summary>
		/// The required field is copied unconditionally, so a source holding zero overwrites any id
		/// already stored here.
		/// </summary>
		public void UpdateCSItemEquipPutOn(CSItemEquipPutOn target) {
			itemId = target.itemId;
		}
		/// <summary>
		/// TwosComplement writes a signed varint, so a negative id takes ten bytes on the wire;
		/// IsRequired makes the field be written even when it is zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long itemId {
			get { return _itemId; }
			set { _itemId = value; }
		}
		/// <summary>
		/// These twins read and write the same backing field as the property and add no checks of
		/// their own.
		/// </summary>
		public long getItemId() { return _itemId; }
		public void setItemId(long value) { _itemId = value; }
		    
		public override int _msgid() { return MsgDef.CSItemEquipPutOn; }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCItemEquipPutOn")]
	public class SCItemEquipPutOn : Utils.msg_base {
		public SCItemEquipPutOn() {}
		        
		private bool _result = default(bool);
		/// <summary>
		/// result is required and always overwritten, so merging a default source resets it to
		/// false.
		/// </summary>
		public void UpdateSCItemEquipPutOn(SCItemEquipPutOn target) {
			result = target.result;
		}
		/// <summary>
		/// Because the field is required, false is serialized explicitly rather than omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool result {
			get { return _result; }
			set { _result = value; }
		}
		public bool getResult() { return _result; }
		public void setResult(bool value) { _result = value; }
		    
		public override int _msgid() { return MsgDef.SCItemEquipPutOn; }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSItemEquipTakeOff")]
	public class CSItemEquipTakeOff : Utils.msg_base {
		public CSItemEquipTakeOff() {}
		        
		private long _itemId;
		public void UpdateCSItemEquipTakeOff(CSItemEquipTakeOff target) {
			// Same unconditional copy as the put-on request: a zero id in the source replaces the
			// one held here.
			itemId = target.itemId;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long itemId {
			get { return _itemId; }
			set { _itemId = value; }
		}
		public long getItemId() { return _itemId; }
		public void setItemId(long value) { _itemId = value; }
		    
		public override int _msgid() { return MsgDef.CSItemEquipTakeOff; }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCItemEquipTakeOff")]
	public class SCItemEquipTakeOff : Utils.msg_base {
		public SCItemEquipTakeOff() {}
		        
		private bool _result = default(bool);
		public void UpdateSCItemEquipTakeOff(SCItemEquipTakeOff target) {
			// Always copied, including a false result from the source.
			result = target.result;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool result {
			get { return _result; }
			set { _result = value; }
		}
		public bool getResult() { return _result; }
		public void setResult(bool value) { _result = value; }
		    
		public override int _msgid() { return MsgDef.SCItemEquipTakeOff; }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCItemChange")]
	public class SCItemChange : Utils.msg_base {
		public SCItemChange() {}
		        
		/// <summary>
		/// The three lists travel as repeated fields 1 to 3, and DItem is a reference type, so
		/// copying a list through Update shares the item objects instead of cloning them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DItem> _add = new global::System.Collections.Generic.List<DItem>();
		private readonly global::System.Collections.Generic.List<DItem> _mod = new global::System.Collections.Generic.List<DItem>();
		private readonly global::System.Collections.Generic.List<DItem> _del = new global::System.Collections.Generic.List<DItem>();
		private bool? _newly;
		private int _bagType;
		/// <summary>
		/// Each list is handled on its own: a non-empty source list replaces this one and an empty
		/// one leaves it alone. For example, a source with only del filled keeps this message's add
		/// and mod as they were.
		/// </summary>
		public void UpdateSCItemChange(SCItemChange target) {
			        if(target.add.Count > 0) {
			_add.Clear();
			for(int n=0;n<target.add.Count;n++) {
				_add.Add(target.add[n]);
			}
		}
		        if(target.mod.Count > 0) {
			_mod.Clear();
			for(int n=0;n<target.mod.Count;n++) {
				_mod.Add(target.mod[n]);
			}
		}
		        if(target.del.Count > 0) {
			_del.Clear();
			for(int n=0;n<target.del.Count;n++) {
				_del.Add(target.del[n]);
			}
		}
		        // newly is copied only when the source marked it present, while bagType is
		        // required and always overwritten.
		        if(target.newlySpecified) { newly = target.newly; }
			bagType = target.bagType;
		}
		[global::ProtoBuf.ProtoMember(1, Name=@"add", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DItem> add {
			get { return _add; }
		}
		  
		[global::ProtoBuf.ProtoMember(2, Name=@"mod", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DItem> mod {
			get { return _mod; }
		}
		  
		[global::ProtoBuf.ProtoMember(3, Name=@"del", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DItem> del {
			get { return _del; }
		}
		  
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newly", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool newly {
			// An absent value reads as false, the same as an explicit false, so check
			// newlySpecified to tell the two apart.
			get { return _newly ?? default(bool); }
			set { _newly = value; }
		}
		public bool getNewly() { return _newly ?? default(bool); }
		public void setNewly(bool value) { _newly = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool newlySpecified {
			get { return _newly != null; }
			// Acts only when the flag changes: setting true on a null field stores the default
			// false and marks it present, setting false clears it to null, and repeating the
			// current state does nothing.
			set { if (value == (_newly == null)) _newly = value ? newly : (bool?)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerialize and Reset methods by naming convention, so newly is
		/// written only when present and a reset makes it absent again.
		/// </summary>
		private bool ShouldSerializenewly() { return newlySpecified; }
		private void Resetnewly() { newlySpecified = false; }
		  
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"bagType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bagType {
			get { return _bagType; }
			set { _bagType = value; }
		}
		public int getBagType() { return _bagType; }
		public void setBagType(int value) { _bagType = value; }
		    
		public override int _msgid() { return MsgDef.SCItemChange; }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSItemUse")]
	public class CSItemUse : Utils.msg_base {
		public CSItemUse() {}
		        
		/// <summary>
		/// Nullable fields let id and num be absent independently; their getters return zero while
		/// absent.
		/// </summary>
		private long? _id;
		private int? _num;
		/// <summary>
		/// Each optional value is copied only if the source has it. For example, a source with id
		/// set and num absent changes only id here and keeps this message's num.
		/// </summary>
		public void UpdateCSItemUse(CSItemUse target) {
			        if(target.idSpecified) { id = target.id; }
			        if(target.numSpecified) { num = target.num; }
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long id {
			get { return _id ?? default(long); }
			set { _id = value; }
		}
		public long getId() { return _id ?? default(long); }
		public void setId(long value) { _id = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool idSpecified {
			get { return _id != null; }
			// Example: with _id null, idSpecified = true stores 0L and marks id present;
			// idSpecified = false then sets it back to null.
			set { if (value == (_id == null)) _id = value ? id : (long?)null; }
		}
		private bool ShouldSerializeid() { return idSpecified; }
		private void Resetid() { idSpecified = false; }
		  
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num {
			get { return _num ?? default(int); }
			set { _num = value; }
		}
		public int getNum() { return _num ?? default(int); }
		public void setNum(int value) { _num = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool numSpecified {
			get { return _num != null; }
			// Same pattern as idSpecified: turning the flag on stores 0, turning it off drops the
			// value.
			set { if (value == (_num == null)) _num = value ? num : (int?)null; }
		}
		private bool ShouldSerializenum() { return numSpecified; }
		private void Resetnum() { numSpecified = false; }
		    
		public override int _msgid() { return MsgDef.CSItemUse; }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCItemUse")]
	public class SCItemUse : Utils.msg_base {
		public SCItemUse() {}
		        
		/// <summary>
		/// The result here is an int sent as a signed varint rather than a bool, and it is
		/// required, so zero is written too.
		/// </summary>
		private int _result = default(int);
		public void UpdateSCItemUse(SCItemUse target) {
			result = target.result;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result {
			get { return _result; }
			set { _result = value; }
		}
		public int getResult() { return _result; }
		public void setResult(int value) { _result = value; }
		    
		public override int _msgid() { return MsgDef.SCItemUse; }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSItemBagSell")]
	public class CSItemBagSell : Utils.msg_base {
		public CSItemBagSell() {}
		        
		private long? _itemId;
		private int? _num;
		/// <summary>
		/// Follows the same optional-merge rule as the use request: only present values in the
		/// source replace values here.
		/// </summary>
		public void UpdateCSItemBagSell(CSItemBagSell target) {
			        if(target.itemIdSpecified) { itemId = target.itemId; }
			        if(target.numSpecified) { num = target.num; }
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long itemId {
			get { return _itemId ?? default(long); }
			set { _itemId = value; }
		}
		public long getItemId() { return _itemId ?? default(long); }
		public void setItemId(long value) { _itemId = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool itemIdSpecified {
			get { return _itemId != null; }
			// Setting itemIdSpecified to true on an absent id stores 0L; the value is then written
			// as present with zero.
			set { if (value == (_itemId == null)) _itemId = value ? itemId : (long?)null; }
		}
		private bool ShouldSerializeitemId() { return itemIdSpecified; }
		private void ResetitemId() { itemIdSpecified = false; }
		  
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num {
			get { return _num ?? default(int); }
			set { _num = value; }
		}
		public int getNum() { return _num ?? default(int); }
		public void setNum(int value) { _num = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool numSpecified {
			get { return _num != null; }
			set { if (value == (_num == null)) _num = value ? num : (int?)null; }
		}
		private bool ShouldSerializenum() { return numSpecified; }
		private void Resetnum() { numSpecified = false; }
		    
		public override int _msgid() { return MsgDef.CSItemBagSell; }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSAutoSell")]
	public class CSAutoSell : Utils.msg_base {
		public CSAutoSell() {}
		        
		/// <summary>
		/// types is a repeated int field with no packing option set, and starts empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _types = new global::System.Collections.Generic.List<int>();
		public void UpdateCSAutoSell(CSAutoSell target) {
			        // An empty source list keeps the current types, so a merge cannot clear them.
			        if(target.types.Count > 0) {
			_types.Clear();
			for(int n=0;n<target.types.Count;n++) {
				_types.Add(target.types[n]);
			}
		}
		    }
		[global::ProtoBuf.ProtoMember(1, Name=@"types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> types {
			get { return _types; }
		}
		    
		public override int _msgid() { return MsgDef.CSAutoSell; }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSGmAddItem")]
	public class CSGmAddItem : Utils.msg_base {
		public CSGmAddItem() {}
		        
		private int? _sn;
		private int? _num;
		/// <summary>
		/// Merges sn and num independently, each only when the source has it present.
		/// </summary>
		public void UpdateCSGmAddItem(CSGmAddItem target) {
			        if(target.snSpecified) { sn = target.sn; }
			        if(target.numSpecified) { num = target.num; }
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn {
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		public int getSn() { return _sn ?? default(int); }
		public void setSn(int value) { _sn = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified {
			get { return _sn != null; }
			// With _sn null, snSpecified = true stores 0 and marks sn present.
			set { if (value == (_sn == null)) _sn = value ? sn : (int?)null; }
		}
		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }
		  
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num {
			get { return _num ?? default(int); }
			set { _num = value; }
		}
		public int getNum() { return _num ?? default(int); }
		public void setNum(int value) { _num = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool numSpecified {
			get { return _num != null; }
			set { if (value == (_num == null)) _num = value ? num : (int?)null; }
		}
		private bool ShouldSerializenum() { return numSpecified; }
		private void Resetnum() { numSpecified = false; }
		    
		public override int _msgid() { return MsgDef.CSGmAddItem; }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCGmAddItem")]
	public class SCGmAddItem : Utils.msg_base {
		public SCGmAddItem() {}
		        
		/// <summary>
		/// Unlike the other result fields, this one is optional, so result false and result absent
		/// are separate states seen through resultSpecified.
		/// </summary>
		private bool? _result;
		public void UpdateSCGmAddItem(SCGmAddItem target) {
			        if(target.resultSpecified) { result = target.result; }
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool result {
			get { return _result ?? default(bool); }
			set { _result = value; }
		}
		public bool getResult() { return _result ?? default(bool); }
		public void setResult(bool value) { _result = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool resultSpecified {
			get { return _result != null; }
			// Turning the flag on for an absent result stores false and marks it present.
			set { if (value == (_result == null)) _result = value ? result : (bool?)null; }
		}
		private bool ShouldSerializeresult() { return resultSpecified; }
		private void Resetresult() { resultSpecified = false; }
		    
		public override int _msgid() { return MsgDef.SCGmAddItem; }
	}
	/// <summary>
	/// 对比身上装备，有更高评分的装备通知
	/// </summary>

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCItemNotifyNewEquipment")]
	public class SCItemNotifyNewEquipment : Utils.msg_base {
		public SCItemNotifyNewEquipment() {}
		        
		/// <summary>
		/// equipment starts null even though field 1 is marked required.
		/// </summary>
		private DItem _equipment = null;
		private int? _combatAdd;
		/// <summary>
		/// Merges field by field into an owned DItem through UpdateDItem instead of sharing the
		/// source object, creating that DItem on first use; a null source equipment leaves the
		/// current one in place.
		/// </summary>
		public void UpdateSCItemNotifyNewEquipment(SCItemNotifyNewEquipment target) {
			        if(target.equipment != null) {
			if(_equipment == null)
				_equipment = new DItem();
			_equipment.UpdateDItem(target.equipment);
		}
		        // combatAdd is copied only when the source has it present.
		        if(target.combatAddSpecified) { combatAdd = target.combatAdd; }
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DItem equipment {
			get { return _equipment; }
			set { _equipment = value; }
		}
		public DItem getEquipment() { return _equipment; }
		/// <summary>
		/// setEquipment and the property setter replace the reference outright, unlike Update,
		/// which merges into the existing object.
		/// </summary>
		public void setEquipment(DItem value) { _equipment = value; }
		  
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"combatAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int combatAdd {
			get { return _combatAdd ?? default(int); }
			set { _combatAdd = value; }
		}
		public int getCombatAdd() { return _combatAdd ?? default(int); }
		public void setCombatAdd(int value) { _combatAdd = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool combatAddSpecified {
			get { return _combatAdd != null; }
			set { if (value == (_combatAdd == null)) _combatAdd = value ? combatAdd : (int?)null; }
		}
		private bool ShouldSerializecombatAdd() { return combatAddSpecified; }
		private void ResetcombatAdd() { combatAddSpecified = false; }
		    
		public override int _msgid() { return MsgDef.SCItemNotifyNewEquipment; }
	}
	/// <summary>
	/// 购买背包格子
	/// </summary>

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSAddItemBag")]
	public class CSAddItemBag : Utils.msg_base {
		public CSAddItemBag() {}
		        
		private int _index;
		public void UpdateCSAddItemBag(CSAddItemBag target) {
			// index is required and always copied, zero included.
			index = target.index;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index {
			get { return _index; }
			set { _index = value; }
		}
		public int getIndex() { return _index; }
		public void setIndex(int value) { _index = value; }
		    
		public override int _msgid() { return MsgDef.CSAddItemBag; }
	}
	/// <summary>
	/// 购买背包格子结果
	/// </summary>

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCAddItemBagResult")]
	public class SCAddItemBagResult : Utils.msg_base {
		public SCAddItemBagResult() {}
		        
		private bool _result = default(bool);
		private int? _itemBagNum;
		public void UpdateSCAddItemBagResult(SCAddItemBagResult target) {
			// result is always copied, but itemBagNum only when present, so a merge without
			// itemBagNum keeps the previous count.
			result = target.result;
			        if(target.itemBagNumSpecified) { itemBagNum = target.itemBagNum; }
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool result {
			get { return _result; }
			set { _result = value; }
		}
		public bool getResult() { return _result; }
		public void setResult(bool value) { _result = value; }
		  
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemBagNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int itemBagNum {
			get { return _itemBagNum ?? default(int); }
			set { _itemBagNum = value; }
		}
		public int getItemBagNum() { return _itemBagNum ?? default(int); }
		public void setItemBagNum(int value) { _itemBagNum = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool itemBagNumSpecified {
			get { return _itemBagNum != null; }
			// Turning itemBagNumSpecified on for an absent count stores 0 and marks it present.
			set { if (value == (_itemBagNum == null)) _itemBagNum = value ? itemBagNum : (int?)null; }
		}
		private bool ShouldSerializeitemBagNum() { return itemBagNumSpecified; }
		private void ResetitemBagNum() { itemBagNumSpecified = false; }
		    
		public override int _msgid() { return MsgDef.SCAddItemBagResult; }
	}
	/// <summary>
	/// 获得道具信息
	/// </summary>

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DGainItemInfo")]
	public class DGainItemInfo : Utils.msg_base {
		public DGainItemInfo() {}
		        
		/// <summary>
		/// This class has no _msgid override of its own and is carried as an element of
		/// SCItemShow.gainitems.
		/// </summary>
		private int _sn;
		private int _num;
		private int? _quality;
		/// <summary>
		/// sn and num are required and always copied; quality is optional and copied only when
		/// present.
		/// </summary>
		public void UpdateDGainItemInfo(DGainItemInfo target) {
			sn = target.sn;
			num = target.num;
			        if(target.qualitySpecified) { quality = target.quality; }
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn {
			get { return _sn; }
			set { _sn = value; }
		}
		public int getSn() { return _sn; }
		public void setSn(int value) { _sn = value; }
		  
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num {
			get { return _num; }
			set { _num = value; }
		}
		public int getNum() { return _num; }
		public void setNum(int value) { _num = value; }
		  
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int quality {
			get { return _quality ?? default(int); }
			set { _quality = value; }
		}
		public int getQuality() { return _quality ?? default(int); }
		public void setQuality(int value) { _quality = value; }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool qualitySpecified {
			get { return _quality != null; }
			// Turning qualitySpecified on for an absent quality stores 0 and marks it present.
			set { if (value == (_quality == null)) _quality = value ? quality : (int?)null; }
		}
		private bool ShouldSerializequality() { return qualitySpecified; }
		private void Resetquality() { qualitySpecified = false; }
		    }
	/// <summary>
	/// 道具获得显示，剩余道具满飘提示
	/// </summary>

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCItemShow")]
	public class SCItemShow : Utils.msg_base {
		public SCItemShow() {}
		        
		/// <summary>
		/// Elements are DGainItemInfo references added directly, so after Update both messages
		/// share the same entry objects.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DGainItemInfo> _gainitems = new global::System.Collections.Generic.List<DGainItemInfo>();
		public void UpdateSCItemShow(SCItemShow target) {
			        // A non-empty source list replaces gainitems; an empty one keeps the current
			        // entries.
			        if(target.gainitems.Count > 0) {
			_gainitems.Clear();
			for(int n=0;n<target.gainitems.Count;n++) {
				_gainitems.Add(target.gainitems[n]);
			}
		}
		    }
		[global::ProtoBuf.ProtoMember(1, Name=@"gainitems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DGainItemInfo> gainitems {
			get { return _gainitems; }
		}
		    
		public override int _msgid() { return MsgDef.SCItemShow; }
	}
	/// <summary>
	/// 道具CD数据刷新
	/// </summary>

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCItemUseCDUpdate")]
	public class SCItemUseCDUpdate : Utils.msg_base {
		public SCItemUseCDUpdate() {}
		        
		private readonly global::System.Collections.Generic.List<DItemCD> _itemCDs = new global::System.Collections.Generic.List<DItemCD>();
		public void UpdateSCItemUseCDUpdate(SCItemUseCDUpdate target) {
			        // itemCDs follows the same rule: replaced only from a non-empty source,
			        // otherwise kept.
			        if(target.itemCDs.Count > 0) {
			_itemCDs.Clear();
			for(int n=0;n<target.itemCDs.Count;n++) {
				_itemCDs.Add(target.itemCDs[n]);
			}
		}
		    }
		[global::ProtoBuf.ProtoMember(1, Name=@"itemCDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DItemCD> itemCDs {
			get { return _itemCDs; }
		}
		    
		public override int _msgid() { return MsgDef.SCItemUseCDUpdate; }
	}

}// end of namespace msg

namespace msg {

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSFlyUp")]
	public class CSFlyUp : Utils.msg_base {
		public CSFlyUp() {}
		        
		/// <summary>
		/// paths and speeds are separate repeated fields, and nothing here checks that their
		/// lengths match.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DVector3> _paths = new global::System.Collections.Generic.List<DVector3>();
		private readonly global::System.Collections.Generic.List<float> _speeds = new global::System.Collections.Generic.List<float>();
		private int _flySn;
		/// <summary>
		/// Each list is replaced independently and only from a non-empty source. A source carrying
		/// paths but no speeds therefore leaves new paths paired with this message's old speeds.
		/// flySn is always copied.
		/// </summary>
		public void UpdateCSFlyUp(CSFlyUp target) {
			        if(target.paths.Count > 0) {
			_paths.Clear();
			for(int n=0;n<target.paths.Count;n++) {
				_paths.Add(target.paths[n]);
			}
		}
		        if(target.speeds.Count > 0) {
			_speeds.Clear();
			for(int n=0;n<target.speeds.Count;n++) {
				_speeds.Add(target.speeds[n]);
			}
		}
			flySn = target.flySn;
		}
		[global::ProtoBuf.ProtoMember(1, Name=@"paths", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DVector3> paths {
			get { return _paths; }
		}
		  
		/// <summary>
		/// FixedSize writes each float as a fixed 32-bit value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"speeds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public global::System.Collections.Generic.List<float> speeds {
			get { return _speeds; }
		}
		  
		/// <summary>
		/// flySn is required, so it is written even when zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"flySn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int flySn {
			get { return _flySn; }
			set { _flySn = value; }
		}
		public int getFlySn() { return _flySn; }
		public void setFlySn(int value) { _flySn = value; }
		    
		public override int _msgid() { return MsgDef.CSFlyUp; }
	}

}
