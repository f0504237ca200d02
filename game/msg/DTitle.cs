/*
 * Describes one title entry: a required serial number and an optional validTime whose absence is
 * tracked apart from a value of 0. It has no _msgid override and appears here as the element type
 * of SCTitleQuery.titles.
 */
namespace msg{
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DTitle")]
	public class DTitle : Utils.msg_base {

		public void UpdateDTitle(DTitle target){
			_titleSn = target.titleSn;
			// validTime is copied only when the source has it, so an absent value in target leaves
			// this instance's value as it was.
			if (target.validTimeSpecified) {
				_validTime = target.validTime;
			}
		}
		
		private int _titleSn;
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
		private int? _validTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"validTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int validTime
		{
			// Returns 0 when unset; only validTimeSpecified tells "not sent" apart from an actual
			// 0.
			get { return _validTime ?? default(int); }
			set { _validTime = value; }
		}
		public int getValidTime(){
			return _validTime ?? default(int);
		}
		public void setValidTime(int value){
			_validTime = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool validTimeSpecified
		{
			get { return this._validTime != null; }
			set {
				// Changes state only when it differs from the request: setting true on an unset
				// field stores 0 (the getter's default), setting false on a set field clears it to
				// null, and the other two cases do nothing.
				if (value == (this._validTime == null))
				{
					this._validTime = value ? validTime : (int?)null;
				}
			}
		}
		private bool ShouldSerializevalidTime() { return validTimeSpecified; }
		private void ResetvalidTime() { validTimeSpecified = false; }
	}
}
