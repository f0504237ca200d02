/*
 * Server notice carrying the role's current bloodline value as one required 64-bit integer; Update
 * overwrites it from another instance.
 */
namespace msg{
	using ProtoBuf;
	
    //通知角色添加血脉值
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCBloodlineAddBlood")]
	public class SCBloodlineAddBlood : Utils.msg_base {

		public void UpdateSCBloodlineAddBlood(SCBloodlineAddBlood target){
			_currBlood = target.currBlood;
		}
		
		/// <summary>
		/// Held as long, unlike the int fields of the other bloodline messages, so values above
		/// 2,147,483,647 still fit.
		/// </summary>
		private long _currBlood;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"currBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long currBlood
		{
			get { return _currBlood; }
			set { _currBlood = value; }
		}
		public long getCurrBlood(){
			return _currBlood;
		}
		public void setCurrBlood(long value){
			_currBlood = value;
		}
		public override int _msgid(){
			return MsgDef.SCBloodlineAddBlood;
		}
    }
}
