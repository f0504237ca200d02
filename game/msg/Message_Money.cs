/*
 * Defines three messages whose protobuf fields are all marked required and held in plain,
 * non-nullable fields. There is no notion of absence: an unset number is 0 and an unset string is
 * null. Each Update method copies every field from its argument unconditionally, with no check for
 * presence. SCMoneyAddLog and SCMoneyReduceLog have identical fields and tags and differ only in
 * the identifier their _msgid returns.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace msg
{
				/// <summary>
				/// Three required fields sit under tags 1 to 3. Because they are required,
				/// protobuf-net writes the numeric ones even when they hold 0.
				/// </summary>
				[Serializable, ProtoContract(Name = @"SCCharge")]
				public  class SCCharge : Utils.msg_base
				{			
					private int _sn;
					/// <summary>
					/// Starts as null, and the getters below return it without a string.Empty
					/// fallback, so callers must handle null.
					/// </summary>
					private string _orderId;
					private long _gold;

					public SCCharge () {}

					/// <summary>
					/// Copies all three fields, so any default in target, such as a gold of 0 or a
					/// null orderId, replaces the current value. A null target throws
					/// NullReferenceException.
					/// </summary>
					public void UpdateSCCharge(SCCharge target) {
						_sn = target.sn;
						_orderId = target.orderId;
						_gold = target.gold;
					}
		
					[ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = DataFormat.TwosComplement)]
					public int sn
					{
						get { return _sn; }
						set { _sn = value; }
					}
					public int getSn()
					{
						return _sn;
					}
					public void setSn(int value) {
						_sn = value;
					}			
					[ProtoMember(2, IsRequired = true, Name=@"orderId", DataFormat = DataFormat.Default)]
					public string orderId
					{
						get { return _orderId; }
						set { _orderId = value; }
					}
					public string getOrderId()
					{
						return _orderId;
					}
					public void setOrderId(string value) {
						_orderId = value;
					}			
					/// <summary>
					/// A long field, so gold values beyond the int range are carried intact.
					/// </summary>
					[ProtoMember(3, IsRequired = true, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
					public long gold
					{
						get { return _gold; }
						set { _gold = value; }
					}
					public long getGold()
					{
						return _gold;
					}
					public void setGold(long value) {
						_gold = value;
					}				
				public override int _msgid()
				{
					return MsgDef.SCCharge;
				}
	}
				/// <summary>
				/// The four fields under tags 1 to 4 match SCMoneyReduceLog field for field.
				/// </summary>
				[Serializable, ProtoContract(Name = @"SCMoneyAddLog")]
				public  class SCMoneyAddLog : Utils.msg_base
				{			
					private int _sn;
					private long _num;
					private int _logKey;
					private string _logName;

					public SCMoneyAddLog () {}

					/// <summary>
					/// Copies unconditionally, so a target that was never assigned still overwrites
					/// all four fields with 0 and null.
					/// </summary>
					public void UpdateSCMoneyAddLog(SCMoneyAddLog target) {
						_sn = target.sn;
						_num = target.num;
						_logKey = target.logKey;
						_logName = target.logName;
					}
		
					[ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = DataFormat.TwosComplement)]
					public int sn
					{
						get { return _sn; }
						set { _sn = value; }
					}
					public int getSn()
					{
						return _sn;
					}
					public void setSn(int value) {
						_sn = value;
					}			
					[ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]
					public long num
					{
						get { return _num; }
						set { _num = value; }
					}
					public long getNum()
					{
						return _num;
					}
					public void setNum(long value) {
						_num = value;
					}			
					[ProtoMember(3, IsRequired = true, Name=@"logKey", DataFormat = DataFormat.TwosComplement)]
					public int logKey
					{
						get { return _logKey; }
						set { _logKey = value; }
					}
					public int getLogKey()
					{
						return _logKey;
					}
					public void setLogKey(int value) {
						_logKey = value;
					}			
					/// <summary>
					/// logName has no string.Empty fallback and can be returned as null.
					/// </summary>
					[ProtoMember(4, IsRequired = true, Name=@"logName", DataFormat = DataFormat.Default)]
					public string logName
					{
						get { return _logName; }
						set { _logName = value; }
					}
					public string getLogName()
					{
						return _logName;
					}
					public void setLogName(string value) {
						_logName = value;
					}				
				public override int _msgid()
				{
					return MsgDef.SCMoneyAddLog;
				}
	}
				/// <summary>
				/// Its payload layout is the same as SCMoneyAddLog's, so the wire fields alone
				/// cannot tell the two apart; only _msgid differs.
				/// </summary>
				[Serializable, ProtoContract(Name = @"SCMoneyReduceLog")]
				public  class SCMoneyReduceLog : Utils.msg_base
				{			
					private int _sn;
					private long _num;
					private int _logKey;
					private string _logName;

					public SCMoneyReduceLog () {}

					/// <summary>
					/// Performs the same unconditional four-field copy as UpdateSCMoneyAddLog.
					/// </summary>
					public void UpdateSCMoneyReduceLog(SCMoneyReduceLog target) {
						_sn = target.sn;
						_num = target.num;
						_logKey = target.logKey;
						_logName = target.logName;
					}
		
					[ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = DataFormat.TwosComplement)]
					public int sn
					{
						get { return _sn; }
						set { _sn = value; }
					}
					public int getSn()
					{
						return _sn;
					}
					public void setSn(int value) {
						_sn = value;
					}			
					[ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]
					public long num
					{
						get { return _num; }
						set { _num = value; }
					}
					public long getNum()
					{
						return _num;
					}
					public void setNum(long value) {
						_num = value;
					}			
					[ProtoMember(3, IsRequired = true, Name=@"logKey", DataFormat = DataFormat.TwosComplement)]
					public int logKey
					{
						get { return _logKey; }
						set { _logKey = value; }
					}
					public int getLogKey()
					{
						return _logKey;
					}
					public void setLogKey(int value) {
						_logKey = value;
					}			
					[ProtoMember(4, IsRequired = true, Name=@"logName", DataFormat = DataFormat.Default)]
					public string logName
					{
						get { return _logName; }
						set { _logName = value; }
					}
					public string getLogName()
					{
						return _logName;
					}
					public void setLogName(string value) {
						_logName = value;
					}				
				/// <summary>
				/// Returns the constant that separates this class from SCMoneyAddLog.
				/// </summary>
				public override int _msgid()
				{
					return MsgDef.SCMoneyReduceLog;
				}
	}
}
