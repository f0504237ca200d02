/*
 * Request message with no payload; the receiver tells it apart from other messages only by the
 * identifier from MsgDef.CSBloodlineEachKey.
 */
namespace msg{
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSBloodlineEachKey")]
	public class CSBloodlineEachKey : Utils.msg_base {

		public void UpdateCSBloodlineEachKey(CSBloodlineEachKey target){
		}
		
		public override int _msgid(){
			return MsgDef.CSBloodlineEachKey;
		}
    }
}
