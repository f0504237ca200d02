/*
 * Bloodline level-up request carrying one required integer, type. The type property, getType and
 * setType all read and write the same backing field, and UpdateCSBloodlineLevelup overwrites it
 * from another instance.
 */
namespace msg{
	using ProtoBuf;
	
    //血脉升级
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSBloodlineLevelup")]
	public class CSBloodlineLevelup : Utils.msg_base {

		public void UpdateCSBloodlineLevelup(CSBloodlineLevelup target){
			_type = target.type;
		}
		
		private int _type;
		/// <summary>
		/// Field tag 1 is required, so protobuf-net writes it even when type is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		public int getType(){
			return _type;
		}
		public void setType(int value){
			_type = value;
		}
		public override int _msgid(){
			return MsgDef.CSBloodlineLevelup;
		}
    }
}
