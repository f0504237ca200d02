/*
 * Defines the protobuf-net message contracts for login rewards, the first-charge box, welfare
 * boxes and the activity list, and each message class reports a wire id through _msgid. CS classes
 * are requests and SC classes are replies, while DActivity and DActivityGoal are nested records
 * carried inside SCSearchAllActivityInfo and SCActivityReward. Every class has an Update method
 * that merges another instance into this one. Optional fields are copied only when the source
 * marks them specified, required fields are copied unconditionally, and repeated lists are
 * replaced only when the source list is non-empty. Optional scalars live in nullable backing
 * fields, so an unset field and a field set to zero stay distinct on the wire.
 */
using System;
using Utils;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace msg 
{ 
	//SCLoginActivityInfo
	[Serializable, ProtoContract(Name=@"SCLoginActivityInfo")]
	public  class SCLoginActivityInfo : msg_base
	{
		/// <summary>
		/// Merges target into this object in place, so anyone holding a reference sees the new
		/// values. An unset day or box flag in target keeps the current value, and an empty status
		/// list keeps the current list, so this path cannot clear anything. For example, a target
		/// with the day unset and a status of [1] changes only the status list.
		/// </summary>
		public void UpdateSCLoginActivityInfo(SCLoginActivityInfo target)
		{
			if(target.loginPriceLoginDaySpecified )
			{
				this._loginPriceLoginDay = target._loginPriceLoginDay;
			}
			// The list is cleared and refilled rather than reassigned because the backing field is
			// readonly; an empty source is treated as nothing sent, not as an empty list.
			if (target.loginPriceReceiveStatus.Count > 0)
			{
				this._loginPriceReceiveStatus.Clear();
				for (int i = 0; i < target.loginPriceReceiveStatus.Count; i++)
				{
					this._loginPriceReceiveStatus.Add(target.loginPriceReceiveStatus[i]);
				}
			}

			if(target.isFirstChargeBoxSpecified )
			{
				this._isFirstChargeBox = target._isFirstChargeBox;
			}

		}
		/// <summary>
		/// Null means the day was never received or was explicitly unset; the property reads that
		/// as 0, so check loginPriceLoginDaySpecified wherever 0 could be a real day.
		/// </summary>
		private int? _loginPriceLoginDay;
		///<summary>
		///当前是第几天
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loginPriceLoginDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int loginPriceLoginDay
		{
			get { return _loginPriceLoginDay ?? default(int);}
			set { _loginPriceLoginDay = value;}
		}
		/// <summary>
		/// These accessor methods mirror the property over the same nullable field, so
		/// setLoginPriceLoginDay(0) marks the field specified and sends an explicit 0.
		/// </summary>
		public int getLoginPriceLoginDay()
		{
			return _loginPriceLoginDay ?? default(int);
		}
		public void setLoginPriceLoginDay(int value)
		{
			_loginPriceLoginDay = value;
		}

		/// <summary>
		/// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property
		/// grids; it matters only to the protobuf encoding and to Update.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool loginPriceLoginDaySpecified
		{
		get { return this._loginPriceLoginDay != null; }
		// The setter acts only when the requested state differs from the current one. Setting true
		// on an unset field stores the getter's value, 0, as an explicit value, and setting false
		// on a set field returns it to null. Repeating the same request changes nothing.
		set { if (value == (this._loginPriceLoginDay == null)) this._loginPriceLoginDay = value ? this.loginPriceLoginDay : (int?)null; }
		}

		/// <summary>
		/// protobuf-net finds the ShouldSerialize and Reset methods by member name, so when this
		/// returns false field 1 is left out of the encoded message; renaming the property without
		/// renaming these methods breaks that pairing.
		/// </summary>
		private bool ShouldSerializeloginPriceLoginDay() { return loginPriceLoginDaySpecified; }
		private void ResetloginPriceLoginDay() { loginPriceLoginDaySpecified = false; }

		///<summary>
		///0: 显示一次继续累计
		///1: 显示一次到下一次冲值过来累计
		///</summary>
		private readonly List<int> _loginPriceReceiveStatus = new List<int>();
		/// <summary>
		/// A repeated field with no setter: protobuf-net adds decoded items to the existing list
		/// through the getter, which is why the list is created with the object and is never null.
		/// TwosComplement writes each int as a plain varint, so a negative entry would take ten
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"loginPriceReceiveStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> loginPriceReceiveStatus
		{
			get { return _loginPriceReceiveStatus; }
		}
				
		/// <summary>
		/// This field uses the same nullable pattern as the day, so a plain read returns false when
		/// the flag was never sent; use isFirstChargeBoxSpecified to tell the two cases apart.
		/// </summary>
		private bool? _isFirstChargeBox;
		///<summary>
		///是否开启首充宝箱
		///</summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isFirstChargeBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isFirstChargeBox
		{
			get { return _isFirstChargeBox ?? default(bool);}
			set { _isFirstChargeBox = value;}
		}
		public bool getIsFirstChargeBox()
		{
			return _isFirstChargeBox ?? default(bool);
		}
		public void setIsFirstChargeBox(bool value)
		{
			_isFirstChargeBox = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isFirstChargeBoxSpecified
		{
		get { return this._isFirstChargeBox != null; }
		// Setting true on an unset flag stores an explicit false, and setting false clears the
		// flag back to null.
		set { if (value == (this._isFirstChargeBox == null)) this._isFirstChargeBox = value ? this.isFirstChargeBox : (bool?)null; }
		}

		private bool ShouldSerializeisFirstChargeBox() { return isFirstChargeBoxSpecified; }
		private void ResetisFirstChargeBox() { isFirstChargeBoxSpecified = false; }

		/// <summary>
		/// Ties this class to its MsgDef entry. DActivity and DActivityGoal have no such override
		/// and in this document travel only nested inside other messages.
		/// </summary>
		public override int _msgid()
		{
		return MsgDef.SCLoginActivityInfo;  
		}                       
		}

	//CSActivityLoginPrice
	[Serializable, ProtoContract(Name=@"CSActivityLoginPrice")]
	public  class CSActivityLoginPrice : msg_base
	{
		/// <summary>
		/// A request carrying the day to claim. Update copies the day only when target has one set,
		/// otherwise the current day stays.
		/// </summary>
		public void UpdateCSActivityLoginPrice(CSActivityLoginPrice target)
		{
			if(target.loginPriceLoginDaySpecified )
			{
				this._loginPriceLoginDay = target._loginPriceLoginDay;
			}

		}
		/// <summary>
		/// This field stays null until assigned, so a request built without a day omits field 1
		/// entirely because ShouldSerializeloginPriceLoginDay returns false.
		/// </summary>
		private int? _loginPriceLoginDay;
		///<summary>
		///领取多少天的奖励。
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loginPriceLoginDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int loginPriceLoginDay
		{
			get { return _loginPriceLoginDay ?? default(int);}
			set { _loginPriceLoginDay = value;}
		}
		public int getLoginPriceLoginDay()
		{
			return _loginPriceLoginDay ?? default(int);
		}
		public void setLoginPriceLoginDay(int value)
		{
			_loginPriceLoginDay = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool loginPriceLoginDaySpecified
		{
		get { return this._loginPriceLoginDay != null; }
		set { if (value == (this._loginPriceLoginDay == null)) this._loginPriceLoginDay = value ? this.loginPriceLoginDay : (int?)null; }
		}

		private bool ShouldSerializeloginPriceLoginDay() { return loginPriceLoginDaySpecified; }
		private void ResetloginPriceLoginDay() { loginPriceLoginDaySpecified = false; }

		public override int _msgid()
		{
		return MsgDef.CSActivityLoginPrice;  
		}                       
		}

	//SCActitivyLoginPriceResult
	[Serializable, ProtoContract(Name=@"SCActitivyLoginPriceResult")]
	public  class SCActitivyLoginPriceResult : msg_base
	{
		/// <summary>
		/// Unlike in SCLoginActivityInfo, the day here is required and stored as a plain int, so
		/// Update copies it every time, even when it is 0. The two lists still follow the non-empty
		/// rule.
		/// </summary>
		public void UpdateSCActitivyLoginPriceResult(SCActitivyLoginPriceResult target)
		{
			this._loginPriceLoginDay = target._loginPriceLoginDay;
			if (target.loginPriceReceiveStatus.Count > 0)
			{
				this._loginPriceReceiveStatus.Clear();
				for (int i = 0; i < target.loginPriceReceiveStatus.Count; i++)
				{
					this._loginPriceReceiveStatus.Add(target.loginPriceReceiveStatus[i]);
				}
			}

			// Only the list contents are copied; the DProduce entries are added as they are and
			// are not cloned.
			if (target.produce.Count > 0)
			{
				this._produce.Clear();
				for (int i = 0; i < target.produce.Count; i++)
				{
					this._produce.Add(target.produce[i]);
				}
			}

		}
		/// <summary>
		/// Required and non-nullable, so the day is always written, as 0 if never assigned, and
		/// there is no Specified flag to tell that apart from a real 0.
		/// </summary>
		private int _loginPriceLoginDay;
		///<summary>
		///当前是第几日登录
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"loginPriceLoginDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int loginPriceLoginDay
		{
			get { return _loginPriceLoginDay;}
			set { _loginPriceLoginDay = value;}
		}
		public int getLoginPriceLoginDay()
		{
			return _loginPriceLoginDay;
		}
		public void setLoginPriceLoginDay(int value)
		{
			_loginPriceLoginDay = value;
		}

		///<summary>
		///0: 显示一次继续累计
		///1: 显示一次到下一次冲值过来累计
		///</summary>
		private readonly List<int> _loginPriceReceiveStatus = new List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"loginPriceReceiveStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> loginPriceReceiveStatus
		{
			get { return _loginPriceReceiveStatus; }
		}
		
		///<summary>
		///奖励
		///</summary>
		private readonly List<DProduce> _produce = new List<DProduce>();
		[global::ProtoBuf.ProtoMember(3, Name=@"produce", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DProduce> produce
		{
			get { return _produce; }
		}
		
		public override int _msgid()
		{
		return MsgDef.SCActitivyLoginPriceResult;  
		}                       
		}

	//CSActivityFirstChargeBox
	[Serializable, ProtoContract(Name=@"CSActivityFirstChargeBox")]
	public  class CSActivityFirstChargeBox : msg_base
	{
		/// <summary>
		/// A request with no body, so the message id is the whole payload and Update has nothing to
		/// copy.
		/// </summary>
		public void UpdateCSActivityFirstChargeBox(CSActivityFirstChargeBox target)
		{
		}

		public override int _msgid()
		{
		return MsgDef.CSActivityFirstChargeBox;  
		}                       
		}

	//SCActivityFirstChargeBox
	[Serializable, ProtoContract(Name=@"SCActivityFirstChargeBox")]
	public  class SCActivityFirstChargeBox : msg_base
	{
		/// <summary>
		/// A reply that changes only the first-charge box flag; an unset flag in target leaves the
		/// current value alone.
		/// </summary>
		public void UpdateSCActivityFirstChargeBox(SCActivityFirstChargeBox target)
		{
			if(target.isFirstChargeBoxSpecified )
			{
				this._isFirstChargeBox = target._isFirstChargeBox;
			}

		}
		private bool? _isFirstChargeBox;
		///<summary>
		///首充宝箱是否开启
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isFirstChargeBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isFirstChargeBox
		{
			get { return _isFirstChargeBox ?? default(bool);}
			set { _isFirstChargeBox = value;}
		}
		public bool getIsFirstChargeBox()
		{
			return _isFirstChargeBox ?? default(bool);
		}
		public void setIsFirstChargeBox(bool value)
		{
			_isFirstChargeBox = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isFirstChargeBoxSpecified
		{
		get { return this._isFirstChargeBox != null; }
		set { if (value == (this._isFirstChargeBox == null)) this._isFirstChargeBox = value ? this.isFirstChargeBox : (bool?)null; }
		}

		private bool ShouldSerializeisFirstChargeBox() { return isFirstChargeBoxSpecified; }
		private void ResetisFirstChargeBox() { isFirstChargeBoxSpecified = false; }

		public override int _msgid()
		{
		return MsgDef.SCActivityFirstChargeBox;  
		}                       
		}

	//CSActivitylBoxInfo
	[Serializable, ProtoContract(Name=@"CSActivitylBoxInfo")]
	public  class CSActivitylBoxInfo : msg_base
	{
		/// <summary>
		/// type is required, so Update overwrites it unconditionally, including with 0.
		/// </summary>
		public void UpdateCSActivitylBoxInfo(CSActivitylBoxInfo target)
		{
			this._type = target._type;
		}
		private int _type;
		///<summary>
		///指明福利类型。现在对应总览界面里面的有如下几个类型： 福利pane - 福利  --2
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type;}
			set { _type = value;}
		}
		public int getType()
		{
			return _type;
		}
		public void setType(int value)
		{
			_type = value;
		}

		public override int _msgid()
		{
		return MsgDef.CSActivitylBoxInfo;  
		}                       
		}

	//SCActivityBoxInfo
	[Serializable, ProtoContract(Name=@"SCActivityBoxInfo")]
	public  class SCActivityBoxInfo : msg_base
	{
		/// <summary>
		/// Merges a box-info reply: type always, sn and produce only when non-empty, and time only
		/// when specified. A reply with an empty sn list keeps the sn values from an earlier merge.
		/// </summary>
		public void UpdateSCActivityBoxInfo(SCActivityBoxInfo target)
		{
			this._type = target._type;
			if (target.sn.Count > 0)
			{
				this._sn.Clear();
				for (int i = 0; i < target.sn.Count; i++)
				{
					this._sn.Add(target.sn[i]);
				}
			}

			if(target.timeSpecified )
			{
				this._time = target._time;
			}

			if (target.produce.Count > 0)
			{
				this._produce.Clear();
				for (int i = 0; i < target.produce.Count; i++)
				{
					this._produce.Add(target.produce[i]);
				}
			}

		}
		private int _type;
		///<summary>
		///指明福利类型。现在对应总览界面里面的有如下几个类型： --2
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type;}
			set { _type = value;}
		}
		public int getType()
		{
			return _type;
		}
		public void setType(int value)
		{
			_type = value;
		}

		///<summary>
		///宝宝的sn号
		///</summary>
		private readonly List<int> _sn = new List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> sn
		{
			get { return _sn; }
		}
		
		/// <summary>
		/// Null when absent and read as 0 through time, so use timeSpecified to tell "not sent"
		/// from "zero seconds left".
		/// </summary>
		private int? _time;
		///<summary>
		///（挖宝计算出来的结果。。。）迎财神还有多少秒开始倒计时
		///</summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int time
		{
			get { return _time ?? default(int);}
			set { _time = value;}
		}
		public int getTime()
		{
			return _time ?? default(int);
		}
		public void setTime(int value)
		{
			_time = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool timeSpecified
		{
		get { return this._time != null; }
		// This follows the same toggle rule: true on an unset field stores an explicit 0, and
		// false clears the field back to null.
		set { if (value == (this._time == null)) this._time = value ? this.time : (int?)null; }
		}

		private bool ShouldSerializetime() { return timeSpecified; }
		private void Resettime() { timeSpecified = false; }

		///<summary>
		///如果达到了首抽条件（充值或者登陆等），返回首抽结果
		///</summary>
		private readonly List<DProduce> _produce = new List<DProduce>();
		[global::ProtoBuf.ProtoMember(4, Name=@"produce", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DProduce> produce
		{
			get { return _produce; }
		}
		
		public override int _msgid()
		{
		return MsgDef.SCActivityBoxInfo;  
		}                       
		}

	//CSActivitylBox
	[Serializable, ProtoContract(Name=@"CSActivitylBox")]
	public  class CSActivitylBox : msg_base
	{
		/// <summary>
		/// Merges a box request: type is always copied, and sn is copied only when target has it
		/// set.
		/// </summary>
		public void UpdateCSActivitylBox(CSActivitylBox target)
		{
			this._type = target._type;
			if(target.snSpecified )
			{
				this._sn = target._sn;
			}

		}
		private int _type;
		///<summary>
		///指明福利类型。现在对应总览界面里面的有如下几个类型： --2
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type;}
			set { _type = value;}
		}
		public int getType()
		{
			return _type;
		}
		public void setType(int value)
		{
			_type = value;
		}

		/// <summary>
		/// setSn(0) counts as specified and sends 0, which differs on the wire from leaving sn
		/// unset, where ShouldSerializesn drops field 2.
		/// </summary>
		private int? _sn;
		///<summary>
		///type 对应为1，5，6的时候 需要填该值
		///点哪个sn，就返回哪个东西
		///</summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? default(int);}
			set { _sn = value;}
		}
		public int getSn()
		{
			return _sn ?? default(int);
		}
		public void setSn(int value)
		{
			_sn = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
		get { return this._sn != null; }
		set { if (value == (this._sn == null)) this._sn = value ? this.sn : (int?)null; }
		}

		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }

		public override int _msgid()
		{
		return MsgDef.CSActivitylBox;  
		}                       
		}

	//CSActivitylBoxOpenFun
	[Serializable, ProtoContract(Name=@"CSActivitylBoxOpenFun")]
	public  class CSActivitylBoxOpenFun : msg_base
	{
		/// <summary>
		/// The single required type field is copied unconditionally.
		/// </summary>
		public void UpdateCSActivitylBoxOpenFun(CSActivitylBoxOpenFun target)
		{
			this._type = target._type;
		}
		private int _type;
		///<summary>
		///功能类型。现在对应福利界面里面的有如下几个类型： --2
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type;}
			set { _type = value;}
		}
		public int getType()
		{
			return _type;
		}
		public void setType(int value)
		{
			_type = value;
		}

		public override int _msgid()
		{
		return MsgDef.CSActivitylBoxOpenFun;  
		}                       
		}

	//CSSearchAllActivityInfo
	[Serializable, ProtoContract(Name=@"CSSearchAllActivityInfo")]
	public  class CSSearchAllActivityInfo : msg_base
	{
		/// <summary>
		/// Carries no fields, so Update is empty and only the message id is sent.
		/// </summary>
		public void UpdateCSSearchAllActivityInfo(CSSearchAllActivityInfo target)
		{
		}

		public override int _msgid()
		{
		return MsgDef.CSSearchAllActivityInfo;  
		}                       
		}

	//SCSearchAllActivityInfo
	[Serializable, ProtoContract(Name=@"SCSearchAllActivityInfo")]
	public  class SCSearchAllActivityInfo : msg_base
	{
		/// <summary>
		/// allActivity is replaced only when target has entries, and the DActivity objects are
		/// shared with target rather than copied, so editing one afterwards changes both messages.
		/// The two required time fields always overwrite.
		/// </summary>
		public void UpdateSCSearchAllActivityInfo(SCSearchAllActivityInfo target)
		{
			if (target.allActivity.Count > 0)
			{
				this._allActivity.Clear();
				for (int i = 0; i < target.allActivity.Count; i++)
				{
					this._allActivity.Add(target.allActivity[i]);
				}
			}

			this._currentTime = target._currentTime;
			this._startserverTime = target._startserverTime;
		}
		///<summary>
		///排序之后的数据proto
		///</summary>
		private readonly List<DActivity> _allActivity = new List<DActivity>();
		/// <summary>
		/// Update copies entries by index into a List, so the received order is kept.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"allActivity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DActivity> allActivity
		{
			get { return _allActivity; }
		}
		
		/// <summary>
		/// Both time fields are required longs, so a value of 0 is still written rather than
		/// omitted.
		/// </summary>
		private long _currentTime;
		///<summary>
		///当前的服务器日期
		///</summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long currentTime
		{
			get { return _currentTime;}
			set { _currentTime = value;}
		}
		public long getCurrentTime()
		{
			return _currentTime;
		}
		public void setCurrentTime(long value)
		{
			_currentTime = value;
		}

		private long _startserverTime;
		///<summary>
		///角色的开服时间
		///</summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"startserverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long startserverTime
		{
			get { return _startserverTime;}
			set { _startserverTime = value;}
		}
		public long getStartserverTime()
		{
			return _startserverTime;
		}
		public void setStartserverTime(long value)
		{
			_startserverTime = value;
		}

		public override int _msgid()
		{
		return MsgDef.SCSearchAllActivityInfo;  
		}                       
		}

	//DActivity
	[Serializable, ProtoContract(Name=@"DActivity")]
	public  class DActivity : msg_base
	{
		/// <summary>
		/// Overwrites every required field. uIstyle is the only optional member and keeps its old
		/// value when target leaves it unset. SCActivityReward calls this to merge into an existing
		/// DActivity in place.
		/// </summary>
		public void UpdateDActivity(DActivity target)
		{
			this._activitySN = target._activitySN;
			this._activeTitle = target._activeTitle;
			this._iconSN = target._iconSN;
			this._startTime = target._startTime;
			this._endTime = target._endTime;
			this._isUndated = target._isUndated;
			this._sequence = target._sequence;
			if(target.uIstyleSpecified )
			{
				this._uIstyle = target._uIstyle;
			}

			this._canObtain = target._canObtain;
		}
		private int _activitySN;
		///<summary>
		///活动sn
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"activitySN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int activitySN
		{
			get { return _activitySN;}
			set { _activitySN = value;}
		}
		public int getActivitySN()
		{
			return _activitySN;
		}
		public void setActivitySN(int value)
		{
			_activitySN = value;
		}

		/// <summary>
		/// Unlike uIstyle, this string has no null fallback, so the getter can return null if
		/// nothing was assigned.
		/// </summary>
		private string _activeTitle;
		///<summary>
		///活动标题
		///	SERVER
		///</summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"activeTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string activeTitle
		{
			get { return _activeTitle;}
			set { _activeTitle = value;}
		}
		public string getActiveTitle()
		{
			return _activeTitle;
		}
		public void setActiveTitle(string value)
		{
			_activeTitle = value;
		}

		private string _iconSN;
		///<summary>
		///活动图标
		///SERVER
		///</summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iconSN", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string iconSN
		{
			get { return _iconSN;}
			set { _iconSN = value;}
		}
		public string getIconSN()
		{
			return _iconSN;
		}
		public void setIconSN(string value)
		{
			_iconSN = value;
		}

		private long _startTime;
		///<summary>
		///开始时间
		///</summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long startTime
		{
			get { return _startTime;}
			set { _startTime = value;}
		}
		public long getStartTime()
		{
			return _startTime;
		}
		public void setStartTime(long value)
		{
			_startTime = value;
		}

		private long _endTime;
		///<summary>
		///结束时间
		///</summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long endTime
		{
			get { return _endTime;}
			set { _endTime = value;}
		}
		public long getEndTime()
		{
			return _endTime;
		}
		public void setEndTime(long value)
		{
			_endTime = value;
		}

		private bool _isUndated;
		///<summary>
		///是否是永久活动
		///true永久开启false不是永久开启
		///</summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"isUndated", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isUndated
		{
			get { return _isUndated;}
			set { _isUndated = value;}
		}
		public bool getIsUndated()
		{
			return _isUndated;
		}
		public void setIsUndated(bool value)
		{
			_isUndated = value;
		}

		private int _sequence;
		///<summary>
		///序号
		///</summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"sequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sequence
		{
			get { return _sequence;}
			set { _sequence = value;}
		}
		public int getSequence()
		{
			return _sequence;
		}
		public void setSequence(int value)
		{
			_sequence = value;
		}

		/// <summary>
		/// The getter turns null into an empty string, so an empty uIstyle can mean either unset or
		/// sent empty; only uIstyleSpecified tells them apart.
		/// </summary>
		private string _uIstyle;
		///<summary>
		///活动显示UI样式
		///</summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"uIstyle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string uIstyle
		{
			get { return _uIstyle ?? (string)""; }
			set { _uIstyle = value; }
		}
		public string getUIstyle()
		{
			return _uIstyle ?? (string)"";
		}
		public void setUIstyle(string value)
		{
			_uIstyle = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uIstyleSpecified
		{
		get { return this._uIstyle != null; }
		// Setting true on null stores "" through the getter, and setting false drops the field to
		// null; assigning null through the property or setUIstyle also makes it unspecified.
		set { if (value == (this._uIstyle == null)) this._uIstyle = value ? this.uIstyle : (string)null; }
		}

		private bool ShouldSerializeuIstyle() { return uIstyleSpecified; }
		private void ResetuIstyle() { uIstyleSpecified = false; }

		/// <summary>
		/// Required, so false is written explicitly rather than omitted.
		/// </summary>
		private bool _canObtain;
		///<summary>
		///true可用,false不可用
		///</summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"canObtain", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool canObtain
		{
			get { return _canObtain;}
			set { _canObtain = value;}
		}
		public bool getCanObtain()
		{
			return _canObtain;
		}
		public void setCanObtain(bool value)
		{
			_canObtain = value;
		}
	}

	//DActivityGoal
	[Serializable, ProtoContract(Name=@"DActivityGoal")]
	public  class DActivityGoal : msg_base
	{
		/// <summary>
		/// The required activityGoalSN, status and activeGoalContent always overwrite. Each of the
		/// four int lists is replaced on its own, only when target's list has entries, so a target
		/// with itemSN [5] and an empty itemCount replaces itemSN and keeps the old itemCount.
		/// </summary>
		public void UpdateDActivityGoal(DActivityGoal target)
		{
			this._activityGoalSN = target._activityGoalSN;
			this._status = target._status;
			if (target.currentValue.Count > 0)
			{
				this._currentValue.Clear();
				for (int i = 0; i < target.currentValue.Count; i++)
				{
					this._currentValue.Add(target.currentValue[i]);
				}
			}

			if (target.goaltarget.Count > 0)
			{
				this._goaltarget.Clear();
				for (int i = 0; i < target.goaltarget.Count; i++)
				{
					this._goaltarget.Add(target.goaltarget[i]);
				}
			}

			this._activeGoalContent = target._activeGoalContent;
			if (target.itemSN.Count > 0)
			{
				this._itemSN.Clear();
				for (int i = 0; i < target.itemSN.Count; i++)
				{
					this._itemSN.Add(target.itemSN[i]);
				}
			}

			if (target.itemCount.Count > 0)
			{
				this._itemCount.Clear();
				for (int i = 0; i < target.itemCount.Count; i++)
				{
					this._itemCount.Add(target.itemCount[i]);
				}
			}

		}
		private int _activityGoalSN;
		///<summary>
		///活动目标sn号
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"activityGoalSN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int activityGoalSN
		{
			get { return _activityGoalSN;}
			set { _activityGoalSN = value;}
		}
		public int getActivityGoalSN()
		{
			return _activityGoalSN;
		}
		public void setActivityGoalSN(int value)
		{
			_activityGoalSN = value;
		}

		/// <summary>
		/// Nothing in this class enforces the documented range of values.
		/// </summary>
		private int _status;
		///<summary>
		///0 未完成 1 已完成未领取 2已完成已领取
		///</summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return _status;}
			set { _status = value;}
		}
		public int getStatus()
		{
			return _status;
		}
		public void setStatus(int value)
		{
			_status = value;
		}

		///<summary>
		///当前值
		///</summary>
		private readonly List<int> _currentValue = new List<int>();
		/// <summary>
		/// Nothing here checks that currentValue and goaltarget, or itemSN and itemCount, have
		/// equal lengths.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"currentValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> currentValue
		{
			get { return _currentValue; }
		}
		
		///<summary>
		///目标值
		///</summary>
		private readonly List<int> _goaltarget = new List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"goaltarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> goaltarget
		{
			get { return _goaltarget; }
		}
		
		/// <summary>
		/// Stored and sent as one string; this class never splits it into its comma-separated
		/// parts.
		/// </summary>
		private string _activeGoalContent;
		///<summary>
		///活动目标内容格式为aaaa,bbb,cccc,dddd   
		///aaaa --相应的sn号
		///bbb --当前值/目标值
		///cccc --第几天
		///dddd --第几次
		///</summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"activeGoalContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string activeGoalContent
		{
			get { return _activeGoalContent;}
			set { _activeGoalContent = value;}
		}
		public string getActiveGoalContent()
		{
			return _activeGoalContent;
		}
		public void setActiveGoalContent(string value)
		{
			_activeGoalContent = value;
		}

		///<summary>
		///物品的sn
		///</summary>
		private readonly List<int> _itemSN = new List<int>();
		[global::ProtoBuf.ProtoMember(6, Name=@"itemSN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> itemSN
		{
			get { return _itemSN; }
		}
		
		///<summary>
		///物品的数量
		///</summary>
		private readonly List<int> _itemCount = new List<int>();
		[global::ProtoBuf.ProtoMember(7, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> itemCount
		{
			get { return _itemCount; }
		}
	}

	//CSActivityReward
	[Serializable, ProtoContract(Name=@"CSActivityReward")]
	public  class CSActivityReward : msg_base
	{
		/// <summary>
		/// Both ids are required and are overwritten unconditionally.
		/// </summary>
		public void UpdateCSActivityReward(CSActivityReward target)
		{
			this._activitySN = target._activitySN;
			this._activityGoalSN = target._activityGoalSN;
		}
		private int _activitySN;
		///<summary>
		///活動sn标号
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"activitySN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int activitySN
		{
			get { return _activitySN;}
			set { _activitySN = value;}
		}
		public int getActivitySN()
		{
			return _activitySN;
		}
		public void setActivitySN(int value)
		{
			_activitySN = value;
		}

		private int _activityGoalSN;
		///<summary>
		///活动目标sn
		///</summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"activityGoalSN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int activityGoalSN
		{
			get { return _activityGoalSN;}
			set { _activityGoalSN = value;}
		}
		public int getActivityGoalSN()
		{
			return _activityGoalSN;
		}
		public void setActivityGoalSN(int value)
		{
			_activityGoalSN = value;
		}

		public override int _msgid()
		{
		return MsgDef.CSActivityReward;  
		}                       
		}

	//SCActivityReward
	[Serializable, ProtoContract(Name=@"SCActivityReward")]
	public  class SCActivityReward : msg_base
	{
		/// <summary>
		/// Merges a reward reply. acitivity is updated in place through UpdateDActivity, so an
		/// existing DActivity object is kept and mutated, and a new one is created only when this
		/// side has none. A null acitivity in target leaves the current one unchanged.
		/// </summary>
		public void UpdateSCActivityReward(SCActivityReward target)
		{
			if (target.acitivity != null)
			{
				// The first merge into a reply with no activity needs an object to write into; the
				// new DActivity starts with default values and is then filled from target.
				if (this._acitivity == null)
					this._acitivity = new DActivity();
				this._acitivity.UpdateDActivity(target.acitivity);
			}

			if (target.produce.Count > 0)
			{
				this._produce.Clear();
				for (int i = 0; i < target.produce.Count; i++)
				{
					this._produce.Add(target.produce[i]);
				}
			}

			// DActivityGoal entries are shared with target, not copied, and an empty list in
			// target keeps the previous goals.
			if (target.allActivityGoals.Count > 0)
			{
				this._allActivityGoals.Clear();
				for (int i = 0; i < target.allActivityGoals.Count; i++)
				{
					this._allActivityGoals.Add(target.allActivityGoals[i]);
				}
			}

		}
		/// <summary>
		/// Marked required even though it is a reference, and the getter returns the field as it
		/// is, so it can be null until assigned or merged.
		/// </summary>
		private DActivity _acitivity;
		///<summary>
		///活动信息
		///</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"acitivity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DActivity acitivity
		{
			get { return _acitivity;}
			set { _acitivity = value;}
		}
		public DActivity getAcitivity()
		{
			return _acitivity;
		}
		public void setAcitivity(DActivity value)
		{
			_acitivity = value;
		}

		///<summary>
		///奖励的物品
		///</summary>
		private readonly List<DProduce> _produce = new List<DProduce>();
		[global::ProtoBuf.ProtoMember(2, Name=@"produce", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DProduce> produce
		{
			get { return _produce; }
		}
		
		///<summary>
		///该活动剩下的所有目标
		///</summary>
		private readonly List<DActivityGoal> _allActivityGoals = new List<DActivityGoal>();
		/// <summary>
		/// Tag 3 holds nested DActivityGoal messages encoded with DataFormat.Default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"allActivityGoals", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DActivityGoal> allActivityGoals
		{
			get { return _allActivityGoals; }
		}
		
		public override int _msgid()
		{
		return MsgDef.SCActivityReward;  
		}                       
		}
}
