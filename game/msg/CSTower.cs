/*
 * Defines the request and reply messages of one game feature, each a protobuf-net contract
 * deriving from Utils.msg_base whose _msgid override returns the MsgDef constant named after the
 * class. All CS-prefixed requests here have no fields, so sending one conveys only its id.
 * SCTowerData and SCTowerManualRain keep each optional value in a nullable backing field where
 * null means absent, expose it as a plain property that reads 0 or false when absent, and pair it
 * with a Specified flag that tells absence from a real zero. Their Update methods merge a newer
 * instance into an existing one, taking only what the newer one carries.
 */
using System;
using UnityEngine;

namespace msg
{
	//通天塔 - 查询通天塔进度
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTowerData")]
	public class CSTowerData : Utils.msg_base
	{
		public CSTowerData() {}

		/// <summary>
		/// With no fields there is nothing to merge, so this call leaves the instance unchanged;
		/// the same holds for each empty Update method in this file.
		/// </summary>
		public void UpdateCSTowerData(CSTowerData target) {}


		/// <summary>
		/// Each class returns its own MsgDef constant, so a class copied without changing this line
		/// would report the same id as another type.
		/// </summary>
		public override int _msgid()
		{
			return MsgDef.CSTowerData;
		}

	}

	//通天塔 - 查询通天塔进度
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCTowerData")]
	public class SCTowerData : Utils.msg_base
	{
		public SCTowerData() {}

		/// <summary>
		/// Merges target into this instance: each scalar is copied only when target has it, so
		/// absent values keep the current ones. Example: this holds curRate 3 and status 1, target
		/// has only curRate 5, and the result is curRate 5 with status still 1.
		/// </summary>
		public void UpdateSCTowerData(SCTowerData target)
		{
		    if (target.snSpecified) {
		        _sn = target.sn;
		    }
		    if (target.maxRateSpecified) {
		        _maxRate = target.maxRate;
		    }
		    if (target.curRateSpecified) {
		        _curRate = target.curRate;
		    }
		    if (target.statusSpecified) {
		        _status = target.status;
		    }
		    if (target.combatSpecified) {
		        _combat = target.combat;
		    }
		    if (target.resetNumSpecified) {
		        _resetNum = target.resetNum;
		    }
		    if (target.quickDiamondSpecified) {
		        _quickDiamond = target.quickDiamond;
		    }
			if (target.millsSpecified) {
		        _mills = target.mills;
			}

		    // dProduce is replaced as a whole, not appended to, and only when target's list has
		    // entries; an empty incoming list leaves the current entries in place, so a merge
		    // cannot empty the list.
		    if (target.dProduce.Count > 0) {
		        // Clearing first makes the result match target's list; without it each update
		        // would append the new entries after the old ones.
		        _dProduce.Clear();
		        for (int i = 0; i < target.dProduce.Count; i++) {
		            _dProduce.Add(target.dProduce[i]);
		        }
		    }
		    if (target.fightSpecified) {
		        _fight = target.fight;
		    }
		}

		/// <summary>
		/// Null means sn was absent; the property turns that into 0, so snSpecified is the way to
		/// tell a missing value from a real 0.
		/// </summary>
		private int? _sn;
		/// <summary>
		/// Tag 1 is what goes on the wire and readers match fields by it, not by name; IsRequired =
		/// false makes it optional, and TwosComplement sends it as a plain varint, so a negative
		/// value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? 0; }
			set { _sn = value; }
		}

		public int getSn()
		{
			return _sn ?? 0;
		}

