/*
 * Defines a pair of messages whose fields are all optional. Each value sits in a nullable backing
 * field: null means absent, and any stored value means present, even 0 or false. Getters and get
 * methods turn absence into the type default, so callers must read the Specified property to tell
 * a real 0 from a missing one. protobuf-net calls the private ShouldSerialize methods to skip
 * absent fields when writing. The Update methods merge one message into another by copying only
 * the fields the source marks present.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;

namespace msg
{
				/// <summary>
				/// Carries four optional fields under protobuf tags 1 to 4, and _msgid at the end
				/// of the class gives its identifier.
				/// </summary>
				[Serializable, ProtoContract(Name = @"CSGiveFlower")]
				public  class CSGiveFlower : Utils.msg_base
				{			
					/// <summary>
					/// A null in any of these fields means not set, and the nullable types let an
					/// explicit 0 or false still count as present and be sent.
					/// </summary>
					private long? _targetId;
					private int? _sn;
					private int? _count;
					private bool? _confirm;

					public CSGiveFlower () {}

					/// <summary>
					/// Merges target into this instance field by field. A field set in target
					/// overwrites ours, and a field absent from target leaves ours as it was. For
					/// example, if this.sn is 5 and target has count 3 but no sn, the result keeps
					/// sn 5 and takes count 3. A null target throws NullReferenceException on the
					/// first check.
					/// </summary>
					public void UpdateCSGiveFlower(CSGiveFlower target) {
						if (target.targetIdSpecified) {
							_targetId = target.targetId;
						}
						if (target.snSpecified) {
							_sn = target.sn;
						}
						if (target.countSpecified) {
							_count = target.count;
						}
						if (target.confirmSpecified) {
							_confirm = target.confirm;
						}
					}
		
					[ProtoMember(1, IsRequired=false, Name=@"targetId", DataFormat = DataFormat.TwosComplement)]
					public long targetId
					{
						// An absent targetId reads as 0, the same as an explicit 0, so
						// targetIdSpecified is the only way to tell them apart.
						get { return _targetId ?? default(long); }
						// Any assignment, including 0, marks the field present.
						set { _targetId = value; }
					}
					public long getTargetId()
					{
						return _targetId ?? default(long);
					}
					public void setTargetId(long value) {
						_targetId = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool targetIdSpecified
					{
						get { return _targetId != null; }
						// Acts only when the requested state differs from the current one. Setting
						// true on an absent field stores the default 0, so a 0 then gets
						// serialized. Setting false clears the field to null. Setting true on a
						// present field keeps its value.
						set { if (value == (_targetId == null)) _targetId = value ? this.targetId : (long?)null; }
					}
					/// <summary>
					/// protobuf-net finds these methods by name pattern. ShouldSerialize decides
					/// whether the field is written, and Reset returns it to absent.
					/// </summary>
					private bool ShouldSerializetargetId() { return targetIdSpecified; }
					private void ResettargetId() { targetIdSpecified = false; }
		
					[ProtoMember(2, IsRequired=false, Name=@"sn", DataFormat = DataFormat.TwosComplement)]
					public int sn
					{
						get { return _sn ?? default(int); }
						set { _sn = value; }
					}
					public int getSn()
					{
						return _sn ?? default(int);
					}
					public void setSn(int value) {
						_sn = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool snSpecified
					{
						get { return _sn != null; }
						// Same rule as targetIdSpecified: turning it on for an absent sn stores 0.
						set { if (value == (_sn == null)) _sn = value ? this.sn : (int?)null; }
					}
					private bool ShouldSerializesn() { return snSpecified; }
					private void Resetsn() { snSpecified = false; }
		
					[ProtoMember(3, IsRequired=false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
					public int count
					{
						get { return _count ?? default(int); }
						set { _count = value; }
					}
					public int getCount()
					{
						return _count ?? default(int);
					}
					public void setCount(int value) {
						_count = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool countSpecified
					{
						get { return _count != null; }
						set { if (value == (_count == null)) _count = value ? this.count : (int?)null; }
					}
					private bool ShouldSerializecount() { return countSpecified; }
					private void Resetcount() { countSpecified = false; }
		
					/// <summary>
					/// A bool uses DataFormat.Default, unlike the integer fields above, which use
					/// TwosComplement.
					/// </summary>
					[ProtoMember(4, IsRequired=false, Name=@"confirm", DataFormat = DataFormat.Default)]
					public bool confirm
					{
						get { return _confirm ?? default(bool); }
						set { _confirm = value; }
					}
					public bool getConfirm()
					{
						return _confirm ?? default(bool);
					}
					public void setConfirm(bool value) {
						_confirm = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool confirmSpecified
					{
						get { return _confirm != null; }
						// Setting confirmSpecified true on an absent field stores false, so an
						// explicit false is then serialized.
						set { if (value == (_confirm == null)) _confirm = value ? this.confirm : (bool?)null; }
					}
					private bool ShouldSerializeconfirm() { return confirmSpecified; }
					private void Resetconfirm() { confirmSpecified = false; }
		
				public override int _msgid()
				{
					return MsgDef.CSGiveFlower;
				}
	}
				/// <summary>
				/// Carries six optional fields under tags 1 to 6. sn and count have the same tags
				/// and types as in CSGiveFlower, while tag 1 here holds sender.
				/// </summary>
				[Serializable, ProtoContract(Name = @"SCGiveFlower")]
				public  class SCGiveFlower : Utils.msg_base
				{			
					private long? _sender;
					private int? _sn;
					private int? _count;
					/// <summary>
					/// For the two string fields, null marks absence. An empty string is a present
					/// value and is serialized.
					/// </summary>
					private string _effect;
					private int? _effectTime;
					private string _content;

					public SCGiveFlower () {}

					/// <summary>
					/// Uses the same merge rule as UpdateCSGiveFlower. A target whose effect is the
					/// empty string still counts as set and overwrites ours with empty.
					/// </summary>
					public void UpdateSCGiveFlower(SCGiveFlower target) {
						if (target.senderSpecified) {
							_sender = target.sender;
						}
						if (target.snSpecified) {
							_sn = target.sn;
						}
						if (target.countSpecified) {
							_count = target.count;
						}
						if (target.effectSpecified) {
							_effect = target.effect;
						}
						if (target.effectTimeSpecified) {
							_effectTime = target.effectTime;
						}
						if (target.contentSpecified) {
							_content = target.content;
						}
					}
		
					[ProtoMember(1, IsRequired=false, Name=@"sender", DataFormat = DataFormat.TwosComplement)]
					public long sender
					{
						get { return _sender ?? default(long); }
						set { _sender = value; }
					}
					public long getSender()
					{
						return _sender ?? default(long);
					}
					public void setSender(long value) {
						_sender = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool senderSpecified
					{
						get { return _sender != null; }
						set { if (value == (_sender == null)) _sender = value ? this.sender : (long?)null; }
					}
					private bool ShouldSerializesender() { return senderSpecified; }
					private void Resetsender() { senderSpecified = false; }
		
					[ProtoMember(2, IsRequired=false, Name=@"sn", DataFormat = DataFormat.TwosComplement)]
					public int sn
					{
						get { return _sn ?? default(int); }
						set { _sn = value; }
					}
					public int getSn()
					{
						return _sn ?? default(int);
					}
					public void setSn(int value) {
						_sn = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool snSpecified
					{
						get { return _sn != null; }
						set { if (value == (_sn == null)) _sn = value ? this.sn : (int?)null; }
					}
					private bool ShouldSerializesn() { return snSpecified; }
					private void Resetsn() { snSpecified = false; }
		
					[ProtoMember(3, IsRequired=false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
					public int count
					{
						get { return _count ?? default(int); }
						set { _count = value; }
					}
					public int getCount()
					{
						return _count ?? default(int);
					}
					public void setCount(int value) {
						_count = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool countSpecified
					{
						get { return _count != null; }
						set { if (value == (_count == null)) _count = value ? this.count : (int?)null; }
					}
					private bool ShouldSerializecount() { return countSpecified; }
					private void Resetcount() { countSpecified = false; }
		
					[ProtoMember(4, IsRequired=false, Name=@"effect", DataFormat = DataFormat.Default)]
					public string effect
					{
						// Absent reads as string.Empty rather than null, so this getter never
						// returns null.
						get { return _effect ?? string.Empty; }
						// Assigning null makes the field absent again, the same as setting
						// effectSpecified to false.
						set { _effect = value; }
					}
					public string getEffect()
					{
						return _effect ?? string.Empty;
					}
					public void setEffect(string value) {
						_effect = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool effectSpecified
					{
						get { return _effect != null; }
						// Setting true on an absent field stores string.Empty, so an empty string
						// is then written.
						set { if (value == (_effect == null)) _effect = value ? this.effect : (string)null; }
					}
					private bool ShouldSerializeeffect() { return effectSpecified; }
					private void Reseteffect() { effectSpecified = false; }
		
					[ProtoMember(5, IsRequired=false, Name=@"effectTime", DataFormat = DataFormat.TwosComplement)]
					public int effectTime
					{
						get { return _effectTime ?? default(int); }
						set { _effectTime = value; }
					}
					public int getEffectTime()
					{
						return _effectTime ?? default(int);
					}
					public void setEffectTime(int value) {
						_effectTime = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool effectTimeSpecified
					{
						get { return _effectTime != null; }
						// Turning this on for an absent field stores 0, as with the other int
						// fields.
						set { if (value == (_effectTime == null)) _effectTime = value ? this.effectTime : (int?)null; }
					}
					private bool ShouldSerializeeffectTime() { return effectTimeSpecified; }
					private void ReseteffectTime() { effectTimeSpecified = false; }
		
					[ProtoMember(6, IsRequired=false, Name=@"content", DataFormat = DataFormat.Default)]
					public string content
					{
						// Like effect, an absent content reads as string.Empty.
						get { return _content ?? string.Empty; }
						set { _content = value; }
					}
					public string getContent()
					{
						return _content ?? string.Empty;
					}
					public void setContent(string value) {
						_content = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool contentSpecified
					{
						get { return _content != null; }
						// Setting true on an absent field stores string.Empty. Setting false
						// clears it to null.
						set { if (value == (_content == null)) _content = value ? this.content : (string)null; }
					}
					private bool ShouldSerializecontent() { return contentSpecified; }
					private void Resetcontent() { contentSpecified = false; }
		
				/// <summary>
				/// _msgid ties each class to its MsgDef constant, which is the only identifier
				/// these classes return for themselves.
				/// </summary>
				public override int _msgid()
				{
					return MsgDef.SCGiveFlower;
				}
	}
}
