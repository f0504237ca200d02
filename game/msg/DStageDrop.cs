/*
 * Holds an item serial number and a count as two required integers. It has no nullable state or
 * presence flags, so both are always written and read as plain ints that default to 0.
 */
using System;
using System.Xml.Serialization;

namespace msg{
/// <summary>
///  场景掉落物
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"DStageDrop")]
[Serializable]
public class DStageDrop : global::Utils.msg_base
{
	
	public DStageDrop() {}
	
	/// <summary>
	/// Copies both fields unconditionally, so a target that never set num overwrites this count
	/// with 0.
	/// </summary>
	public void UpdateDStageDrop(DStageDrop target) {
		_itemSn = target.itemSn;
		_num = target.num;
	}
	
	private int _itemSn = default(int);
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int itemSn
	{
		get { return _itemSn; }
		set { _itemSn = value; }
	}
	public int getItemSn() {
		return _itemSn;
	}
	public void setItemSn(int value) {
		_itemSn = value;
	}
	private int _num = default(int);
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int num
	{
		get { return _num; }
		set { _num = value; }
	}
	public int getNum() {
		return _num;
	}
	public void setNum(int value) {
		_num = value;
	}
}
}
