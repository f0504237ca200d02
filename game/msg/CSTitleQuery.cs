/*
 * Title query request with no fields; the identifier from MsgDef.CSTitleQuery alone carries the
 * request.
 */
namespace msg{
	using ProtoBuf;
	
    //查询称号
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTitleQuery")]
	public class CSTitleQuery : Utils.msg_base {

		public void UpdateCSTitleQuery(CSTitleQuery target){
		}
		
		public override int _msgid(){
			return MsgDef.CSTitleQuery;
		}
    }
}
