/*
 * Defines protobuf-net message contracts for trade stalls (query, unlock, list, take down,
 * withdraw, withdraw all, relist) and for quests. Each class derives from msg_base and reports its
 * wire id through _msgid, which reads a constant from MsgDef. Each field is one ProtoMember
 * backing field with a property and a get/set pair over it. Each message also has an Update method
 * that merges another instance of the same type into this one. Every merge follows the same rules:
 * required scalars are always copied, optional scalars only when their Specified flag is set,
 * lists are replaced only by a non-empty source, and nested messages are merged into an owned
 * object.
 */
using Utils;

namespace msg
{

/// <summary>
/// Carries a required result code, a list of trade items and an optional stall size. The
/// ProtoMember numbers 1 to 3 are the wire tags, so renumbering a field breaks decoding against any
/// peer that uses the old numbers.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"SCTradeStallQueryResult")]
public class SCTradeStallQueryResult : msg_base
{
	/// <summary>
	/// Merges target into this message. result is always overwritten, even with 0, because it is a
	/// plain required int with no presence flag.
	/// </summary>
	public void UpdateSCTradeStallQueryResult(SCTradeStallQueryResult target)
	{
		this._result = target.result;
		// An empty target list is treated as "nothing sent", so it leaves the current items
		// untouched instead of clearing them.
		if (target.items.Count > 0)
		{
			// Clearing first makes the result exactly target's items rather than an append. The
			// copied entries are the same DItemTrade references as in target, not clones, so
			// changing one afterwards is visible through both messages.
			this._items.Clear();
			for (int i = 0; i < target.items.Count; i++)
			{
				this._items.Add(target.items[i]);
			}
		}
		// The guard matters because target.stallSize reads as 0 when unset, and copying that would
		// overwrite a real size here.
		if (target.stallSizeSpecified)
		{
			this._stallSize = target.stallSize;
		}
	}
	
  private int _result;
  /// <summary>
  /// IsRequired makes protobuf-net write this field on every serialization, including when it is 0.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int result
  {
    get { return _result; }
    set { _result = value; }
  }

  public int getResult()
  {
    return _result;
  }
  public void setResult(int value)
  {
    _result = value;
  }

