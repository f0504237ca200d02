/*
 * Reply carrying a required result code plus four optional counters: grade, level, node and
 * genePoints. Each optional counter lives in a nullable backing field, so "not sent" differs from
 * 0; its Specified property exposes that state, and protobuf-net asks the matching ShouldSerialize
 * method before writing the field. The plain getters and get methods hide the difference by
 * returning 0 when unset. UpdateSCBloodlineEachKeyResult merges another reply into this one
 * instead of replacing it wholesale.
 */
namespace msg{
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCBloodlineEachKeyResult")]
	public class SCBloodlineEachKeyResult : Utils.msg_base {

		public void UpdateSCBloodlineEachKeyResult(SCBloodlineEachKeyResult target){
			_result = target.result;
			// Optional counters are copied only when present in target, so an absent grade keeps
			// this instance's current grade; result is always overwritten because it is required.
			if (target.gradeSpecified) {
				_grade = target.grade;
			}
			if (target.levelSpecified) {
				_level = target.level;
			}
			if (target.nodeSpecified) {
				_node = target.node;
			}
			if (target.genePointsSpecified) {
				_genePoints = target.genePoints;
			}
		}
		
		private int _result;
		/// <summary>
		/// Required, so the result code is written even when it is 0.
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
		private int? _grade;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int grade
		{
			// Returns 0 when grade was not sent; check gradeSpecified to tell the two apart.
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
				// Example: with _grade null, gradeSpecified = true makes value == true match, so
				// _grade becomes grade, which reads 0; with _grade 5, setting true does nothing,
				// and setting false clears it to null.
				if (value == (this._grade == null))
				{
					this._grade = value ? grade : (int?)null;
				}
			}
		}
		/// <summary>
		/// protobuf-net calls this by naming convention and skips field 2 while grade is unset.
		/// </summary>
		private bool ShouldSerializegrade() { return gradeSpecified; }
		/// <summary>
		/// Clears grade by going through the Specified setter, leaving it null.
		/// </summary>
		private void Resetgrade() { gradeSpecified = false; }
		private int? _level;
		/// <summary>
		/// Tag 3; handled exactly like grade, with its own nullable field and Specified flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		private int? _node;
		/// <summary>
		/// Tag 4; node is optional here, while in SCBloodlineLevelupResult it is required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"node", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int node
		{
			get { return _node ?? default(int); }
			set { _node = value; }
		}
		public int getNode(){
			return _node ?? default(int);
		}
		public void setNode(int value){
			_node = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nodeSpecified
		{
			get { return this._node != null; }
			set {
				if (value == (this._node == null))
				{
					this._node = value ? node : (int?)null;
				}
			}
		}
		private bool ShouldSerializenode() { return nodeSpecified; }
		private void Resetnode() { nodeSpecified = false; }
		private int? _genePoints;
		/// <summary>
		/// Tag 5; like the other counters, it is left off the wire while unset and read as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"genePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int genePoints
		{
			get { return _genePoints ?? default(int); }
			set { _genePoints = value; }
		}
		public int getGenePoints(){
			return _genePoints ?? default(int);
		}
		public void setGenePoints(int value){
			_genePoints = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool genePointsSpecified
		{
			get { return this._genePoints != null; }
			set {
				if (value == (this._genePoints == null))
				{
					this._genePoints = value ? genePoints : (int?)null;
				}
			}
		}
		private bool ShouldSerializegenePoints() { return genePointsSpecified; }
		private void ResetgenePoints() { genePointsSpecified = false; }
		public override int _msgid(){
			return MsgDef.SCBloodlineEachKeyResult;
		}
    }
}
