/*
 * Request to remove the worn title; it needs no title number, so it carries no fields at all.
 */
namespace msg{
	using ProtoBuf;
	
    //摘掉称号
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTitleUnset")]
	public class CSTitleUnset : Utils.msg_base {

		public void UpdateCSTitleUnset(CSTitleUnset target){
		}
		
		public override int _msgid(){
			return MsgDef.CSTitleUnset;
		}
    }
}
