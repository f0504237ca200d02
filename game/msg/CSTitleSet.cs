/*
 * Request to wear a title, sending its serial number as required field 1. The titleSn property and
 * the getTitleSn/setTitleSn pair share one backing field, and the Update method overwrites it from
 * another instance.
 */
namespace msg{
	using ProtoBuf;
	
    //佩戴称号
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTitleSet")]
	public class CSTitleSet : Utils.msg_base {

		public void UpdateCSTitleSet(CSTitleSet target){
			_titleSn = target.titleSn;
		}
		
		private int _titleSn;
		/// <summary>
		/// Being required, the field is written even when titleSn is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"titleSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int titleSn
		{
			get { return _titleSn; }
			set { _titleSn = value; }
		}
		public int getTitleSn(){
			return _titleSn;
		}
		public void setTitleSn(int value){
			_titleSn = value;
		}
		public override int _msgid(){
			return MsgDef.CSTitleSet;
		}
    }
}
