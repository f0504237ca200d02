/*
 * Reply to a title-removal request, carrying only a required result code; Update overwrites it
 * from another instance.
 */
namespace msg{
	using ProtoBuf;
	
    //摘掉称号返回
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTitleUnset")]
	public class SCTitleUnset : Utils.msg_base {

		public void UpdateSCTitleUnset(SCTitleUnset target){
			_result = target.result;
		}
		
		private int _result;
		/// <summary>
		/// Required field tag 1, written even when result is 0, so the reply always has a result
		/// code.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		public int getResult(){
			return _result;
		}
		public void setResult(int value){
			_result = value;
		}
		public override int _msgid(){
			return MsgDef.SCTitleUnset;
		}
    }
}