		/// <summary>
		/// Any assignment, 0 included, makes the value present, so snSpecified reads true
		/// afterwards.
		/// </summary>
		public void setSn( int value )
		{
			_sn = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool snSpecified
		{
			get { return _sn != null; }
			// Acts only when the requested state differs from the current one: setting true while
			// null stores sn, which reads 0, so the field becomes a present 0; setting false while
			// set clears it to null; the other two cases change nothing.
			set { if (value == (_sn == null)) _sn = value ? sn : (int?)null; }
		}

		/// <summary>
		/// protobuf-net consults ShouldSerialize methods named after a member, so an absent value
		/// is left out of the output instead of being written as 0.
		/// </summary>
		private bool ShouldSerializesn() { return snSpecified; }
		/// <summary>
		/// Clearing goes through snSpecified, so the field returns to null.
		/// </summary>
		private void Resetsn() { snSpecified = false; }

		/// <summary>
		/// maxRate, curRate, status, combat, resetNum and quickDiamond repeat sn's pattern under
		/// tags 2 to 7.
		/// </summary>
		private int? _maxRate;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"maxRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxRate
		{
			get { return _maxRate ?? 0; }
			set { _maxRate = value; }
		}

		public int getMaxRate()
		{
			return _maxRate ?? 0;
		}

		public void setMaxRate( int value )
		{
			_maxRate = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool maxRateSpecified
		{
			get { return _maxRate != null; }
			set { if (value == (_maxRate == null)) _maxRate = value ? maxRate : (int?)null; }
		}

		private bool ShouldSerializemaxRate() { return maxRateSpecified; }
		private void ResetmaxRate() { maxRateSpecified = false; }

		private int? _curRate;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"curRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curRate
		{
			get { return _curRate ?? 0; }
			set { _curRate = value; }
		}

		public int getCurRate()
		{
			return _curRate ?? 0;
		}

		public void setCurRate( int value )
		{
			_curRate = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool curRateSpecified
		{
			get { return _curRate != null; }
			set { if (value == (_curRate == null)) _curRate = value ? curRate : (int?)null; }
		}

		private bool ShouldSerializecurRate() { return curRateSpecified; }
		private void ResetcurRate() { curRateSpecified = false; }

		private int? _status;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return _status ?? 0; }
			set { _status = value; }
		}

		public int getStatus()
		{
			return _status ?? 0;
		}

		public void setStatus( int value )
		{
			_status = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool statusSpecified
		{
			get { return _status != null; }
			set { if (value == (_status == null)) _status = value ? status : (int?)null; }
		}

		private bool ShouldSerializestatus() { return statusSpecified; }
		private void Resetstatus() { statusSpecified = false; }

		private int? _combat;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int combat
		{
			get { return _combat ?? 0; }
			set { _combat = value; }
		}

		public int getCombat()
		{
			return _combat ?? 0;
		}

		public void setCombat( int value )
		{
			_combat = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool combatSpecified
		{
			get { return _combat != null; }
			set { if (value == (_combat == null)) _combat = value ? combat : (int?)null; }
		}

		private bool ShouldSerializecombat() { return combatSpecified; }
		private void Resetcombat() { combatSpecified = false; }

		private int? _resetNum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"resetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int resetNum
		{
			get { return _resetNum ?? 0; }
			set { _resetNum = value; }
		}

		public int getResetNum()
		{
			return _resetNum ?? 0;
		}

		public void setResetNum( int value )
		{
			_resetNum = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool resetNumSpecified
		{
			get { return _resetNum != null; }
			set { if (value == (_resetNum == null)) _resetNum = value ? resetNum : (int?)null; }
		}

		private bool ShouldSerializeresetNum() { return resetNumSpecified; }
		private void ResetresetNum() { resetNumSpecified = false; }

		private int? _quickDiamond;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"quickDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int quickDiamond
		{
			get { return _quickDiamond ?? 0; }
			set { _quickDiamond = value; }
		}

		public int getQuickDiamond()
		{
			return _quickDiamond ?? 0;
		}

		public void setQuickDiamond( int value )
		{
			_quickDiamond = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool quickDiamondSpecified
		{
			get { return _quickDiamond != null; }
			set { if (value == (_quickDiamond == null)) _quickDiamond = value ? quickDiamond : (int?)null; }
		}

		private bool ShouldSerializequickDiamond() { return quickDiamondSpecified; }
		private void ResetquickDiamond() { quickDiamondSpecified = false; }

		/// <summary>
		/// mills is the one 64-bit value here, tag 8, so absent reads as 0L and clearing stores a
		/// null long.
		/// </summary>
		private long? _mills;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long mills
		{
			get { return _mills ?? 0L; }
			set { _mills = value; }
		}

		public long getMills()
		{
			return _mills ?? 0L;
		}

		public void setMills( long value )
		{
			_mills = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool millsSpecified
		{
			get { return _mills != null; }
			set { if (value == (_mills == null)) _mills = value ? mills : (long?)null; }
		}

		private bool ShouldSerializemills() { return millsSpecified; }
		private void Resetmills() { millsSpecified = false; }

		/// <summary>
		/// Created once and never reassigned, so dProduce is never null; it has no Specified flag,
		/// an empty list means no entries, and callers change it in place.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DProduce> _dProduce = new global::System.Collections.Generic.List<DProduce>();
		[global::ProtoBuf.ProtoMember(9, Name = @"dProduce", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DProduce> dProduce { get { return _dProduce; } }

		/// <summary>
		/// Absent reads as false, so fightSpecified is the only way to tell a missing flag from an
		/// explicit false.
		/// </summary>
		private bool? _fight;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool fight
		{
			get { return _fight ?? false; }
			set { _fight = value; }
		}

		public bool getFight()
		{
			return _fight ?? false;
		}

		public void setFight( bool value )
		{
			_fight = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool fightSpecified
		{
			get { return _fight != null; }
			set { if (value == (_fight == null)) _fight = value ? fight : (bool?)null; }
		}

		private bool ShouldSerializefight() { return fightSpecified; }
		private void Resetfight() { fightSpecified = false; }


		public override int _msgid()
		{
			return MsgDef.SCTowerData;
		}

	}

	//通天塔 - 手动摇奖
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTowerManualRain")]
	public class CSTowerManualRain : Utils.msg_base
	{
		public CSTowerManualRain() {}

		public void UpdateCSTowerManualRain(CSTowerManualRain target) {}


		public override int _msgid()
		{
			return MsgDef.CSTowerManualRain;
		}

	}

	//通天塔 - 手动摇奖 返回值
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCTowerManualRain")]
	public class SCTowerManualRain : Utils.msg_base
	{
		public SCTowerManualRain() {}

		/// <summary>
		/// Same merge rules as UpdateSCTowerData: rs, sn, rate and nextSn are copied only when
		/// present in target, and dProduce is swapped in only when target's list has entries.
		/// </summary>
		public void UpdateSCTowerManualRain(SCTowerManualRain target)
		{
		    if (target.rsSpecified) {
		        _rs = target.rs;
		    }
		    if (target.snSpecified) {
		        _sn = target.sn;
		    }
		    if (target.rateSpecified) {
		        _rate = target.rate;
		    }

		    if (target.dProduce.Count > 0) {
		        _dProduce.Clear();
		        for (int i = 0; i < target.dProduce.Count; i++) {
		            _dProduce.Add(target.dProduce[i]);
		        }
		    }
		    if (target.nextSnSpecified) {
		        _nextSn = target.nextSn;
		    }
		}

		/// <summary>
		/// rs reads false when absent; rsSpecified tells a missing result from an explicit false.
		/// </summary>
		private bool? _rs;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool rs
		{
			get { return _rs ?? false; }
			set { _rs = value; }
		}

		public bool getRs()
		{
			return _rs ?? false;
		}

		public void setRs( bool value )
		{
			_rs = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool rsSpecified
		{
			get { return _rs != null; }
			set { if (value == (_rs == null)) _rs = value ? rs : (bool?)null; }
		}

		private bool ShouldSerializers() { return rsSpecified; }
		private void Resetrs() { rsSpecified = false; }

		/// <summary>
		/// Tags are numbered per message, so sn is tag 2 here but tag 1 in SCTowerData; the number,
		/// not the name, must match the sender's.
		/// </summary>
		private int? _sn;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? 0; }
			set { _sn = value; }
		}

		public int getSn()
		{
			return _sn ?? 0;
		}

		public void setSn( int value )
		{
			_sn = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool snSpecified
		{
			get { return _sn != null; }
			set { if (value == (_sn == null)) _sn = value ? sn : (int?)null; }
		}

		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }

		private int? _rate;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rate
		{
			get { return _rate ?? 0; }
			set { _rate = value; }
		}

		public int getRate()
		{
			return _rate ?? 0;
		}

		public void setRate( int value )
		{
			_rate = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool rateSpecified
		{
			get { return _rate != null; }
			set { if (value == (_rate == null)) _rate = value ? rate : (int?)null; }
		}

		private bool ShouldSerializerate() { return rateSpecified; }
		private void Resetrate() { rateSpecified = false; }

		private readonly global::System.Collections.Generic.List<DProduce> _dProduce = new global::System.Collections.Generic.List<DProduce>();
		[global::ProtoBuf.ProtoMember(4, Name = @"dProduce", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DProduce> dProduce { get { return _dProduce; } }

		/// <summary>
		/// Absent reads as 0, so a real 0 for nextSn shows only through nextSnSpecified.
		/// </summary>
		private int? _nextSn;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nextSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nextSn
		{
			get { return _nextSn ?? 0; }
			set { _nextSn = value; }
		}

		public int getNextSn()
		{
			return _nextSn ?? 0;
		}

		public void setNextSn( int value )
		{
			_nextSn = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool nextSnSpecified
		{
			get { return _nextSn != null; }
			set { if (value == (_nextSn == null)) _nextSn = value ? nextSn : (int?)null; }
		}

		private bool ShouldSerializenextSn() { return nextSnSpecified; }
		private void ResetnextSn() { nextSnSpecified = false; }


		public override int _msgid()
		{
			return MsgDef.SCTowerManualRain;
		}

	}

	//通天塔 - 自动摇奖
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTowerAutoRain")]
	public class CSTowerAutoRain : Utils.msg_base
	{
		public CSTowerAutoRain() {}

		public void UpdateCSTowerAutoRain(CSTowerAutoRain target) {}


		public override int _msgid()
		{
			return MsgDef.CSTowerAutoRain;
		}

	}

	//通天塔 - 自动摇奖 返回值
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCTowerAutoRain")]
	public class SCTowerAutoRain : Utils.msg_base
	{
		public SCTowerAutoRain() {}

		/// <summary>
		/// Unlike SCTowerManualRain this reply has no fields, so the merge does nothing and
		/// receiving it conveys only its id.
		/// </summary>
		public void UpdateSCTowerAutoRain(SCTowerAutoRain target) {}


		public override int _msgid()
		{
			return MsgDef.SCTowerAutoRain;
		}

	}

	//通天塔 - 快速摇奖
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTowerFast")]
	public class CSTowerFast : Utils.msg_base
	{
		public CSTowerFast() {}

		public void UpdateCSTowerFast(CSTowerFast target) {}


		public override int _msgid()
		{
			return MsgDef.CSTowerFast;
		}

	}

	//通天塔 - 终止摇奖
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTowerStop")]
	public class CSTowerStop : Utils.msg_base
	{
		public CSTowerStop() {}

		public void UpdateCSTowerStop(CSTowerStop target) {}


		public override int _msgid()
		{
			return MsgDef.CSTowerStop;
		}

	}

	//通天塔 - 领取当前奖励
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTowerReward")]
	public class CSTowerReward : Utils.msg_base
	{
		public CSTowerReward() {}

		public void UpdateCSTowerReward(CSTowerReward target) {}


		public override int _msgid()
		{
			return MsgDef.CSTowerReward;
		}

	}

	//通天塔 - 重置通天塔
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTowerReset")]
	public class CSTowerReset : Utils.msg_base
	{
		public CSTowerReset() {}

		public void UpdateCSTowerReset(CSTowerReset target) {}


		public override int _msgid()
		{
			return MsgDef.CSTowerReset;
		}

	}

	//通天塔 - 离开界面
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTowerQuit")]
	public class CSTowerQuit : Utils.msg_base
	{
		public CSTowerQuit() {}

		public void UpdateCSTowerQuit(CSTowerQuit target) {}


		public override int _msgid()
		{
			return MsgDef.CSTowerQuit;
		}

	}
}
