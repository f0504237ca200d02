/*
 * Full snapshot of a role's bloodline: grade, level, node and genePoints, all required ints with
 * tags 1 to 4. No field here is nullable, so a received message always carries every value, and
 * Update replaces all four from another instance.
 */
namespace msg{
	using ProtoBuf;
	
    //角色血脉查询
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCBloodlineQuery")]
	public class SCBloodlineQuery : Utils.msg_base {

		public void UpdateSCBloodlineQuery(SCBloodlineQuery target){
			// Every field is overwritten, including zeros, because none of them has a "not sent"
			// state to preserve.
			_grade = target.grade;
			_level = target.level;
			_node = target.node;
			_genePoints = target.genePoints;
		}
		
		private int _grade;
		/// <summary>
		/// Required, so protobuf-net writes grade even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		public int getGrade(){
			return _grade;
		}
		public void setGrade(int value){
			_grade = value;
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		public int getLevel(){
			return _level;
		}
		public void setLevel(int value){
			_level = value;
		}
		private int _node;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"node", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"genePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			return MsgDef.SCBloodlineQuery;
		}
    }
}
