/*
 * Protobuf-net message contracts in the msg namespace: client requests (CS prefix), server notices
 * (SC prefix), and D-prefixed payload records for shop goods and instance results. Each class
 * derives from Utils.msg_base, and the CS and SC classes override _msgid to report their MsgDef
 * constant, while DShopItem, DInstDrama and DInstEnd do not. Required fields are plain value
 * fields that are always written and always copied. Optional fields sit in nullable fields, where
 * null means the field was absent; the Specified, ShouldSerialize and Reset members expose that
 * state. Each UpdateX method merges another instance into this one, overwriting only what the
 * source actually carries.
 */
namespace msg
{

	/// <summary>
	/// 请求刷新镖车
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"CSEscortRefresh")]
	[System.Serializable]
	public class CSEscortRefresh : Utils.msg_base
	{

		/// <summary>
		/// Required value with no absent state; a freshly constructed request carries 0 until a
		/// caller sets it.
		/// </summary>
		private int _id;

		public CSEscortRefresh()
		{
		}


		/// <summary>
		/// Copies id with no presence check because the field is required. Passing a null target
		/// throws NullReferenceException when target.id is read.
		/// </summary>
		public void UpdateCSEscortRefresh(CSEscortRefresh target)
		{
			_id = target.id;
		}

		/// <summary>
		/// IsRequired = true makes protobuf-net write tag 1 even when the value is 0.
		/// TwosComplement means a plain varint, so a negative id costs ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// The get/set method pair reads and writes the same _id as the property, so the two styles
		/// can be mixed freely.
		/// </summary>
		public int getId()
		{
			return _id;
		}

		public void setId(int value)
		{
			_id = value;
		}

		/// <summary>
		/// Returns the MsgDef constant for this class, so code holding only a msg_base can tell
		/// which concrete message it has.
		/// </summary>
		public override int _msgid()
		{
			return MsgDef.CSEscortRefresh;
		}
	}

	/// <summary>
	/// 通知客户端镖车运送绑定
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"SCEscortBindingSync")]
	[System.Serializable]
	public class SCEscortBindingSync : Utils.msg_base
	{

		/// <summary>
		/// Nullable so that "not sent" (null) stays distinct from a sent false.
		/// </summary>
		private bool? _show;
		private int? _stageSn;
		/// <summary>
		/// Stays null until a caller assigns pos or a merge brings one in.
		/// </summary>
		private DVector2 _pos = null;

		public SCEscortBindingSync()
		{
		}


		/// <summary>
		/// Merges field by field: a field absent in target keeps this instance's current value. For
		/// example, if this.show is true and target never set show, show remains true after the
		/// call.
		/// </summary>
		public void UpdateSCEscortBindingSync(SCEscortBindingSync target)
		{
		if (target.showSpecified == true)
			{
				_show = target.show;
			}
		if (target.stageSnSpecified == true)
			{
				_stageSn = target.stageSn;
			}
		// A null target.pos leaves _pos unchanged, so a merge can never clear the position. When
		// target.pos is present, this message uses its own DVector2, created on demand, and fills
		// it through UpdateDVector2 instead of taking target's reference.
		if (target.pos != null)
			{
				if (_pos == null)
				{
					_pos = new DVector2();
				}
				_pos.UpdateDVector2(target.pos);
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"show", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool show
		{
			// Reads false when the field is absent, so false here cannot tell a sent false from a
			// missing field; use showSpecified for that.
			get { return _show ?? default(bool); }
			set { _show = value; }
		}
		public bool getShow()
		{
			return _show ?? default(bool);
		}

		public void setShow(bool value)
		{
			_show = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool showSpecified
		{
			get { return _show != null; }
			// The test value == (_show == null) is true only when the presence state would
			// actually change. For example, if _show is null, setting true stores the current
			// getter value, false; if _show holds a value, setting false nulls it. Setting the
			// state it already has does nothing.
			set { if (value == (_show == null)) _show = value ? show : (bool?)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerializeX and ResetX by name through reflection, even though
		/// they are private, and uses them to skip absent fields and to clear them.
		/// </summary>
		private bool ShouldSerializeshow() { return showSpecified; }
		private void Resetshow() { showSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stageSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int stageSn
		{
			get { return _stageSn ?? default(int); }
			// Any assignment, including 0, marks the field present, so it will be serialized
			// afterward.
			set { _stageSn = value; }
		}
		public int getStageSn()
		{
			return _stageSn ?? default(int);
		}

		public void setStageSn(int value)
		{
			_stageSn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool stageSnSpecified
		{
			get { return _stageSn != null; }
			// Same presence toggle as showSpecified. Turning it on while absent stores 0.
			set { if (value == (_stageSn == null)) _stageSn = value ? stageSn : (int?)null; }
		}
		private bool ShouldSerializestageSn() { return stageSnSpecified; }
		private void ResetstageSn() { stageSnSpecified = false; }

		/// <summary>
		/// DefaultValue(null) together with the null check means pos is left off the wire whenever
		/// it is unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DVector2 pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		public DVector2 getPos()
		{
			return _pos;
		}

		public void setPos(DVector2 value)
		{
			// Stores the caller's reference directly, so later changes to that DVector2 show
			// through this message. UpdateSCEscortBindingSync copies into its own instance
			// instead.
			_pos = value;
		}

		public override int _msgid()
		{
			return MsgDef.SCEscortBindingSync;
		}
	}

	/// <summary>
	/// 通知客户端进入任务范围
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"SCMainQuestNotice")]
	[System.Serializable]
	public class SCMainQuestNotice : Utils.msg_base
	{

		/// <summary>
		/// Required quest serial, always sent; it reads 0 until set.
		/// </summary>
		private int _questSn;

		public SCMainQuestNotice()
		{
		}


		/// <summary>
		/// Unconditional copy, since the single field is required and has no absent state to
		/// respect.
		/// </summary>
		public void UpdateSCMainQuestNotice(SCMainQuestNotice target)
		{
			_questSn = target.questSn;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"questSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int questSn
		{
			get { return _questSn; }
			set { _questSn = value; }
		}
		public int getQuestSn()
		{
			return _questSn;
		}

		public void setQuestSn(int value)
		{
			_questSn = value;
		}

		public override int _msgid()
		{
			return MsgDef.SCMainQuestNotice;
		}
	}

	/// <summary>
	/// 通知客户端角色进入特殊坐标任务范围
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"SCEnterQuestArea")]
	[System.Serializable]
	public class SCEnterQuestArea : Utils.msg_base
	{

		/// <summary>
		/// Same single-required-field shape as SCMainQuestNotice, but a distinct class so it
		/// reports its own MsgDef id.
		/// </summary>
		private int _questSn;

		public SCEnterQuestArea()
		{
		}


		/// <summary>
		/// Overwrites questSn with target's value unconditionally, even when that value is 0.
		/// </summary>
		public void UpdateSCEnterQuestArea(SCEnterQuestArea target)
		{
			_questSn = target.questSn;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"questSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int questSn
		{
			get { return _questSn; }
			set { _questSn = value; }
		}
		public int getQuestSn()
		{
			return _questSn;
		}

		public void setQuestSn(int value)
		{
			_questSn = value;
		}

		public override int _msgid()
		{
			return MsgDef.SCEnterQuestArea;
		}
	}

	/// <summary>
	/// 通知客户端角色离开任务范围
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"SCLeaveQuestArea")]
	[System.Serializable]
	public class SCLeaveQuestArea : Utils.msg_base
	{

		/// <summary>
		/// Required field; this message mirrors SCEnterQuestArea field for field and differs only
		/// in the id it reports.
		/// </summary>
		private int _questSn;

		public SCLeaveQuestArea()
		{
		}


		/// <summary>
		/// Plain copy; this class has no optional fields to check.
		/// </summary>
		public void UpdateSCLeaveQuestArea(SCLeaveQuestArea target)
		{
			_questSn = target.questSn;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"questSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int questSn
		{
			get { return _questSn; }
			set { _questSn = value; }
		}
		public int getQuestSn()
		{
			return _questSn;
		}

		public void setQuestSn(int value)
		{
			_questSn = value;
		}

		public override int _msgid()
		{
			return MsgDef.SCLeaveQuestArea;
		}
	}

	/// <summary>
	/// 行为链执行结束
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"CSBehaviorFinished")]
	[System.Serializable]
	public class CSBehaviorFinished : Utils.msg_base
	{

		/// <summary>
		/// Required quest serial that the client sends with this request.
		/// </summary>
		private int _questSn;

		public CSBehaviorFinished()
		{
		}


		/// <summary>
		/// Unconditional copy of the one required field.
		/// </summary>
		public void UpdateCSBehaviorFinished(CSBehaviorFinished target)
		{
			_questSn = target.questSn;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"questSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int questSn
		{
			get { return _questSn; }
			set { _questSn = value; }
		}
		public int getQuestSn()
		{
			return _questSn;
		}

		public void setQuestSn(int value)
		{
			_questSn = value;
		}

		public override int _msgid()
		{
			return MsgDef.CSBehaviorFinished;
		}
	}

	/// <summary>
	/// 商品信息
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"DShopItem")]
	[System.Serializable]
	public class DShopItem : Utils.msg_base
	{

		/// <summary>
		/// All six fields are optional, so each one can be absent independently. Every getter reads
		/// 0 for an absent field, and only the matching Specified property shows whether it was
		/// sent.
		/// </summary>
		private int? _goodsSn;
		private int? _itemSn;
		private int? _price;
		private int? _salePrice;
		private int? _maxBuyCount;
		private int? _lastCount;

		public DShopItem()
		{
		}


		/// <summary>
		/// Partial merge: each field is copied only when target carries it. For example, if target
		/// sets only lastCount = 3, this item keeps its goodsSn, price and the rest, and only
		/// lastCount becomes 3.
		/// </summary>
		public void UpdateDShopItem(DShopItem target)
		{
		if (target.goodsSnSpecified == true)
			{
				_goodsSn = target.goodsSn;
			}
		if (target.itemSnSpecified == true)
			{
				_itemSn = target.itemSn;
			}
		if (target.priceSpecified == true)
			{
				_price = target.price;
			}
		if (target.salePriceSpecified == true)
			{
				_salePrice = target.salePrice;
			}
		if (target.maxBuyCountSpecified == true)
			{
				_maxBuyCount = target.maxBuyCount;
			}
		if (target.lastCountSpecified == true)
			{
				_lastCount = target.lastCount;
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"goodsSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goodsSn
		{
			// Absent reads 0, which can also be a real value; check goodsSnSpecified when the
			// difference matters.
			get { return _goodsSn ?? default(int); }
			set { _goodsSn = value; }
		}
		public int getGoodsSn()
		{
			return _goodsSn ?? default(int);
		}

		public void setGoodsSn(int value)
		{
			_goodsSn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool goodsSnSpecified
		{
			get { return _goodsSn != null; }
			// Turning presence on while the field is absent stores 0, so goodsSn is then
			// serialized as an explicit 0.
			set { if (value == (_goodsSn == null)) _goodsSn = value ? goodsSn : (int?)null; }
		}
		private bool ShouldSerializegoodsSn() { return goodsSnSpecified; }
		private void ResetgoodsSn() { goodsSnSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"itemSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int itemSn
		{
			get { return _itemSn ?? default(int); }
			set { _itemSn = value; }
		}
		public int getItemSn()
		{
			return _itemSn ?? default(int);
		}

		public void setItemSn(int value)
		{
			_itemSn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool itemSnSpecified
		{
			get { return _itemSn != null; }
			set { if (value == (_itemSn == null)) _itemSn = value ? itemSn : (int?)null; }
		}
		private bool ShouldSerializeitemSn() { return itemSnSpecified; }
		private void ResetitemSn() { itemSnSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int price
		{
			// price and salePrice are separate optional fields; the merge and serializer treat
			// them independently, so one can be present without the other.
			get { return _price ?? default(int); }
			set { _price = value; }
		}
		public int getPrice()
		{
			return _price ?? default(int);
		}

		public void setPrice(int value)
		{
			_price = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool priceSpecified
		{
			get { return _price != null; }
			set { if (value == (_price == null)) _price = value ? price : (int?)null; }
		}
		private bool ShouldSerializeprice() { return priceSpecified; }
		private void Resetprice() { priceSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"salePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int salePrice
		{
			get { return _salePrice ?? default(int); }
			set { _salePrice = value; }
		}
		public int getSalePrice()
		{
			return _salePrice ?? default(int);
		}

		public void setSalePrice(int value)
		{
			_salePrice = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool salePriceSpecified
		{
			get { return _salePrice != null; }
			set { if (value == (_salePrice == null)) _salePrice = value ? salePrice : (int?)null; }
		}
		private bool ShouldSerializesalePrice() { return salePriceSpecified; }
		private void ResetsalePrice() { salePriceSpecified = false; }

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"maxBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxBuyCount
		{
			// Reads 0 when absent, the same as an explicit 0, so consumers that treat 0 specially
			// must check maxBuyCountSpecified.
			get { return _maxBuyCount ?? default(int); }
			set { _maxBuyCount = value; }
		}
		public int getMaxBuyCount()
		{
			return _maxBuyCount ?? default(int);
		}

		public void setMaxBuyCount(int value)
		{
			_maxBuyCount = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool maxBuyCountSpecified
		{
			get { return _maxBuyCount != null; }
			set { if (value == (_maxBuyCount == null)) _maxBuyCount = value ? maxBuyCount : (int?)null; }
		}
		private bool ShouldSerializemaxBuyCount() { return maxBuyCountSpecified; }
		private void ResetmaxBuyCount() { maxBuyCountSpecified = false; }

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"lastCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lastCount
		{
			get { return _lastCount ?? default(int); }
			set { _lastCount = value; }
		}
		public int getLastCount()
		{
			return _lastCount ?? default(int);
		}

		public void setLastCount(int value)
		{
			_lastCount = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool lastCountSpecified
		{
			get { return _lastCount != null; }
			// Same presence toggle as the other Specified properties: clearing it nulls
			// _lastCount, and the next serialize omits tag 6.
			set { if (value == (_lastCount == null)) _lastCount = value ? lastCount : (int?)null; }
		}
		private bool ShouldSerializelastCount() { return lastCountSpecified; }
		private void ResetlastCount() { lastCountSpecified = false; }
	}

	/// <summary>
	/// 查询商店信息
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"CSShopQuery")]
	[System.Serializable]
	public class CSShopQuery : Utils.msg_base
	{

		/// <summary>
		/// Both fields are required and always written, 0 included.
		/// </summary>
		private int _shopSn;
		private int _tagType;

		public CSShopQuery()
		{
		}


		/// <summary>
		/// Copies both fields unconditionally, with no presence check.
		/// </summary>
		public void UpdateCSShopQuery(CSShopQuery target)
		{
			_shopSn = target.shopSn;
			_tagType = target.tagType;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"shopSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shopSn
		{
			get { return _shopSn; }
			set { _shopSn = value; }
		}
		public int getShopSn()
		{
			return _shopSn;
		}

		public void setShopSn(int value)
		{
			_shopSn = value;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"tagType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tagType
		{
			get { return _tagType; }
			set { _tagType = value; }
		}
		public int getTagType()
		{
			return _tagType;
		}

		public void setTagType(int value)
		{
			_tagType = value;
		}

		public override int _msgid()
		{
			return MsgDef.CSShopQuery;
		}
	}

	/// <summary>
	/// 向客户端下发商店信息
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"SCShopQueryResult")]
	[System.Serializable]
	public class SCShopQueryResult : Utils.msg_base
	{

		/// <summary>
		/// Three required ints, one optional long, and a repeated list of DShopItem.
		/// </summary>
		private int _result;
		private int _shopSn;
		private int _tagType;
		private long? _lastMills;
		/// <summary>
		/// Created once and readonly, so dItems is never null. With no setter, protobuf-net adds
		/// decoded entries to this same list instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DShopItem> _dItems = new global::System.Collections.Generic.List<DShopItem>();

		public SCShopQueryResult()
		{
		}


		/// <summary>
		/// Required fields are always copied. lastMills is copied only when target carries it.
		/// </summary>
		public void UpdateSCShopQueryResult(SCShopQueryResult target)
		{
			_result = target.result;
			_shopSn = target.shopSn;
			_tagType = target.tagType;
		if (target.lastMillsSpecified == true)
			{
				_lastMills = target.lastMills;
			}
			// The list is replaced only when target has entries, so an empty target list leaves
			// the current items in place. For example, 3 current items with 0 in target stay 3;
			// with 2 in target they become exactly those 2.
			if (target.dItems.Count > 0)
			{
				_dItems.Clear();
				var targetItems = target.dItems;
				var itemIndex= 0;
				for (; itemIndex < targetItems.Count; itemIndex++)
				{
					// Adds target's DShopItem references, not copies, so both messages then share
					// the same item objects.
					_dItems.Add(targetItems[itemIndex]);
				}
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"shopSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shopSn
		{
			get { return _shopSn; }
			set { _shopSn = value; }
		}
		public int getShopSn()
		{
			return _shopSn;
		}

		public void setShopSn(int value)
		{
			_shopSn = value;
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"tagType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tagType
		{
			get { return _tagType; }
			set { _tagType = value; }
		}
		public int getTagType()
		{
			return _tagType;
		}

		public void setTagType(int value)
		{
			_tagType = value;
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"lastMills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long lastMills
		{
			// Absent reads 0L. TwosComplement encodes the long as a varint.
			get { return _lastMills ?? default(long); }
			set { _lastMills = value; }
		}
		public long getLastMills()
		{
			return _lastMills ?? default(long);
		}

		public void setLastMills(long value)
		{
			_lastMills = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool lastMillsSpecified
		{
			get { return _lastMills != null; }
			// Same presence toggle pattern, applied to a long.
			set { if (value == (_lastMills == null)) _lastMills = value ? lastMills : (long?)null; }
		}
		private bool ShouldSerializelastMills() { return lastMillsSpecified; }
		private void ResetlastMills() { lastMillsSpecified = false; }

		/// <summary>
		/// No IsRequired: each list entry is written as its own nested DShopItem record under tag
		/// 5, and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name = @"dItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DShopItem> dItems
		{
			get { return _dItems; }
		}

		public override int _msgid()
		{
			return MsgDef.SCShopQueryResult;
		}
	}

	/// <summary>
	/// 购物
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"CSShopBuy")]
	[System.Serializable]
	public class CSShopBuy : Utils.msg_base
	{

		/// <summary>
		/// Three required ints, each always written.
		/// </summary>
		private int _shopSn;
		private int _shopItemSn;
		private int _num;

		public CSShopBuy()
		{
		}


		/// <summary>
		/// Straight copy of all three required fields.
		/// </summary>
		public void UpdateCSShopBuy(CSShopBuy target)
		{
			_shopSn = target.shopSn;
			_shopItemSn = target.shopItemSn;
			_num = target.num;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"shopSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shopSn
		{
			get { return _shopSn; }
			set { _shopSn = value; }
		}
		public int getShopSn()
		{
			return _shopSn;
		}

		public void setShopSn(int value)
		{
			_shopSn = value;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"shopItemSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shopItemSn
		{
			get { return _shopItemSn; }
			set { _shopItemSn = value; }
		}
		public int getShopItemSn()
		{
			return _shopItemSn;
		}

		public void setShopItemSn(int value)
		{
			_shopItemSn = value;
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		public int getNum()
		{
			return _num;
		}

		public void setNum(int value)
		{
			_num = value;
		}

		public override int _msgid()
		{
			return MsgDef.CSShopBuy;
		}
	}

	/// <summary>
	/// 向客户端下发购物结果
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"SCShopBuyResult")]
	[System.Serializable]
	public class SCShopBuyResult : Utils.msg_base
	{

		/// <summary>
		/// Single required int, always written.
		/// </summary>
		private int _result;

		public SCShopBuyResult()
		{
		}


		/// <summary>
		/// Unconditional copy of result.
		/// </summary>
		public void UpdateSCShopBuyResult(SCShopBuyResult target)
		{
			_result = target.result;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		public override int _msgid()
		{
			return MsgDef.SCShopBuyResult;
		}
	}

	/// <summary>
	/// 连环任务
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"DInstDrama")]
	[System.Serializable]
	public class DInstDrama : Utils.msg_base
	{

		/// <summary>
		/// Three independent optional fields, merged and serialized only when present.
		/// </summary>
		private int? _instSn;
		private int? _stars;
		private int? _challenge;

		public DInstDrama()
		{
		}


		/// <summary>
		/// Copies only the fields target carries; for example, a target with only stars set changes
		/// stars and leaves instSn and challenge as they were.
		/// </summary>
		public void UpdateDInstDrama(DInstDrama target)
		{
		if (target.instSnSpecified == true)
			{
				_instSn = target.instSn;
			}
		if (target.starsSpecified == true)
			{
				_stars = target.stars;
			}
		if (target.challengeSpecified == true)
			{
				_challenge = target.challenge;
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"instSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int instSn
		{
			get { return _instSn ?? default(int); }
			set { _instSn = value; }
		}
		public int getInstSn()
		{
			return _instSn ?? default(int);
		}

		public void setInstSn(int value)
		{
			_instSn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool instSnSpecified
		{
			get { return _instSn != null; }
			// Turning presence on while absent stores 0.
			set { if (value == (_instSn == null)) _instSn = value ? instSn : (int?)null; }
		}
		private bool ShouldSerializeinstSn() { return instSnSpecified; }
		private void ResetinstSn() { instSnSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int stars
		{
			get { return _stars ?? default(int); }
			set { _stars = value; }
		}
		public int getStars()
		{
			return _stars ?? default(int);
		}

		public void setStars(int value)
		{
			_stars = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool starsSpecified
		{
			get { return _stars != null; }
			set { if (value == (_stars == null)) _stars = value ? stars : (int?)null; }
		}
		private bool ShouldSerializestars() { return starsSpecified; }
		private void Resetstars() { starsSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"challenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int challenge
		{
			get { return _challenge ?? default(int); }
			set { _challenge = value; }
		}
		public int getChallenge()
		{
			return _challenge ?? default(int);
		}

		public void setChallenge(int value)
		{
			_challenge = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool challengeSpecified
		{
			get { return _challenge != null; }
			// Clearing presence nulls _challenge so tag 3 is omitted.
			set { if (value == (_challenge == null)) _challenge = value ? challenge : (int?)null; }
		}
		private bool ShouldSerializechallenge() { return challengeSpecified; }
		private void Resetchallenge() { challengeSpecified = false; }
	}

	/// <summary>
	/// 副本结束
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"DInstEnd")]
	[System.Serializable]
	public class DInstEnd : Utils.msg_base
	{

		/// <summary>
		/// Three optional ints plus a repeated DProduce list; the list is never null.
		/// </summary>
		private int? _instSn;
		private int? _index;
		private int? _level;
		private readonly global::System.Collections.Generic.List<DProduce> _produces = new global::System.Collections.Generic.List<DProduce>();

		public DInstEnd()
		{
		}


		/// <summary>
		/// Optional fields merge only when present in target.
		/// </summary>
		public void UpdateDInstEnd(DInstEnd target)
		{
		if (target.instSnSpecified == true)
			{
				_instSn = target.instSn;
			}
		if (target.indexSpecified == true)
			{
				_index = target.index;
			}
		if (target.levelSpecified == true)
			{
				_level = target.level;
			}
			// Same rule as the shop item list: an empty target list keeps the existing produces. A
			// non-empty one replaces them, sharing the DProduce references.
			if (target.produces.Count > 0)
			{
				_produces.Clear();
				var targetProduces = target.produces;
				var produceIndex= 0;
				for (; produceIndex < targetProduces.Count; produceIndex++)
				{
					_produces.Add(targetProduces[produceIndex]);
				}
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"instSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int instSn
		{
			get { return _instSn ?? default(int); }
			set { _instSn = value; }
		}
		public int getInstSn()
		{
			return _instSn ?? default(int);
		}

		public void setInstSn(int value)
		{
			_instSn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool instSnSpecified
		{
			get { return _instSn != null; }
			set { if (value == (_instSn == null)) _instSn = value ? instSn : (int?)null; }
		}
		private bool ShouldSerializeinstSn() { return instSnSpecified; }
		private void ResetinstSn() { instSnSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index
		{
			get { return _index ?? default(int); }
			set { _index = value; }
		}
		public int getIndex()
		{
			return _index ?? default(int);
		}

		public void setIndex(int value)
		{
			_index = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool indexSpecified
		{
			get { return _index != null; }
			set { if (value == (_index == null)) _index = value ? index : (int?)null; }
		}
		private bool ShouldSerializeindex() { return indexSpecified; }
		private void Resetindex() { indexSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level ?? default(int); }
			set { _level = value; }
		}
		public int getLevel()
		{
			return _level ?? default(int);
		}

		public void setLevel(int value)
		{
			_level = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool levelSpecified
		{
			get { return _level != null; }
			set { if (value == (_level == null)) _level = value ? level : (int?)null; }
		}
		private bool ShouldSerializelevel() { return levelSpecified; }
		private void Resetlevel() { levelSpecified = false; }

		/// <summary>
		/// Getter-only readonly list, so protobuf-net fills the existing instance. Each entry is
		/// written under tag 4.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name = @"produces", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DProduce> produces
		{
			get { return _produces; }
		}
	}
}
