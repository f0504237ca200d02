/*
 * Holds a single required, non-nullable sn as a protobuf-net message; UpdateDStageTransfer
 * overwrites it unconditionally, even with 0.
 */
using UnityEngine;
using System.Xml.Serialization;
namespace msg {
/// <summary>
/// 全局传送门信息
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DStageTransfer")]
public class DStageTransfer : global::Utils.msg_base
{
	public DStageTransfer() {}
	
	/// <summary>
	/// target must not be null.
	/// </summary>
	public void UpdateDStageTransfer(DStageTransfer target)
	{
		_sn = target.sn;
	}
	
	private int _sn;
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int sn
	{
		get { return _sn; }
		set { _sn = value; }
	}
	public int getSn()
	{
		return _sn;
	}
	public void setSn(int value)
	{
		_sn = value;
	}
}
}
