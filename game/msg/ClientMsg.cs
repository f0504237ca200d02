/*
 * Defines protobuf-net contracts for the friend request, search, recommendation, blacklist, enemy
 * list and flower list messages, each derived from Utils.msg_base and named by an id from MsgDef
 * through _msgid. Each scalar field sits in a nullable backing field so that "not sent" can be
 * told apart from a default value. The public property hides that difference, the Specified
 * property exposes it, and the ShouldSerialize/Reset pair lets the serializer leave unset fields
 * out. The Update methods merge another instance into this one field by field. DFlower has no
 * _msgid override and travels as an element of SCGetFlowerList.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Net.Sockets;

using Utils;
                

//auto generated. do not modify.

namespace msg {
#region CLIENTPARSESERVER

//SCRequestFriend
[Serializable, ProtoBuf.ProtoContract(Name = @"SCRequestFriend")]
public class SCRequestFriend : Utils.msg_base {
 
 
	/// <summary>
	/// Null means the field was not set or not received, so an explicit false can still be told
	/// apart from an absent field.
	/// </summary>
	private bool? _isSuccess;

	public SCRequestFriend() {
	}

	//to update exist msg
    public void UpdateSCRequestFriend(SCRequestFriend target) {
		// The value is copied only when the source has it set, so Update merges rather than
		// overwrites: with this true and target unset, this stays true; with target holding false,
		// this becomes false.
		if(target.isSuccessSpecified) {
			_isSuccess = target.isSuccess;
		}
    }

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
	public bool isSuccess {
		// Reads as false when unset, so a caller that needs to tell "absent" from "false" must
		// check isSuccessSpecified first.
		get { return _isSuccess?? default(bool); }
		// Any assignment, false included, makes the field present, so it will be serialized from
		// then on.
		set {_isSuccess = value; }
	}	
	
	public bool getIsSuccess() {
		return _isSuccess?? default(bool);
	}
	public void setIsSuccess(bool value) {
		_isSuccess = value;
	}
	/// <summary>
	/// These attributes keep the presence flag out of XML serialization and property grids, so it
	/// is not treated as a data member there.
	/// </summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool isSuccessSpecified {
		get {return _isSuccess != null; }
		set {
			// The setter acts only when the requested state differs from the current one. Setting
			// true on a null field stores the current getter value, false, so the field becomes
			// present. Setting false on a present field nulls it. Setting true on a field that is
			// already present keeps its value.
			if(value == (_isSuccess == null))
				_isSuccess = value ? isSuccess : (bool?)null;
		}
	}
	/// <summary>
	/// The serializer consults this method, so an unset field is left out of the output instead of
	/// being written as false.
	/// </summary>
	private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
	/// <summary>
	/// Clearing through the Specified setter returns the field to the absent state, not to false.
	/// </summary>
	private void ResetisSuccess() { isSuccessSpecified = false; }

    /// <summary>
    /// Returns the MsgDef constant that identifies this message type.
    /// </summary>
    override public int _msgid() {
        return MsgDef.SCRequestFriend;
    }
 
}

#endregion CLIENTPARSESERVER



#region SERVERPARSECLIENT

//CSAcceptFriend
[Serializable, ProtoBuf.ProtoContract(Name = @"CSAcceptFriend")]
public class CSAcceptFriend : Utils.msg_base {
 
 
	/// <summary>
	/// The list is readonly and its property has no setter, so it is created once per instance and
	/// only ever filled or cleared in place.
	/// </summary>
	private readonly List<long> _reqId = new List<long>();

	public CSAcceptFriend() {
	}

	//to update exist msg
    public void UpdateCSAcceptFriend(CSAcceptFriend target) {
		// An empty source list leaves this list untouched, so Update cannot be used to empty it. A
		// non-empty one replaces the whole contents: [1,2] merged with [3] gives [3], and merged
		// with [] stays [1,2].
		if(target.reqId.Count > 0) {
			_reqId.Clear();
			for (int i=0; i<target.reqId.Count; ++i) {
				_reqId.Add(target.reqId[i]);
			}
		}
    }

	/// <summary>
	/// TwosComplement writes each id as a plain varint, so negative ids take the full ten bytes.
	/// </summary>
	[ProtoBuf.ProtoMember(1, Name=@"reqId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public List<long> reqId {
		get { return _reqId; }
	}

    override public int _msgid() {
        return MsgDef.CSAcceptFriend;
    }
 
}
//CSRefuseFriend
[Serializable, ProtoBuf.ProtoContract(Name = @"CSRefuseFriend")]
public class CSRefuseFriend : Utils.msg_base {
 
 
	/// <summary>
	/// Holds the ids to refuse. Like reqId, it is only mutated in place through the getter.
	/// </summary>
	private readonly List<long> _refuseId = new List<long>();

	public CSRefuseFriend() {
	}

	//to update exist msg
    public void UpdateCSRefuseFriend(CSRefuseFriend target) {
		// Same replace-if-non-empty rule as the accept message. An empty refuseId on the source
		// keeps the current ids.
		if(target.refuseId.Count > 0) {
			_refuseId.Clear();
			for (int i=0; i<target.refuseId.Count; ++i) {
				_refuseId.Add(target.refuseId[i]);
			}
		}
    }

	[ProtoBuf.ProtoMember(1, Name=@"refuseId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public List<long> refuseId {
		get { return _refuseId; }
	}

    override public int _msgid() {
        return MsgDef.CSRefuseFriend;
    }
 
}
//CSSearchFriend
[Serializable, ProtoBuf.ProtoContract(Name = @"CSSearchFriend")]
public class CSSearchFriend : Utils.msg_base {
 
 
	/// <summary>
	/// Null marks the name as absent. An empty string still counts as present and is serialized.
	/// </summary>
	private string _searchName;

	public CSSearchFriend() {
	}

	//to update exist msg
    public void UpdateCSSearchFriend(CSSearchFriend target) {
		if(target.searchNameSpecified) {
			// Only a set name overwrites this one. A target holding "" is set, so it does replace
			// a non-empty name.
			_searchName = target.searchName;
		}
    }

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"searchName", DataFormat = ProtoBuf.DataFormat.Default)]
	public string searchName {
		// Returns "" when unset, so an empty search and a missing one look the same unless
		// searchNameSpecified is checked.
		get { return _searchName?? ""; }
		set {_searchName = value; }
	}	
	
	public string getSearchName() {
		return _searchName?? "";
	}
	public void setSearchName(string value) {
		_searchName = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool searchNameSpecified {
		get {return _searchName != null; }
		set {
			// Turning the flag on for a null name stores "", making it present. Turning it off
			// nulls the name and drops any text it held.
			if(value == (_searchName == null))
				_searchName = value ? searchName : (string)null;
		}
	}
	/// <summary>
	/// An absent name is skipped on output. A set empty name is still written.
	/// </summary>
	private bool ShouldSerializesearchName() { return searchNameSpecified; }
	private void ResetsearchName() { searchNameSpecified = false; }

    override public int _msgid() {
        return MsgDef.CSSearchFriend;
    }
 
}
//CSRecommendFriend
[Serializable, ProtoBuf.ProtoContract(Name = @"CSRecommendFriend")]
public class CSRecommendFriend : Utils.msg_base {

	/// <summary>
	/// Carries no fields. The message id alone is the request, and its Update method has nothing to
	/// merge.
	/// </summary>
	public CSRecommendFriend() {
	}

	//to update exist msg
    public void UpdateCSRecommendFriend(CSRecommendFriend target) {
    }

    override public int _msgid() {
        return MsgDef.CSRecommendFriend;
    }
 
}
//SCRecommendFriend
[Serializable, ProtoBuf.ProtoContract(Name = @"SCRecommendFriend")]
public class SCRecommendFriend : Utils.msg_base {
 
 
	/// <summary>
	/// Receives the recommended friends. The list is created once and filled in place by the
	/// getter's users.
	/// </summary>
	private readonly List<DFriendInfo> _recomlist = new List<DFriendInfo>();

	public SCRecommendFriend() {
	}

	//to update exist msg
    public void UpdateSCRecommendFriend(SCRecommendFriend target) {
		// A non-empty source list replaces the current recommendations. An empty one leaves them
		// as they were.
		if(target.recomlist.Count > 0) {
			_recomlist.Clear();
			for (int i=0; i<target.recomlist.Count; ++i) {
				_recomlist.Add(target.recomlist[i]);
			}
		}
    }

	[ProtoBuf.ProtoMember(1, Name=@"recomlist", DataFormat = ProtoBuf.DataFormat.Default)]
	public List<DFriendInfo> recomlist {
		get { return _recomlist; }
	}

    override public int _msgid() {
        return MsgDef.SCRecommendFriend;
    }
 
}
//SCFriendRequestCount
[Serializable, ProtoBuf.ProtoContract(Name = @"SCFriendRequestCount")]
public class SCFriendRequestCount : Utils.msg_base {
 
 
	/// <summary>
	/// Null separates an unreported count from an explicit zero.
	/// </summary>
	private int? _count;

	public SCFriendRequestCount() {
	}

	//to update exist msg
    public void UpdateSCFriendRequestCount(SCFriendRequestCount target) {
		// A count of 0 on the target is still specified and overwrites this count. Only an unset
		// count is skipped.
		if(target.countSpecified) {
			_count = target.count;
		}
    }

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int count {
		get { return _count?? default(int); }
		set {_count = value; }
	}	
	
	public int getCount() {
		return _count?? default(int);
	}
	public void setCount(int value) {
		_count = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool countSpecified {
		get {return _count != null; }
		set {
			if(value == (_count == null))
				_count = value ? count : (int?)null;
		}
	}
	private bool ShouldSerializecount() { return countSpecified; }
	private void Resetcount() { countSpecified = false; }

    override public int _msgid() {
        return MsgDef.SCFriendRequestCount;
    }
 
}
//CSGetBlacklist
[Serializable, ProtoBuf.ProtoContract(Name = @"CSGetBlacklist")]
public class CSGetBlacklist : Utils.msg_base {

	/// <summary>
	/// An empty request whose id alone asks for the blacklist.
	/// </summary>
	public CSGetBlacklist() {
	}

	//to update exist msg
    public void UpdateCSGetBlacklist(CSGetBlacklist target) {
    }

    override public int _msgid() {
        return MsgDef.CSGetBlacklist;
    }
 
}
//SCGetBlacklist
[Serializable, ProtoBuf.ProtoContract(Name = @"SCGetBlacklist")]
public class SCGetBlacklist : Utils.msg_base {
 
 
	/// <summary>
	/// Holds the blacklist entries. It is only mutated in place, because the property exposes no
	/// setter.
	/// </summary>
	private readonly List<DFriendInfo> _list = new List<DFriendInfo>();

	public SCGetBlacklist() {
	}

	//to update exist msg
    public void UpdateSCGetBlacklist(SCGetBlacklist target) {
		// With target.list empty, this list keeps its entries; otherwise it becomes an
		// element-by-element copy of target.list in the same order.
		if(target.list.Count > 0) {
			_list.Clear();
			for (int i=0; i<target.list.Count; ++i) {
				_list.Add(target.list[i]);
			}
		}
    }

	[ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = ProtoBuf.DataFormat.Default)]
	public List<DFriendInfo> list {
		get { return _list; }
	}

    override public int _msgid() {
        return MsgDef.SCGetBlacklist;
    }
 
}
//CSAddBlacklist
[Serializable, ProtoBuf.ProtoContract(Name = @"CSAddBlacklist")]
public class CSAddBlacklist : Utils.msg_base {
 
 
	/// <summary>
	/// Null means no player id was given. Reads through humanId then yield 0.
	/// </summary>
	private long? _humanId;

	public CSAddBlacklist() {
	}

	//to update exist msg
    public void UpdateCSAddBlacklist(CSAddBlacklist target) {
		// The id is copied only when present on the source, so a target with id 0 set still
		// overwrites.
		if(target.humanIdSpecified) {
			_humanId = target.humanId;
		}
    }

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"humanId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long humanId {
		get { return _humanId?? default(long); }
		set {_humanId = value; }
	}	
	
	public long getHumanId() {
		return _humanId?? default(long);
	}
	public void setHumanId(long value) {
		_humanId = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool humanIdSpecified {
		get {return _humanId != null; }
		set {
			if(value == (_humanId == null))
				_humanId = value ? humanId : (long?)null;
		}
	}
	private bool ShouldSerializehumanId() { return humanIdSpecified; }
	private void ResethumanId() { humanIdSpecified = false; }

    override public int _msgid() {
        return MsgDef.CSAddBlacklist;
    }
 
}
//CSRemoveBlacklist
[Serializable, ProtoBuf.ProtoContract(Name = @"CSRemoveBlacklist")]
public class CSRemoveBlacklist : Utils.msg_base {
 
 
	/// <summary>
	/// Same presence-tracked id as in CSAddBlacklist, here naming the entry to remove.
	/// </summary>
	private long? _humanId;

	public CSRemoveBlacklist() {
	}

	//to update exist msg
    public void UpdateCSRemoveBlacklist(CSRemoveBlacklist target) {
		// Merges only a specified id, leaving this one intact otherwise.
		if(target.humanIdSpecified) {
			_humanId = target.humanId;
		}
    }

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"humanId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long humanId {
		get { return _humanId?? default(long); }
		set {_humanId = value; }
	}	
	
	public long getHumanId() {
		return _humanId?? default(long);
	}
	public void setHumanId(long value) {
		_humanId = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool humanIdSpecified {
		get {return _humanId != null; }
		set {
			if(value == (_humanId == null))
				_humanId = value ? humanId : (long?)null;
		}
	}
	private bool ShouldSerializehumanId() { return humanIdSpecified; }
	private void ResethumanId() { humanIdSpecified = false; }

    override public int _msgid() {
        return MsgDef.CSRemoveBlacklist;
    }
 
}
//CSGetEnemyList
[Serializable, ProtoBuf.ProtoContract(Name = @"CSGetEnemyList")]
public class CSGetEnemyList : Utils.msg_base {

	/// <summary>
	/// Carries no fields. Sending it asks for the enemy list.
	/// </summary>
	public CSGetEnemyList() {
	}

	//to update exist msg
    public void UpdateCSGetEnemyList(CSGetEnemyList target) {
    }

    override public int _msgid() {
        return MsgDef.CSGetEnemyList;
    }
 
}
//SCGetEnemyList
[Serializable, ProtoBuf.ProtoContract(Name = @"SCGetEnemyList")]
public class SCGetEnemyList : Utils.msg_base {
 
 
	/// <summary>
	/// Tracked separately from the list, so max can be present while the list is empty.
	/// </summary>
	private int? _max;
	/// <summary>
	/// Holds the enemy entries. It is readonly and mutated in place only.
	/// </summary>
	private readonly List<DEnemyInfo> _list = new List<DEnemyInfo>();

	public SCGetEnemyList() {
	}

	//to update exist msg
    public void UpdateSCGetEnemyList(SCGetEnemyList target) {
		// Both fields merge independently. A target with max=20 and an empty list updates max to
		// 20 and keeps the current list.
		if(target.maxSpecified) {
			_max = target.max;
		}
		// A non-empty source list replaces the entries completely, so entries are not appended to
		// the old ones.
		if(target.list.Count > 0) {
			_list.Clear();
			for (int i=0; i<target.list.Count; ++i) {
				_list.Add(target.list[i]);
			}
		}
    }

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"max", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int max {
		get { return _max?? default(int); }
		set {_max = value; }
	}	
	
	public int getMax() {
		return _max?? default(int);
	}
	public void setMax(int value) {
		_max = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool maxSpecified {
		get {return _max != null; }
		set {
			if(value == (_max == null))
				_max = value ? max : (int?)null;
		}
	}
	private bool ShouldSerializemax() { return maxSpecified; }
	private void Resetmax() { maxSpecified = false; }
	/// <summary>
	/// Field number 2 follows max's number 1. Changing either number breaks compatibility with
	/// already encoded data.
	/// </summary>
	[ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = ProtoBuf.DataFormat.Default)]
	public List<DEnemyInfo> list {
		get { return _list; }
	}

    override public int _msgid() {
        return MsgDef.SCGetEnemyList;
    }
 
}
//CSRemoveEnemy
[Serializable, ProtoBuf.ProtoContract(Name = @"CSRemoveEnemy")]
public class CSRemoveEnemy : Utils.msg_base {
 
 
	/// <summary>
	/// Null means no id was set. The getter then returns 0.
	/// </summary>
	private long? _humanId;

	public CSRemoveEnemy() {
	}

	//to update exist msg
    public void UpdateCSRemoveEnemy(CSRemoveEnemy target) {
		// Copies the id only when the source has it specified.
		if(target.humanIdSpecified) {
			_humanId = target.humanId;
		}
    }

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"humanId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long humanId {
		get { return _humanId?? default(long); }
		set {_humanId = value; }
	}	
	
	public long getHumanId() {
		return _humanId?? default(long);
	}
	public void setHumanId(long value) {
		_humanId = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool humanIdSpecified {
		get {return _humanId != null; }
		set {
			if(value == (_humanId == null))
				_humanId = value ? humanId : (long?)null;
		}
	}
	private bool ShouldSerializehumanId() { return humanIdSpecified; }
	private void ResethumanId() { humanIdSpecified = false; }

    override public int _msgid() {
        return MsgDef.CSRemoveEnemy;
    }
 
}
//DFlower
[Serializable, ProtoBuf.ProtoContract(Name = @"DFlower")]
public class DFlower : Utils.msg_base {
 
 
	/// <summary>
	/// Each field is nullable, so a DFlower can carry any subset of its eight fields and the rest
	/// stay absent.
	/// </summary>
	private int? _sn;
	private string _name;
	private string _model;
	private int? _currency;
	private int? _price;
	private int? _vipLevel;
	private int? _count;
	private string _info;

	public DFlower() {
	}

	//to update exist msg
    public void UpdateDFlower(DFlower target) {
		// Each field is merged on its own. A target with only price=50 set changes price and
		// leaves sn, name and the rest as they were.
		if(target.snSpecified) {
			_sn = target.sn;
		}
		if(target.nameSpecified) {
			_name = target.name;
		}
		if(target.modelSpecified) {
			_model = target.model;
		}
		if(target.currencySpecified) {
			_currency = target.currency;
		}
		if(target.priceSpecified) {
			_price = target.price;
		}
		if(target.vipLevelSpecified) {
			_vipLevel = target.vipLevel;
		}
		if(target.countSpecified) {
			_count = target.count;
		}
		if(target.infoSpecified) {
			_info = target.info;
		}
    }

	/// <summary>
	/// Field numbers 1 to 8 follow declaration order. These numbers, not the names, identify fields
	/// on the wire.
	/// </summary>
	[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sn", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int sn {
		get { return _sn?? default(int); }
		set {_sn = value; }
	}	
	
	public int getSn() {
		return _sn?? default(int);
	}
	public void setSn(int value) {
		_sn = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool snSpecified {
		get {return _sn != null; }
		set {
			if(value == (_sn == null))
				_sn = value ? sn : (int?)null;
		}
	}
	private bool ShouldSerializesn() { return snSpecified; }
	private void Resetsn() { snSpecified = false; }

	[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
	public string name {
		// Unset reads as "", so an absent name is indistinguishable from an empty one without
		// nameSpecified.
		get { return _name?? ""; }
		set {_name = value; }
	}	
	
	public string getName() {
		return _name?? "";
	}
	public void setName(string value) {
		_name = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool nameSpecified {
		get {return _name != null; }
		set {
			// Setting nameSpecified true on a null name stores "", which then serializes as a
			// present empty string.
			if(value == (_name == null))
				_name = value ? name : (string)null;
		}
	}
	private bool ShouldSerializename() { return nameSpecified; }
	private void Resetname() { nameSpecified = false; }

	[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"model", DataFormat = ProtoBuf.DataFormat.Default)]
	public string model {
		get { return _model?? ""; }
		set {_model = value; }
	}	
	
	public string getModel() {
		return _model?? "";
	}
	public void setModel(string value) {
		_model = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool modelSpecified {
		get {return _model != null; }
		set {
			if(value == (_model == null))
				_model = value ? model : (string)null;
		}
	}
	private bool ShouldSerializemodel() { return modelSpecified; }
	private void Resetmodel() { modelSpecified = false; }

	[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currency", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int currency {
		get { return _currency?? default(int); }
		set {_currency = value; }
	}	
	
	public int getCurrency() {
		return _currency?? default(int);
	}
	public void setCurrency(int value) {
		_currency = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool currencySpecified {
		get {return _currency != null; }
		set {
			if(value == (_currency == null))
				_currency = value ? currency : (int?)null;
		}
	}
	private bool ShouldSerializecurrency() { return currencySpecified; }
	private void Resetcurrency() { currencySpecified = false; }

	[ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int price {
		get { return _price?? default(int); }
		set {_price = value; }
	}	
	
	public int getPrice() {
		return _price?? default(int);
	}
	public void setPrice(int value) {
		_price = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool priceSpecified {
		get {return _price != null; }
		set {
			if(value == (_price == null))
				_price = value ? price : (int?)null;
		}
	}
	private bool ShouldSerializeprice() { return priceSpecified; }
	private void Resetprice() { priceSpecified = false; }

	/// <summary>
	/// Like the other int fields, it reads 0 when unset. Use vipLevelSpecified to tell whether a
	/// level was actually sent.
	/// </summary>
	[ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vipLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int vipLevel {
		get { return _vipLevel?? default(int); }
		set {_vipLevel = value; }
	}	
	
	public int getVipLevel() {
		return _vipLevel?? default(int);
	}
	public void setVipLevel(int value) {
		_vipLevel = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool vipLevelSpecified {
		get {return _vipLevel != null; }
		set {
			if(value == (_vipLevel == null))
				_vipLevel = value ? vipLevel : (int?)null;
		}
	}
	private bool ShouldSerializevipLevel() { return vipLevelSpecified; }
	private void ResetvipLevel() { vipLevelSpecified = false; }

	/// <summary>
	/// This count is numbered 7 within DFlower. It is separate from SCFriendRequestCount's count,
	/// which is number 1 in its own message.
	/// </summary>
	[ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int count {
		get { return _count?? default(int); }
		set {_count = value; }
	}	
	
	public int getCount() {
		return _count?? default(int);
	}
	public void setCount(int value) {
		_count = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool countSpecified {
		get {return _count != null; }
		set {
			if(value == (_count == null))
				_count = value ? count : (int?)null;
		}
	}
	private bool ShouldSerializecount() { return countSpecified; }
	private void Resetcount() { countSpecified = false; }

	[ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"info", DataFormat = ProtoBuf.DataFormat.Default)]
	public string info {
		get { return _info?? ""; }
		set {_info = value; }
	}	
	
	public string getInfo() {
		return _info?? "";
	}
	public void setInfo(string value) {
		_info = value;
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool infoSpecified {
		get {return _info != null; }
		set {
			// Clearing infoSpecified nulls the text, so a later serialization omits field 8.
			if(value == (_info == null))
				_info = value ? info : (string)null;
		}
	}
	private bool ShouldSerializeinfo() { return infoSpecified; }
	private void Resetinfo() { infoSpecified = false; }
}
//CSGetFlowerList
[Serializable, ProtoBuf.ProtoContract(Name = @"CSGetFlowerList")]
public class CSGetFlowerList : Utils.msg_base {

	public CSGetFlowerList() {
	}

	//to update exist msg
    public void UpdateCSGetFlowerList(CSGetFlowerList target) {
    }

    override public int _msgid() {
        return MsgDef.CSGetFlowerList;
    }
 
}
//SCGetFlowerList
[Serializable, ProtoBuf.ProtoContract(Name = @"SCGetFlowerList")]
public class SCGetFlowerList : Utils.msg_base {
 
 
	/// <summary>
	/// Holds the flowers as DFlower elements, filled in place because the property has only a
	/// getter.
	/// </summary>
	private readonly List<DFlower> _flowers = new List<DFlower>();

	public SCGetFlowerList() {
	}

	//to update exist msg
    public void UpdateSCGetFlowerList(SCGetFlowerList target) {
		// An empty flowers list on the source keeps the current flowers. A non-empty one replaces
		// them in order.
		if(target.flowers.Count > 0) {
			_flowers.Clear();
			for (int i=0; i<target.flowers.Count; ++i) {
				_flowers.Add(target.flowers[i]);
			}
		}
    }

	/// <summary>
	/// DataFormat.Default writes each DFlower as an embedded message under field 1.
	/// </summary>
	[ProtoBuf.ProtoMember(1, Name=@"flowers", DataFormat = ProtoBuf.DataFormat.Default)]
	public List<DFlower> flowers {
		get { return _flowers; }
	}

    override public int _msgid() {
        return MsgDef.SCGetFlowerList;
    }
 
}

#endregion SERVERPARSECLIENT


} //namespace msg
