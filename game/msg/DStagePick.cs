/*
 * Describes a pickable object as a protobuf-net contract with a serial number, a list of quest
 * serial numbers, a flag and a long time value. Scalar members use nullable fields with Specified
 * flags, so absence differs from 0 or false. The quest list is a read-only reference whose
 * contents are filled or cleared in place. UpdateDStagePick merges another pick into this one,
 * taking only what the argument carries.
 */
using System;
using System.Xml.Serialization;

namespace msg{
/// <summary>
///  任务采集物品
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"DStagePick")]
[Serializable]
public class DStagePick : global::Utils.msg_base
{
	
	public DStagePick() {}
	
	public void UpdateDStagePick(DStagePick target) {
		if(target.pickSnSpecified)
		{
			_pickSn = target.pickSn;
		}
		// The list is replaced wholesale only when target has at least one entry. Target [3, 9]
		// over [1] yields [3, 9], while an empty target list leaves [1] in place, so Update cannot
		// empty the list.
		if (target.questSn.Count > 0) {
			_questSn.Clear();
			for (int i = 0; i < target.questSn.Count; i++) {
				_questSn.Add(target.questSn[i]);
			}
		}
		if(target.flagSpecified)
		{
			_flag = target.flag;
		}
		if(target.timeSpecified)
		{
			_time = target.time;
		}
	}
	
	private int? _pickSn;
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pickSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int pickSn
	{
		get { return _pickSn ?? default(int); }
		set { _pickSn = value; }
	}
	public int getPickSn() {
		return _pickSn ?? default(int);
	}
	public void setPickSn(int value) {
		_pickSn = value;
	}
	/// <summary>
	///  Gets or sets whether the "pickSn" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool pickSnSpecified
	{
		get { return _pickSn != null; }
		set { if (value == (_pickSn == null)) _pickSn = value ? this.pickSn : (int?)null; }
	}
	private bool ShouldSerializepickSn() { return pickSnSpecified; }
	private void ResetpickSn() { pickSnSpecified = false; }
	
	/// <summary>
	/// The list is readonly with a getter only, so callers and the deserializer change its contents
	/// in place rather than swapping the list. On a new instance it is empty, never null.
	/// </summary>
	private readonly global::System.Collections.Generic.List<int> _questSn = new global::System.Collections.Generic.List<int>();
	/// <summary>
	/// Repeated field 2 has no IsRequired setting or Specified flag, and an empty list is written
	/// as no entries.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, Name=@"questSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public global::System.Collections.Generic.List<int> questSn
	{
		get { return _questSn; }
	}
  
	private bool? _flag;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool flag
	{
		get { return _flag ?? default(bool); }
		set { _flag = value; }
	}
	public bool getFlag() {
		return _flag ?? default(bool);
	}
	public void setFlag(bool value) {
		_flag = value;
	}
	/// <summary>
	///  Gets or sets whether the "flag" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool flagSpecified
	{
		get { return _flag != null; }
		// Setting flagSpecified to true on an absent flag stores false, which then counts as
		// present.
		set { if (value == (_flag == null)) _flag = value ? this.flag : (bool?)null; }
	}
	private bool ShouldSerializeflag() { return flagSpecified; }
	private void Resetflag() { flagSpecified = false; }
	
	private long? _time;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long time
	{
		get { return _time ?? default(long); }
		set { _time = value; }
	}
	public long getTime() {
		return _time ?? default(long);
	}
	public void setTime(long value) {
		_time = value;
	}
	/// <summary>
	///  Gets or sets whether the "time" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool timeSpecified
	{
		get { return _time != null; }
		set { if (value == (_time == null)) _time = value ? this.time : (long?)null; }
	}
	private bool ShouldSerializetime() { return timeSpecified; }
	private void Resettime() { timeSpecified = false; }
}
}
