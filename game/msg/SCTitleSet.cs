/*
 * Reply to a title-wear request: a required result code and an optional titleSn that can be absent
 * from the message. Update always copies result and copies titleSn only when target has it.
 */
namespace msg{
	using ProtoBuf;
	
    //佩戴称号结果
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTitleSet")]
	public class SCTitleSet : Utils.msg_base {

		public void UpdateSCTitleSet(SCTitleSet target){
			_result = target.result;
			// When target lacks titleSn, the existing value is kept rather than zeroed.
			if (target.titleSnSpecified) {
				_titleSn = target.titleSn;
			}
		}
		
		private int _result;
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
		private int? _titleSn;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"titleSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int titleSn
		{
			// Returns 0 when titleSn was not sent; titleSnSpecified is the way to tell that case
			// apart from title number 0.
			get { return _titleSn ?? default(int); }
			set { _titleSn = value; }
		}
		public int getTitleSn(){
			return _titleSn ?? default(int);
		}
		public void setTitleSn(int value){
			_titleSn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool titleSnSpecified
		{
			get { return this._titleSn != null; }
			set {
				if (value == (this._titleSn == null))
				{
					this._titleSn = value ? titleSn : (int?)null;
				}
			}
		}
		private bool ShouldSerializetitleSn() { return titleSnSpecified; }
		private void ResettitleSn() { titleSnSpecified = false; }
		public override int _msgid(){
			return MsgDef.SCTitleSet;
		}
    }
}
