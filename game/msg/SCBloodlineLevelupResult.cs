/*
 * Level-up reply mixing required and optional fields: result, type, node and genePoints are always
 * present, while grade and level may be absent. The nullable pattern with a Specified flag and a
 * ShouldSerialize method covers only grade and level; the other four are plain ints. Update copies
 * the four required values unconditionally and the two optional ones only when target has them.
 */
namespace msg{
	using ProtoBuf;
	
    //血脉升级结果
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCBloodlineLevelupResult")]
	public class SCBloodlineLevelupResult : Utils.msg_base {

		public void UpdateSCBloodlineLevelupResult(SCBloodlineLevelupResult target){
			_result = target.result;
			// type is echoed back as required field 2, in the same position as field 1 of the
			// request.
			_type = target.type;
			// An absent grade or level in target leaves this instance's value untouched instead of
			// resetting it to 0.
			if (target.gradeSpecified) {
				_grade = target.grade;
			}
			if (target.levelSpecified) {
				_level = target.level;
			}
			// node and genePoints are required here, so they are copied without checks, unlike in
			// SCBloodlineEachKeyResult.
			_node = target.node;
			_genePoints = target.genePoints;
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
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		private int? _grade;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int grade
		{
			// Yields 0 both when grade is 0 and when it was never sent; gradeSpecified
			// distinguishes them.
			get { return _grade ?? default(int); }
			set { _grade = value; }
		}
		public int getGrade(){
			return _grade ?? default(int);
		}
		public void setGrade(int value){
			_grade = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool gradeSpecified
		{
			get { return this._grade != null; }
			set {
				// Setting true on an unset grade stores 0; setting false on a set one makes it
				// null; matching states are left alone.
				if (value == (this._grade == null))
				{
					this._grade = value ? grade : (int?)null;
				}
			}
		}
		private bool ShouldSerializegrade() { return gradeSpecified; }
		private void Resetgrade() { gradeSpecified = false; }
		private int? _level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level ?? default(int); }
			set { _level = value; }
		}
		public int getLevel(){
			return _level ?? default(int);
		}
		public void setLevel(int value){
			_level = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool levelSpecified
		{
			get { return this._level != null; }
			set {
				if (value == (this._level == null))
				{
					this._level = value ? level : (int?)null;
				}
			}
		}
		private bool ShouldSerializelevel() { return levelSpecified; }
		private void Resetlevel() { levelSpecified = false; }
		/// <summary>
		/// Plain int, not nullable, so node has no Specified flag and reads 0 until it is assigned.
		/// </summary>
		private int _node;
		/// <summary>
		/// Required field tag 5, written even when node is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"node", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int node
		{
			get { return _node; }
			set { _node = value; }
		}
		public int getNode(){
			return _node;
		}
		public void setNode(int value){
			_node = value;
		}
		private int _genePoints;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"genePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int genePoints
		{
			get { return _genePoints; }
			set { _genePoints = value; }
		}
		public int getGenePoints(){
			return _genePoints;
		}
		public void setGenePoints(int value){
			_genePoints = value;
		}
		public override int _msgid(){
			return MsgDef.SCBloodlineLevelupResult;
		}
    }
}