  /// <summary>
  /// The list is readonly and its property is get-only, so protobuf-net adds decoded entries to
  /// this existing list. Callers fill it through items.Add rather than by assigning a new list.
  /// </summary>
  private readonly global::System.Collections.Generic.List<DItemTrade> _items = new global::System.Collections.Generic.List<DItemTrade>();
  [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<DItemTrade> items
  {
    get { return _items; }
  }

  /// <summary>
  /// Nullable so that "not sent" (null) is distinct from a sent 0; the public getters fold null to
  /// 0.
  /// </summary>
  private int? _stallSize;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stallSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int stallSize
  {
    get { return _stallSize ?? default(int); }
    // Any assignment, 0 included, makes the field present, so it will be serialized from then on.
    set { _stallSize = value; }
  }

  public int getStallSize()
  {
    return _stallSize ?? default(int);
  }
  public void setStallSize(int value)
  {
    _stallSize = value;
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool stallSizeSpecified
  {
    get { return _stallSize != null; }
    // Only a real change of state acts. Setting true on an unset field stores the getter's
    // fallback, so _stallSize becomes 0. Setting false on a set field clears it to null. Setting
    // true when the field already holds 7 changes nothing.
    set { if (value == (_stallSize == null)) _stallSize = value ? this.stallSize : (int?)null; }
  }
  /// <summary>
  /// protobuf-net finds ShouldSerialize and Reset methods by name. With this pair, stallSize is
  /// written only when specified, and a reset returns it to the unset state.
  /// </summary>
  private bool ShouldSerializestallSize() { return stallSizeSpecified; }
  private void ResetstallSize() { stallSizeSpecified = false; }

	/// <summary>
	/// Each message type returns its own MsgDef constant here. That constant is the id msg_base
	/// exposes for this type.
	/// </summary>
	public override int _msgid() 
	{
		return MsgDef.SCTradeStallQueryResult;
	}

}


/// <summary>
/// Has no fields, so its meaning rests entirely on its message id, and the Update method below has
/// nothing to merge.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"CSTradeStallUnlock")]
public class CSTradeStallUnlock : msg_base
{
	public void UpdateCSTradeStallUnlock(CSTradeStallUnlock target)
	{
	}
	
	public override int _msgid() 
	{
		return MsgDef.CSTradeStallUnlock;
	}

}


/// <summary>
/// Same optional stallSize handling as the query result, but without an item list, so stallSize
/// sits at tag 2 instead of 3.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"SCTradeStallUnlockResult")]
public class SCTradeStallUnlockResult : msg_base
{
	/// <summary>
	/// result is always copied. stallSize is copied only when target has one, so a size already
	/// held survives a merge from a reply that omits it.
	/// </summary>
	public void UpdateSCTradeStallUnlockResult(SCTradeStallUnlockResult target)
	{
		this._result = target.result;
		if (target.stallSizeSpecified)
		{
			this._stallSize = target.stallSize;
		}
	}
	
  private int _result;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int result
  {
    get { return _result; }
    set { _result = value; }
  }

  public int getResult()
  {
    return _result;
  }
  public void setResult(int value)
  {
    _result = value;
  }

  private int? _stallSize;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stallSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int stallSize
  {
    get { return _stallSize ?? default(int); }
    set { _stallSize = value; }
  }

  public int getStallSize()
  {
    return _stallSize ?? default(int);
  }
  public void setStallSize(int value)
  {
    _stallSize = value;
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool stallSizeSpecified
  {
    get { return _stallSize != null; }
    set { if (value == (_stallSize == null)) _stallSize = value ? this.stallSize : (int?)null; }
  }
  private bool ShouldSerializestallSize() { return stallSizeSpecified; }
  private void ResetstallSize() { stallSizeSpecified = false; }

	public override int _msgid() 
	{
		return MsgDef.SCTradeStallUnlockResult;
	}

}


/// <summary>
/// Names one listing by itemTradeId, a required 64-bit field that is written even when 0.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"CSTradeTakeDown")]
public class CSTradeTakeDown : msg_base
{
	/// <summary>
	/// A direct copy with no presence check: the backing field is a non-nullable long, so there is
	/// no unset state to test.
	/// </summary>
	public void UpdateCSTradeTakeDown(CSTradeTakeDown target)
	{
		this._itemTradeId = target.itemTradeId;
	}
	
  private long _itemTradeId;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemTradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long itemTradeId
  {
    get { return _itemTradeId; }
    set { _itemTradeId = value; }
  }

  public long getItemTradeId()
  {
    return _itemTradeId;
  }
  public void setItemTradeId(long value)
  {
    _itemTradeId = value;
  }

	public override int _msgid() 
	{
		return MsgDef.CSTradeTakeDown;
	}

}


/// <summary>
/// Here itemTradeId is optional (long?), unlike in the take-down request, so a reply may omit it.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"SCTradeTakeDownResult")]
public class SCTradeTakeDownResult : msg_base
{
	/// <summary>
	/// Mirrors the stall results: result is copied unconditionally, and itemTradeId only when
	/// target specifies it.
	/// </summary>
	public void UpdateSCTradeTakeDownResult(SCTradeTakeDownResult target)
	{
		this._result = target.result;
		if (target.itemTradeIdSpecified)
		{
			this._itemTradeId = target.itemTradeId;
		}
	}
	
  private int _result;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int result
  {
    get { return _result; }
    set { _result = value; }
  }

  public int getResult()
  {
    return _result;
  }
  public void setResult(int value)
  {
    _result = value;
  }

  /// <summary>
  /// itemTradeId reads as 0 both when absent and when sent as 0; only itemTradeIdSpecified tells
  /// the two apart.
  /// </summary>
  private long? _itemTradeId;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemTradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long itemTradeId
  {
    get { return _itemTradeId ?? default(long); }
    set { _itemTradeId = value; }
  }

  public long getItemTradeId()
  {
    return _itemTradeId ?? default(long);
  }
  public void setItemTradeId(long value)
  {
    _itemTradeId = value;
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool itemTradeIdSpecified
  {
    get { return _itemTradeId != null; }
    // With _itemTradeId at 42, setting itemTradeIdSpecified to false makes it null. Setting false
    // again while it is null does nothing, and setting true then stores 0.
    set { if (value == (_itemTradeId == null)) _itemTradeId = value ? this.itemTradeId : (long?)null; }
  }
  private bool ShouldSerializeitemTradeId() { return itemTradeIdSpecified; }
  private void ResetitemTradeId() { itemTradeIdSpecified = false; }

	public override int _msgid() 
	{
		return MsgDef.SCTradeTakeDownResult;
	}

}


/// <summary>
/// Same shape and merge as the take-down request: one required itemTradeId and no optional fields.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"CSTradeWithdraw")]
public class CSTradeWithdraw : msg_base
{
	public void UpdateCSTradeWithdraw(CSTradeWithdraw target)
	{
		this._itemTradeId = target.itemTradeId;
	}
	
  private long _itemTradeId;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemTradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long itemTradeId
  {
    get { return _itemTradeId; }
    set { _itemTradeId = value; }
  }

  public long getItemTradeId()
  {
    return _itemTradeId;
  }
  public void setItemTradeId(long value)
  {
    _itemTradeId = value;
  }

	public override int _msgid() 
	{
		return MsgDef.CSTradeWithdraw;
	}

}


[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"SCTradeWithdrawResult")]
public class SCTradeWithdrawResult : msg_base
{
	/// <summary>
	/// The single item is merged field by field through UpdateDItemTrade into an object this
	/// message owns, unlike list entries, which are shared. A null target.item leaves the current
	/// item as it is.
	/// </summary>
	public void UpdateSCTradeWithdrawResult(SCTradeWithdrawResult target)
	{
		this._result = target.result;
		if (target.item != null)
		{
			// The DItemTrade is allocated once on first use and reused by later merges, so a
			// reference taken from this.item stays live across merges.
			if (this._item == null) 
				this._item = new DItemTrade();
			this._item.UpdateDItemTrade(target.item);
		}
		// Guarded like the other optional longs, so an id already held is kept when the incoming
		// result has none.
		if (target.itemTradeIdSpecified)
		{
			this._itemTradeId = target.itemTradeId;
		}
	}
	
  private int _result;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int result
  {
    get { return _result; }
    set { _result = value; }
  }

  public int getResult()
  {
    return _result;
  }
  public void setResult(int value)
  {
    _result = value;
  }

  /// <summary>
  /// Null means no item was received. When tag 2 is absent while decoding, the field stays null and
  /// no empty DItemTrade is made.
  /// </summary>
  private DItemTrade _item = null;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public DItemTrade item
  {
    get { return _item; }
    set { _item = value; }
  }

  public DItemTrade getItem()
  {
    return _item;
  }
  public void setItem(DItemTrade value)
  {
    _item = value;
  }

  /// <summary>
  /// Tag 3 here, after the nested item; it is optional and nullable like the id in the take-down
  /// result.
  /// </summary>
  private long? _itemTradeId;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemTradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long itemTradeId
  {
    get { return _itemTradeId ?? default(long); }
    set { _itemTradeId = value; }
  }

  public long getItemTradeId()
  {
    return _itemTradeId ?? default(long);
  }
  public void setItemTradeId(long value)
  {
    _itemTradeId = value;
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool itemTradeIdSpecified
  {
    get { return _itemTradeId != null; }
    set { if (value == (_itemTradeId == null)) _itemTradeId = value ? this.itemTradeId : (long?)null; }
  }
  private bool ShouldSerializeitemTradeId() { return itemTradeIdSpecified; }
  private void ResetitemTradeId() { itemTradeIdSpecified = false; }

	public override int _msgid() 
	{
		return MsgDef.SCTradeWithdrawResult;
	}

}


/// <summary>
/// No fields; the request is identified only by its message id.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"CSTradePutOnAgain")]
public class CSTradePutOnAgain : msg_base
{
	public void UpdateCSTradePutOnAgain(CSTradePutOnAgain target)
	{
	}
	
	public override int _msgid() 
	{
		return MsgDef.CSTradePutOnAgain;
	}

}


[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"SCTradePutOnAgainResult")]
public class SCTradePutOnAgainResult : msg_base
{
	/// <summary>
	/// result is always copied. The items list is replaced only by a non-empty source, as in the
	/// other list replies. The copied DItemTrade references are shared with target.
	/// </summary>
	public void UpdateSCTradePutOnAgainResult(SCTradePutOnAgainResult target)
	{
		this._result = target.result;
		if (target.items.Count > 0)
		{
			this._items.Clear();
			for (int i = 0; i < target.items.Count; i++)
			{
				this._items.Add(target.items[i]);
			}
		}
	}
	
  private int _result;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int result
  {
    get { return _result; }
    set { _result = value; }
  }

  public int getResult()
  {
    return _result;
  }
  public void setResult(int value)
  {
    _result = value;
  }

  /// <summary>
  /// Get-only and readonly, so decoding and callers add to this same list instance.
  /// </summary>
  private readonly global::System.Collections.Generic.List<DItemTrade> _items = new global::System.Collections.Generic.List<DItemTrade>();
  [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<DItemTrade> items
  {
    get { return _items; }
  }

	public override int _msgid() 
	{
		return MsgDef.SCTradePutOnAgainResult;
	}

}


/// <summary>
/// No fields, like the other bare trade requests.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"CSTradeWithdrawAll")]
public class CSTradeWithdrawAll : msg_base
{
	public void UpdateCSTradeWithdrawAll(CSTradeWithdrawAll target)
	{
	}
	
	public override int _msgid() 
	{
		return MsgDef.CSTradeWithdrawAll;
	}

}


[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"SCTradeWithdrawAllResult")]
public class SCTradeWithdrawAllResult : msg_base
{
	/// <summary>
	/// Two independent lists are merged, each replaced only if its own source list is non-empty.
	/// For example, if this holds items [A, B] and ids [1, 2], merging a target with items [C] and
	/// no ids leaves items [C] and ids [1, 2].
	/// </summary>
	public void UpdateSCTradeWithdrawAllResult(SCTradeWithdrawAllResult target)
	{
		this._result = target.result;
		if (target.items.Count > 0)
		{
			this._items.Clear();
			for (int i = 0; i < target.items.Count; i++)
			{
				this._items.Add(target.items[i]);
			}
		}
		// The longs are copied by value, so later edits to target.itemTradeIds do not reach this
		// list, unlike the shared DItemTrade entries above.
		if (target.itemTradeIds.Count > 0)
		{
			this._itemTradeIds.Clear();
			for (int i = 0; i < target.itemTradeIds.Count; i++)
			{
				this._itemTradeIds.Add(target.itemTradeIds[i]);
			}
		}
	}
	
  private int _result;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int result
  {
    get { return _result; }
    set { _result = value; }
  }

  public int getResult()
  {
    return _result;
  }
  public void setResult(int value)
  {
    _result = value;
  }

  private readonly global::System.Collections.Generic.List<DItemTrade> _items = new global::System.Collections.Generic.List<DItemTrade>();
  [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<DItemTrade> items
  {
    get { return _items; }
  }

  /// <summary>
  /// Each id is written as a two's-complement varint at tag 3. Decoding appends to this readonly
  /// list.
  /// </summary>
  private readonly global::System.Collections.Generic.List<long> _itemTradeIds = new global::System.Collections.Generic.List<long>();
  [global::ProtoBuf.ProtoMember(3, Name=@"itemTradeIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<long> itemTradeIds
  {
    get { return _itemTradeIds; }
  }

	public override int _msgid() 
	{
		return MsgDef.SCTradeWithdrawAllResult;
	}

}


/// <summary>
/// A nested contract used as the element type of CSTradePutOn.items. It has three required fields
/// and defines no _msgid override here.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"DItemTradePutOnInfo")]
public class DItemTradePutOnInfo : msg_base
{
	/// <summary>
	/// Every field is required and non-nullable, so each one is copied unconditionally, zeros
	/// included.
	/// </summary>
	public void UpdateDItemTradePutOnInfo(DItemTradePutOnInfo target)
	{
		this._itemId = target.itemId;
		this._itemNum = target.itemNum;
		this._pricePer = target.pricePer;
	}
	
  private long _itemId;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long itemId
  {
    get { return _itemId; }
    set { _itemId = value; }
  }

  public long getItemId()
  {
    return _itemId;
  }
  public void setItemId(long value)
  {
    _itemId = value;
  }

  private int _itemNum;
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int itemNum
  {
    get { return _itemNum; }
    set { _itemNum = value; }
  }

  public int getItemNum()
  {
    return _itemNum;
  }
  public void setItemNum(int value)
  {
    _itemNum = value;
  }

  private int _pricePer;
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pricePer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int pricePer
  {
    get { return _pricePer; }
    set { _pricePer = value; }
  }

  public int getPricePer()
  {
    return _pricePer;
  }
  public void setPricePer(int value)
  {
    _pricePer = value;
  }

}


/// <summary>
/// Its only content is the list of put-on entries; it has no result or optional fields.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"CSTradePutOn")]
public class CSTradePutOn : msg_base
{
	/// <summary>
	/// An empty target list leaves the current entries in place. Otherwise this list is refilled
	/// with target's DItemTradePutOnInfo references, which both messages then share.
	/// </summary>
	public void UpdateCSTradePutOn(CSTradePutOn target)
	{
		if (target.items.Count > 0)
		{
			this._items.Clear();
			for (int i = 0; i < target.items.Count; i++)
			{
				this._items.Add(target.items[i]);
			}
		}
	}
	
  /// <summary>
  /// Readonly and get-only, so entries are added with items.Add and never swapped for a new list.
  /// </summary>
  private readonly global::System.Collections.Generic.List<DItemTradePutOnInfo> _items = new global::System.Collections.Generic.List<DItemTradePutOnInfo>();
  [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<DItemTradePutOnInfo> items
  {
    get { return _items; }
  }

	public override int _msgid() 
	{
		return MsgDef.CSTradePutOn;
	}

}


/// <summary>
/// Same fields and merge rule as SCTradePutOnAgainResult, under its own message id.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"SCTradePutOnResult")]
public class SCTradePutOnResult : msg_base
{
	/// <summary>
	/// result is always copied. items is replaced only by a non-empty source, keeping the current
	/// list otherwise.
	/// </summary>
	public void UpdateSCTradePutOnResult(SCTradePutOnResult target)
	{
		this._result = target.result;
		if (target.items.Count > 0)
		{
			this._items.Clear();
			for (int i = 0; i < target.items.Count; i++)
			{
				this._items.Add(target.items[i]);
			}
		}
	}
	
  private int _result;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int result
  {
    get { return _result; }
    set { _result = value; }
  }

  public int getResult()
  {
    return _result;
  }
  public void setResult(int value)
  {
    _result = value;
  }

  private readonly global::System.Collections.Generic.List<DItemTrade> _items = new global::System.Collections.Generic.List<DItemTrade>();
  [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<DItemTrade> items
  {
    get { return _items; }
  }

	public override int _msgid() 
	{
		return MsgDef.SCTradePutOnResult;
	}

}

/// <summary>
/// The quest requests (accept, commit, give up) each carry only a required int id at tag 1, copied
/// as-is by their merges.
/// </summary>
[System.Serializable]
[global::ProtoBuf.ProtoContract(Name = @"CSAcceptQuest")]
public class CSAcceptQuest : msg_base
{
  public void UpdateCSAcceptQuest(CSAcceptQuest target)
  {
    this._id = target.id;
  }
  private int _id;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int id
  {
    get { return _id; }
    set { _id = value; }
  }

  public int getId()
  {
    return _id;
  }
  public void setId(int value)
  {
    _id = value;
  }
  public override int _msgid()
  {
    return MsgDef.CSAcceptQuest;
  }

}


/// <summary>
/// Each single-quest reply carries one optional nested DQuest at tag 1 and nothing else.
/// </summary>
[System.Serializable]
[global::ProtoBuf.ProtoContract(Name = @"SCAcceptQuest")]
public class SCAcceptQuest : msg_base
{
  /// <summary>
  /// The quest is merged through UpdateDQuest into this message's own DQuest, created on first use.
  /// A null target.quest keeps whatever quest is already held.
  /// </summary>
  public void UpdateSCAcceptQuest(SCAcceptQuest target)
  {
    if (target.quest != null)
    {
      if (this._quest == null)
        this._quest = new DQuest();
      this._quest.UpdateDQuest(target.quest);
    }
  }
  /// <summary>
  /// Null until a quest is decoded, set or merged in. An absent tag leaves it null rather than
  /// holding an empty DQuest.
  /// </summary>
  private DQuest _quest = null;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public DQuest quest
  {
    get { return _quest; }
    set { _quest = value; }
  }

  public DQuest getQuest()
  {
    return _quest;
  }
  public void setQuest(DQuest value)
  {
    _quest = value;
  }
  public override int _msgid()
  {
    return MsgDef.SCAcceptQuest;
  }

}


[System.Serializable]
[global::ProtoBuf.ProtoContract(Name = @"CSCommitQuest")]
public class CSCommitQuest : msg_base
{
  /// <summary>
  /// Copies the required id unconditionally; there is no unset state to guard against.
  /// </summary>
  public void UpdateCSCommitQuest(CSCommitQuest target)
  {
    this._id = target.id;
  }
  private int _id;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int id
  {
    get { return _id; }
    set { _id = value; }
  }

  public int getId()
  {
    return _id;
  }
  public void setId(int value)
  {
    _id = value;
  }
  public override int _msgid()
  {
    return MsgDef.CSCommitQuest;
  }

}

	[System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCCommitQuest")]
public class SCCommitQuest : msg_base
{
  /// <summary>
  /// Same owned-object merge as SCAcceptQuest: allocate once, then update in place, so existing
  /// references to quest stay valid.
  /// </summary>
  public void UpdateSCCommitQuest(SCCommitQuest target)
  {
    if (target.quest != null)
    {
      if (this._quest == null)
        this._quest = new DQuest();
      this._quest.UpdateDQuest(target.quest);
    }
  }
  private DQuest _quest = null;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public DQuest quest
  {
    get { return _quest; }
    set { _quest = value; }
  }

  public DQuest getQuest()
  {
    return _quest;
  }
  public void setQuest(DQuest value)
  {
    _quest = value;
  }
  public override int _msgid()
  {
    return MsgDef.SCCommitQuest;
  }

}


[System.Serializable]
[global::ProtoBuf.ProtoContract(Name = @"CSGiveUpQuest")]
public class CSGiveUpQuest : msg_base
{
  /// <summary>
  /// Same single required id and plain copy as the accept and commit requests.
  /// </summary>
  public void UpdateCSGiveUpQuest(CSGiveUpQuest target)
  {
    this._id = target.id;
  }
  private int _id;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int id
  {
    get { return _id; }
    set { _id = value; }
  }

  public int getId()
  {
    return _id;
  }
  public void setId(int value)
  {
    _id = value;
  }
  public override int _msgid()
  {
    return MsgDef.CSGiveUpQuest;
  }

}


[System.Serializable]
[global::ProtoBuf.ProtoContract(Name = @"SCGiveUpQuest")]
public class SCGiveUpQuest : msg_base
{
  /// <summary>
  /// A null target.quest is a no-op, so this merge can never clear the quest already held.
  /// </summary>
  public void UpdateSCGiveUpQuest(SCGiveUpQuest target)
  {
    if (target.quest != null)
    {
      if (this._quest == null)
        this._quest = new DQuest();
      this._quest.UpdateDQuest(target.quest);
    }
  }
  private DQuest _quest = null;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public DQuest quest
  {
    get { return _quest; }
    set { _quest = value; }
  }

  public DQuest getQuest()
  {
    return _quest;
  }
  public void setQuest(DQuest value)
  {
    _quest = value;
  }
  public override int _msgid()
  {
    return MsgDef.SCGiveUpQuest;
  }

}


/// <summary>
/// Holds a list of quests at tag 1. Its merge shares DQuest references with the source, unlike the
/// single-quest replies, which merge into an owned object.
/// </summary>
[System.Serializable]
[global::ProtoBuf.ProtoContract(Name = @"SCQuestInfo")]
public class SCQuestInfo : msg_base
{
  /// <summary>
  /// The list is replaced only when target lists at least one quest, so merging from an empty list
  /// cannot clear it.
  /// </summary>
  public void UpdateSCQuestInfo(SCQuestInfo target)
  {
    if (target.quests.Count > 0)
    {
      this._quests.Clear();
      for (int i = 0; i < target.quests.Count; i++)
      {
        this._quests.Add(target.quests[i]);
      }
    }
  }
  /// <summary>
  /// Readonly and get-only, so decoding appends into this instance.
  /// </summary>
  private readonly global::System.Collections.Generic.List<DQuest> _quests = new global::System.Collections.Generic.List<DQuest>();
  [global::ProtoBuf.ProtoMember(1, Name = @"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<DQuest> quests
  {
    get { return _quests; }
  }
  public override int _msgid()
  {
    return MsgDef.SCQuestInfo;
  }

}


[System.Serializable]
[global::ProtoBuf.ProtoContract(Name = @"CSQuestProgress")]
public class CSQuestProgress : msg_base
{
  /// <summary>
  /// id is always copied; goalIndex only when target set it. For example, if this has id 3 and
  /// goalIndex 2, merging a target with id 5 and no goalIndex gives id 5 and goalIndex 2.
  /// </summary>
  public void UpdateCSQuestProgress(CSQuestProgress target)
  {
    this._id = target.id;
    if (target.goalIndexSpecified)
    {
      this._goalIndex = target.goalIndex;
    }
  }
  private int _id;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int id
  {
    get { return _id; }
    set { _id = value; }
  }

  public int getId()
  {
    return _id;
  }
  public void setId(int value)
  {
    _id = value;
  }

  /// <summary>
  /// Nullable so that an omitted goalIndex differs from an explicit 0.
  /// </summary>
  private int? _goalIndex;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"goalIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int goalIndex
  {
    get { return _goalIndex ?? default(int); }
    set { _goalIndex = value; }
  }

  public int getGoalIndex()
  {
    return _goalIndex ?? default(int);
  }
  public void setGoalIndex(int value)
  {
    _goalIndex = value;
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool goalIndexSpecified
  {
    get { return _goalIndex != null; }
    // Setting goalIndexSpecified to true on an unset field stores 0, the getter's fallback, so a 0
    // is then written explicitly at tag 2.
    set { if (value == (_goalIndex == null)) _goalIndex = value ? this.goalIndex : (int?)null; }
  }
  /// <summary>
  /// These convention methods make protobuf-net skip goalIndex while it is null.
  /// </summary>
  private bool ShouldSerializegoalIndex() { return goalIndexSpecified; }
  private void ResetgoalIndex() { goalIndexSpecified = false; }
  public override int _msgid()
  {
    return MsgDef.CSQuestProgress;
  }

}


/// <summary>
/// Same list field, tag and non-empty replace rule as SCQuestInfo, under its own message id.
/// </summary>
[System.Serializable]
[global::ProtoBuf.ProtoContract(Name = @"SCQuestChange")]
public class SCQuestChange : msg_base
{
  /// <summary>
  /// Refills quests from target only when target has any. The DQuest entries become shared
  /// references.
  /// </summary>
  public void UpdateSCQuestChange(SCQuestChange target)
  {
    if (target.quests.Count > 0)
    {
      this._quests.Clear();
      for (int i = 0; i < target.quests.Count; i++)
      {
        this._quests.Add(target.quests[i]);
      }
    }
  }
  private readonly global::System.Collections.Generic.List<DQuest> _quests = new global::System.Collections.Generic.List<DQuest>();
  [global::ProtoBuf.ProtoMember(1, Name = @"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<DQuest> quests
  {
    get { return _quests; }
  }
  public override int _msgid()
  {
    return MsgDef.SCQuestChange;
  }

}


/// <summary>
/// Same quests list, tag and merge rule as SCQuestInfo, but returns its own MsgDef id.
/// </summary>
[System.Serializable]
[global::ProtoBuf.ProtoContract(Name = @"CSQuestInfo")]
public class CSQuestInfo : msg_base
{
  /// <summary>
  /// A non-empty source replaces the list; an empty one leaves the current quests untouched.
  /// </summary>
  public void UpdateCSQuestInfo(CSQuestInfo target)
  {
    if (target.quests.Count > 0)
    {
      this._quests.Clear();
      for (int i = 0; i < target.quests.Count; i++)
      {
        this._quests.Add(target.quests[i]);
      }
    }
  }
  private readonly global::System.Collections.Generic.List<DQuest> _quests = new global::System.Collections.Generic.List<DQuest>();
  [global::ProtoBuf.ProtoMember(1, Name = @"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<DQuest> quests
  {
    get { return _quests; }
  }
  public override int _msgid()
  {
    return MsgDef.CSQuestInfo;
  }

}

}
