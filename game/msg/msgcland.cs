/*
 * Declares protobuf-net message contracts, each deriving from Utils.msg_base, whose properties map
 * to numbered protobuf fields. Every class except DPositionInfo overrides _msgid to return its own
 * MsgDef constant, while DPositionInfo is used as the element type of SCDutyList.dutyList. Each
 * class has an UpdateX method that merges another instance of the same class into this one.
 * Required scalars and strings are copied unconditionally, optional fields only when the source
 * marks them specified, a nested DUnion is merged into an instance this object keeps, and a list
 * is replaced only when the source list is non-empty. Optional scalars keep their presence in
 * nullable backing fields, which the Specified, ShouldSerialize and Reset members read and write.
 */
namespace msg{
	using System;
	using System.Collections.Generic;

	// DPositionInfo
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DPositionInfo")]
	public class DPositionInfo : Utils.msg_base
	{

		/// <summary>
		/// Null in any of these three fields means the value is absent, which is different from an
		/// explicit 0. The Specified properties and the ShouldSerialize methods read presence from
		/// this null state, so assign the fields only through the setters or the Specified
		/// properties.
		/// </summary>
		private int? _positionId = null;
		private int? _totalAmount = null;
		private int? _currentAmount = null;

		public DPositionInfo(){}

		/// <summary>
		/// Copies only the fields the target holds and leaves the others untouched. For example, if
		/// this object has positionId 4 and totalAmount 10, and the target has only totalAmount 7
		/// set, the result is positionId 4, totalAmount 7, and currentAmount unchanged. A null
		/// target throws NullReferenceException at the first check.
		/// </summary>
		public void UpdateDPositionInfo(DPositionInfo target){
		if (target.positionIdSpecified) { 
			_positionId = target.positionId; 
		}
		if (target.totalAmountSpecified) { 
			_totalAmount = target.totalAmount; 
		}
		if (target.currentAmountSpecified) { 
			_currentAmount = target.currentAmount; 
		}
		}

		/// <summary>
		/// Field 1 uses plain varint encoding (TwosComplement), so a negative value takes ten bytes
		/// on the wire. The getter returns 0 when the field is absent, which hides the difference
		/// between unset and 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"positionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int positionId
		{
			get { return _positionId ?? default(int); }
			set { _positionId = value; }
		}

		/// <summary>
		/// Returns 0 for both an absent field and a stored 0. Check positionIdSpecified when that
		/// difference matters.
		/// </summary>
		public int getPositionId(){
			return _positionId ?? default(int);
		}

		/// <summary>
		/// Any call marks the field as present, even with 0, so the value is serialized afterwards.
		/// </summary>
		public void setPositionId(int value){
			_positionId = value;
		}


		/// <summary>
		/// XmlIgnore and Browsable(false) keep this flag out of XML serialization and property
		/// grids. protobuf-net reads the XSpecified convention to decide whether the optional field
		/// is written.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool positionIdSpecified
		{
			get { return _positionId != null; }
			set
			{
				// Acts only when the requested state differs from the current one. Setting true on
				// an absent field stores this.positionId, which is then 0, so the field becomes
				// present with 0. Setting false on a present field nulls it. Setting true on a
				// present field keeps its value, for example 9 stays 9.
				if (value == (_positionId == null))
					_positionId = value ? this.positionId : (int?)null;
			}
		}
		/// <summary>
		/// protobuf-net finds ShouldSerializeX and ResetX by naming convention even though they are
		/// private. Writing is skipped while the field is null, and Reset returns the field to
		/// absent.
		/// </summary>
		private bool ShouldSerializepositionId() { return positionIdSpecified; }
		private void ResetpositionId() { positionIdSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"totalAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int totalAmount
		{
			get { return _totalAmount ?? default(int); }
			set { _totalAmount = value; }
		}

		public int getTotalAmount(){
			return _totalAmount ?? default(int);
		}

		public void setTotalAmount(int value){
			_totalAmount = value;
		}


		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool totalAmountSpecified
		{
			get { return _totalAmount != null; }
			set
			{
				// Clearing and then re-enabling the flag does not bring back the old value. With
				// totalAmount 5, setting totalAmountSpecified to false and then to true leaves
				// totalAmount at 0, because the first step discarded the 5.
				if (value == (_totalAmount == null))
					_totalAmount = value ? this.totalAmount : (int?)null;
			}
		}
		private bool ShouldSerializetotalAmount() { return totalAmountSpecified; }
		private void ResettotalAmount() { totalAmountSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"currentAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currentAmount
		{
			// Same presence rules as the other two optional fields. Reading currentAmount never
			// throws, and it yields 0 until a value is set or decoded.
			get { return _currentAmount ?? default(int); }
			set { _currentAmount = value; }
		}

		public int getCurrentAmount(){
			return _currentAmount ?? default(int);
		}

		public void setCurrentAmount(int value){
			_currentAmount = value;
		}


		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool currentAmountSpecified
		{
			get { return _currentAmount != null; }
			set
			{
				if (value == (_currentAmount == null))
					_currentAmount = value ? this.currentAmount : (int?)null;
			}
		}
		/// <summary>
		/// Without this hook protobuf-net would see only the non-nullable int property, so it could
		/// not tell that currentAmount is absent and should be omitted.
		/// </summary>
		private bool ShouldSerializecurrentAmount() { return currentAmountSpecified; }
		private void ResetcurrentAmount() { currentAmountSpecified = false; }
	}


	// CSCreateUnion
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSCreateUnion")]
	public class CSCreateUnion : Utils.msg_base
	{

		/// <summary>
		/// Marked IsRequired in the contract. The Update method below copies it even when the
		/// source value is null, so a merge can clear a name that was set.
		/// </summary>
		private string _name;

		public CSCreateUnion(){}

		public void UpdateCSCreateUnion(CSCreateUnion target){
		_name = target.name;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			// No validation of length or content is done here, and any string, including null or
			// empty, is stored as given.
			get { return _name;}
			set { _name= value; }
		}

		public string getName(){
			return _name;
		}

		public void setName(string value){
			_name = value;
		}

		public override int _msgid() {
			return MsgDef.CSCreateUnion;
		}
	}


	// SCCreateUnion
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCCreateUnion")]
	public class SCCreateUnion : Utils.msg_base
	{

		private bool _isSuccess;
		/// <summary>
		/// Null means no union info was received. After a merge this stays the same DUnion
		/// instance, so references taken from unionInfo keep seeing later merges.
		/// </summary>
		private DUnion _unionInfo = null;

		public SCCreateUnion(){}

		/// <summary>
		/// isSuccess is copied every time because it is a required bool with no presence tracking.
		/// unionInfo is merged rather than replaced, and a null source unionInfo leaves the
		/// existing one in place.
		/// </summary>
		public void UpdateSCCreateUnion(SCCreateUnion target){
		_isSuccess = target.isSuccess;
		if (target.unionInfo != null) {
			if (_unionInfo == null) {
				// Creates an empty DUnion only on the first merge that brings union info, so
				// UpdateDUnion always has an object to merge into. Later merges reuse the same
				// instance.
				_unionInfo = new DUnion ();
			}
			_unionInfo.UpdateDUnion (target.unionInfo);
		}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess;}
			set { _isSuccess= value; }
		}

		public bool getIsSuccess(){
			return _isSuccess;
		}

		public void setIsSuccess(bool value){
			_isSuccess = value;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"unionInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public DUnion unionInfo
		{
			get { return _unionInfo;}
			// Assigning here replaces the instance that the Update method would otherwise keep
			// merging into, so earlier references to the old DUnion no longer follow this message.
			set { _unionInfo= value; }
		}

		public DUnion getUnionInfo(){
			return _unionInfo;
		}

		public void setUnionInfo(DUnion value){
			_unionInfo = value;
		}

		public override int _msgid() {
			return MsgDef.SCCreateUnion;
		}
	}


	// CSUnionApply
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSUnionApply")]
	public class CSUnionApply : Utils.msg_base
	{

		/// <summary>
		/// A required long sent with varint encoding. The merge copies it without checking for 0.
		/// </summary>
		private long _unionId;

		public CSUnionApply(){}

		public void UpdateCSUnionApply(CSUnionApply target){
		_unionId = target.unionId;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"unionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long unionId
		{
			get { return _unionId;}
			set { _unionId= value; }
		}

		public long getUnionId(){
			return _unionId;
		}

		public void setUnionId(long value){
			_unionId = value;
		}

		public override int _msgid() {
			return MsgDef.CSUnionApply;
		}
	}


	// SCUnionApply
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCUnionApply")]
	public class SCUnionApply : Utils.msg_base
	{

		/// <summary>
		/// The state codes are not interpreted anywhere in this class. The merge copies the number
		/// as is, together with unionId.
		/// </summary>
		private int _state;
		private long _unionId;

		public SCUnionApply(){}

		/// <summary>
		/// Both fields are required scalars, so every merge overwrites them, even with 0.
		/// </summary>
		public void UpdateSCUnionApply(SCUnionApply target){
		_state = target.state;
		_unionId = target.unionId;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
			get { return _state;}
			set { _state= value; }
		}

		public int getState(){
			return _state;
		}

		public void setState(int value){
			_state = value;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"unionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long unionId
		{
			get { return _unionId;}
			set { _unionId= value; }
		}

		public long getUnionId(){
			return _unionId;
		}

		public void setUnionId(long value){
			_unionId = value;
		}

		public override int _msgid() {
			return MsgDef.SCUnionApply;
		}
	}


	// CSApproveUnionApply
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSApproveUnionApply")]
	public class CSApproveUnionApply : Utils.msg_base
	{

		/// <summary>
		/// Identifies the apply entry to act on. Note that it is a long, while the union
		/// identifiers elsewhere in these messages are also longs.
		/// </summary>
		private long _applyId;

		public CSApproveUnionApply(){}

		public void UpdateCSApproveUnionApply(CSApproveUnionApply target){
		_applyId = target.applyId;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"applyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long applyId
		{
			get { return _applyId;}
			set { _applyId= value; }
		}

		public long getApplyId(){
			return _applyId;
		}

		public void setApplyId(long value){
			_applyId = value;
		}

		public override int _msgid() {
			return MsgDef.CSApproveUnionApply;
		}
	}


	// SCApproveUnionApply
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCApproveUnionApply")]
	public class SCApproveUnionApply : Utils.msg_base
	{

		/// <summary>
		/// Only a success flag is carried. Because a plain bool cannot be absent, a merge from a
		/// default instance resets it to false.
		/// </summary>
		private bool _isSuccess;

		public SCApproveUnionApply(){}

		public void UpdateSCApproveUnionApply(SCApproveUnionApply target){
		_isSuccess = target.isSuccess;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess;}
			set { _isSuccess= value; }
		}

		public bool getIsSuccess(){
			return _isSuccess;
		}

		public void setIsSuccess(bool value){
			_isSuccess = value;
		}

		public override int _msgid() {
			return MsgDef.SCApproveUnionApply;
		}
	}


	// CSRefuseUnionApply
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSRefuseUnionApply")]
	public class CSRefuseUnionApply : Utils.msg_base
	{

		/// <summary>
		/// Same shape as CSApproveUnionApply. The two classes differ only in the MsgDef id returned
		/// by _msgid.
		/// </summary>
		private long _applyId;

		public CSRefuseUnionApply(){}

		public void UpdateCSRefuseUnionApply(CSRefuseUnionApply target){
		_applyId = target.applyId;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"applyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long applyId
		{
			get { return _applyId;}
			set { _applyId= value; }
		}

		public long getApplyId(){
			return _applyId;
		}

		public void setApplyId(long value){
			_applyId = value;
		}

		public override int _msgid() {
			return MsgDef.CSRefuseUnionApply;
		}
	}


	// CSGetUnionApplyList
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetUnionApplyList")]
	public class CSGetUnionApplyList : Utils.msg_base
	{

		/// <summary>
		/// Has no fields, so the message body is empty and only its message id sets it apart.
		/// </summary>
		public CSGetUnionApplyList(){}

		/// <summary>
		/// Has nothing to merge. The method exists to match the UpdateX method every other class in
		/// this namespace has.
		/// </summary>
		public void UpdateCSGetUnionApplyList(CSGetUnionApplyList target){
		}

		public override int _msgid() {
			return MsgDef.CSGetUnionApplyList;
		}
	}


	// SCGetUnionApplyList
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetUnionApplyList")]
	public class SCGetUnionApplyList : Utils.msg_base
	{

		/// <summary>
		/// readonly and initialized inline, so the list is never null. That lets the Count check in
		/// the merge run without a null test.
		/// </summary>
		private readonly List<DUnionMember> _applyList = new List<DUnionMember>();

		public SCGetUnionApplyList(){}

		/// <summary>
		/// A non-empty source list replaces this list's contents. An empty source list leaves them
		/// as they are, so a merge cannot clear the list: with 3 entries here and 0 in the target,
		/// 3 remain, and with 2 in the target, this list ends with exactly those 2. The entries are
		/// added as the same element values the target holds.
		/// </summary>
		public void UpdateSCGetUnionApplyList(SCGetUnionApplyList target){
		if (target.applyList.Count > 0) { 
			_applyList.Clear (); 
			for(int i = 0;i < target.applyList.Count;i++){
			_applyList.Add(target.applyList[i]);
			}
		}
		}

		/// <summary>
		/// There is no setter, so protobuf-net fills this existing list during deserialization,
		/// appending decoded items to what it already holds.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"applyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DUnionMember> applyList
		{
			get { return _applyList; }
		}
		  
		public override int _msgid() {
			return MsgDef.SCGetUnionApplyList;
		}
	}


	// CSUnionInfo
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSUnionInfo")]
	public class CSUnionInfo : Utils.msg_base
	{

		private long _unionId;

		public CSUnionInfo(){}

		public void UpdateCSUnionInfo(CSUnionInfo target){
		_unionId = target.unionId;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"unionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long unionId
		{
			get { return _unionId;}
			set { _unionId= value; }
		}

		public long getUnionId(){
			return _unionId;
		}

		public void setUnionId(long value){
			_unionId = value;
		}

		public override int _msgid() {
			return MsgDef.CSUnionInfo;
		}
	}


	// SCUnionInfo
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCUnionInfo")]
	public class SCUnionInfo : Utils.msg_base
	{

		/// <summary>
		/// Defaults to null until set or decoded, even though the contract marks field 1 as
		/// required.
		/// </summary>
		private DUnion _union;
		private readonly List<DUnionMember> _members = new List<DUnionMember>();

		public SCUnionInfo(){}

		/// <summary>
		/// The two parts are independent. The union is merged when the target has one, and members
		/// is replaced only when the target's list is non-empty, so each part can stay stale while
		/// the other updates.
		/// </summary>
		public void UpdateSCUnionInfo(SCUnionInfo target){
		if (target.union != null) {
			if (_union == null) {
				_union = new DUnion ();
			}
			_union.UpdateDUnion (target.union);
		}
		// This follows the same replace-only-when-non-empty rule as the other list merges, so an
		// incoming empty members list does not clear the current members.
		if (target.members.Count > 0) { 
			_members.Clear (); 
			for(int i = 0;i < target.members.Count;i++){
			_members.Add(target.members[i]);
			}
		}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"union", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DUnion union
		{
			get { return _union;}
			set { _union= value; }
		}

		public DUnion getUnion(){
			return _union;
		}

		public void setUnion(DUnion value){
			_union = value;
		}

		[global::ProtoBuf.ProtoMember(2, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DUnionMember> members
		{
			get { return _members; }
		}
		  
		public override int _msgid() {
			return MsgDef.SCUnionInfo;
		}
	}


	// CSQuitUnion
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSQuitUnion")]
	public class CSQuitUnion : Utils.msg_base
	{

		/// <summary>
		/// A nullable bool gives three states: absent, false and true. Only the two present states
		/// are written to the wire.
		/// </summary>
		private bool? _confirm = null;

		public CSQuitUnion(){}

		/// <summary>
		/// The merge takes confirm only when the target holds it. A target with confirm absent
		/// leaves the current value, including an earlier true.
		/// </summary>
		public void UpdateCSQuitUnion(CSQuitUnion target){
		if (target.confirmSpecified) { 
			_confirm = target.confirm; 
		}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool confirm
		{
			// Returns false when confirm is absent, so the getter alone cannot tell an unanswered
			// confirm from an explicit false.
			get { return _confirm ?? default(bool); }
			set { _confirm = value; }
		}

		public bool getConfirm(){
			return _confirm ?? default(bool);
		}

		public void setConfirm(bool value){
			_confirm = value;
		}


		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confirmSpecified
		{
			get { return _confirm != null; }
			set
			{
				// Setting confirmSpecified to true on an absent field stores false, because
				// this.confirm yields the default while _confirm is null.
				if (value == (_confirm == null))
					_confirm = value ? this.confirm : (bool?)null;
			}
		}
		private bool ShouldSerializeconfirm() { return confirmSpecified; }
		private void Resetconfirm() { confirmSpecified = false; }

		public override int _msgid() {
			return MsgDef.CSQuitUnion;
		}
	}


	// CSGetUnionList
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetUnionList")]
	public class CSGetUnionList : Utils.msg_base
	{

		/// <summary>
		/// Has no fields, and like the other field-less messages only its message id distinguishes
		/// it.
		/// </summary>
		public CSGetUnionList(){}

		public void UpdateCSGetUnionList(CSGetUnionList target){
		}

		public override int _msgid() {
			return MsgDef.CSGetUnionList;
		}
	}


	// SCGetUnionList
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetUnionList")]
	public class SCGetUnionList : Utils.msg_base
	{

		private readonly List<DUnion> _unionList = new List<DUnion>();

		public SCGetUnionList(){}

		/// <summary>
		/// This uses the same rule as the other list merges: an empty incoming unionList keeps the
		/// current entries, and a non-empty one replaces them all.
		/// </summary>
		public void UpdateSCGetUnionList(SCGetUnionList target){
		if (target.unionList.Count > 0) { 
			_unionList.Clear (); 
			for(int i = 0;i < target.unionList.Count;i++){
			_unionList.Add(target.unionList[i]);
			}
		}
		}

		[global::ProtoBuf.ProtoMember(1, Name=@"unionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DUnion> unionList
		{
			get { return _unionList; }
		}
		  
		public override int _msgid() {
			return MsgDef.SCGetUnionList;
		}
	}


	// CSInviteIntoUnion
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSInviteIntoUnion")]
	public class CSInviteIntoUnion : Utils.msg_base
	{

		private long _inviteeId;
		private bool? _confirm = null;

		public CSInviteIntoUnion(){}

		/// <summary>
		/// inviteeId is required and always overwritten, while confirm is optional. For example,
		/// merging a target with inviteeId 8 and no confirm into one holding confirm true gives
		/// inviteeId 8 and confirm still true.
		/// </summary>
		public void UpdateCSInviteIntoUnion(CSInviteIntoUnion target){
		_inviteeId = target.inviteeId;
		if (target.confirmSpecified) { 
			_confirm = target.confirm; 
		}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"inviteeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long inviteeId
		{
			get { return _inviteeId;}
			set { _inviteeId= value; }
		}

		public long getInviteeId(){
			return _inviteeId;
		}

		public void setInviteeId(long value){
			_inviteeId = value;
		}

		/// <summary>
		/// Field 2 is optional and shares the nullable-presence pattern used by CSQuitUnion, so
		/// absent and false are distinguished only through confirmSpecified.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool confirm
		{
			get { return _confirm ?? default(bool); }
			set { _confirm = value; }
		}

		public bool getConfirm(){
			return _confirm ?? default(bool);
		}

		public void setConfirm(bool value){
			_confirm = value;
		}


		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confirmSpecified
		{
			get { return _confirm != null; }
			set
			{
				if (value == (_confirm == null))
					_confirm = value ? this.confirm : (bool?)null;
			}
		}
		private bool ShouldSerializeconfirm() { return confirmSpecified; }
		private void Resetconfirm() { confirmSpecified = false; }

		public override int _msgid() {
			return MsgDef.CSInviteIntoUnion;
		}
	}


	// SCInviteIntoUnion
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCInviteIntoUnion")]
	public class SCInviteIntoUnion : Utils.msg_base
	{

		private bool _isSuccess;

		public SCInviteIntoUnion(){}

		public void UpdateSCInviteIntoUnion(SCInviteIntoUnion target){
		_isSuccess = target.isSuccess;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess;}
			set { _isSuccess= value; }
		}

		public bool getIsSuccess(){
			return _isSuccess;
		}

		public void setIsSuccess(bool value){
			_isSuccess = value;
		}

		public override int _msgid() {
			return MsgDef.SCInviteIntoUnion;
		}
	}


	// CSRemoveFromUnion
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSRemoveFromUnion")]
	public class CSRemoveFromUnion : Utils.msg_base
	{

		/// <summary>
		/// Required long sent as a varint. Nothing here checks that the id is non-zero or positive.
		/// </summary>
		private long _memberId;

		public CSRemoveFromUnion(){}

		public void UpdateCSRemoveFromUnion(CSRemoveFromUnion target){
		_memberId = target.memberId;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"memberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long memberId
		{
			get { return _memberId;}
			set { _memberId= value; }
		}

		public long getMemberId(){
			return _memberId;
		}

		public void setMemberId(long value){
			_memberId = value;
		}

		public override int _msgid() {
			return MsgDef.CSRemoveFromUnion;
		}
	}


	// SCRemoveFromUnion
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCRemoveFromUnion")]
	public class SCRemoveFromUnion : Utils.msg_base
	{

		private bool _isSuccess;

		public SCRemoveFromUnion(){}

		public void UpdateSCRemoveFromUnion(SCRemoveFromUnion target){
		_isSuccess = target.isSuccess;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess;}
			set { _isSuccess= value; }
		}

		public bool getIsSuccess(){
			return _isSuccess;
		}

		public void setIsSuccess(bool value){
			_isSuccess = value;
		}

		public override int _msgid() {
			return MsgDef.SCRemoveFromUnion;
		}
	}


	// CSDutyDesignate
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSDutyDesignate")]
	public class CSDutyDesignate : Utils.msg_base
	{

		/// <summary>
		/// Two required scalars, and any merge overwrites both, even with zeros from a default
		/// instance.
		/// </summary>
		private long _memberId;
		private int _position;

		public CSDutyDesignate(){}

		public void UpdateCSDutyDesignate(CSDutyDesignate target){
		_memberId = target.memberId;
		_position = target.position;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"memberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long memberId
		{
			get { return _memberId;}
			set { _memberId= value; }
		}

		public long getMemberId(){
			return _memberId;
		}

		public void setMemberId(long value){
			_memberId = value;
		}

		/// <summary>
		/// The meaning of the int values is not defined in this class. It is encoded as a varint,
		/// so negative values cost ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int position
		{
			get { return _position;}
			set { _position= value; }
		}

		public int getPosition(){
			return _position;
		}

		public void setPosition(int value){
			_position = value;
		}

		public override int _msgid() {
			return MsgDef.CSDutyDesignate;
		}
	}


	// SCDutyDesignate
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCDutyDesignate")]
	public class SCDutyDesignate : Utils.msg_base
	{

		private bool _isSuccess;

		public SCDutyDesignate(){}

		public void UpdateSCDutyDesignate(SCDutyDesignate target){
		_isSuccess = target.isSuccess;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess;}
			set { _isSuccess= value; }
		}

		public bool getIsSuccess(){
			return _isSuccess;
		}

		public void setIsSuccess(bool value){
			_isSuccess = value;
		}

		public override int _msgid() {
			return MsgDef.SCDutyDesignate;
		}
	}


	// CSAlterNotice
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSAlterNotice")]
	public class CSAlterNotice : Utils.msg_base
	{

		private string _notice;

		public CSAlterNotice(){}

		public void UpdateCSAlterNotice(CSAlterNotice target){
		// Copied unconditionally, so merging from an instance whose notice is null clears this
		// one.
		_notice = target.notice;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string notice
		{
			get { return _notice;}
			set { _notice= value; }
		}

		public string getNotice(){
			return _notice;
		}

		public void setNotice(string value){
			_notice = value;
		}

		public override int _msgid() {
			return MsgDef.CSAlterNotice;
		}
	}


	// SCAlterNotice
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCAlterNotice")]
	public class SCAlterNotice : Utils.msg_base
	{

		private bool _isSuccess;
		private string _notice;

		public SCAlterNotice(){}

		/// <summary>
		/// Both fields are required and copied on every merge, including a null notice, so the
		/// result always mirrors the target.
		/// </summary>
		public void UpdateSCAlterNotice(SCAlterNotice target){
		_isSuccess = target.isSuccess;
		_notice = target.notice;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess;}
			set { _isSuccess= value; }
		}

		public bool getIsSuccess(){
			return _isSuccess;
		}

		public void setIsSuccess(bool value){
			_isSuccess = value;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string notice
		{
			get { return _notice;}
			set { _notice= value; }
		}

		public string getNotice(){
			return _notice;
		}

		public void setNotice(string value){
			_notice = value;
		}

		public override int _msgid() {
			return MsgDef.SCAlterNotice;
		}
	}


	// CSUnionContribution
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSUnionContribution")]
	public class CSUnionContribution : Utils.msg_base
	{

		/// <summary>
		/// The contribution kinds are not interpreted here. The int is stored and sent exactly as
		/// set.
		/// </summary>
		private int _type;

		public CSUnionContribution(){}

		public void UpdateCSUnionContribution(CSUnionContribution target){
		_type = target.type;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type;}
			set { _type= value; }
		}

		public int getType(){
			return _type;
		}

		public void setType(int value){
			_type = value;
		}

		public override int _msgid() {
			return MsgDef.CSUnionContribution;
		}
	}


	// SCUnionContribution
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCUnionContribution")]
	public class SCUnionContribution : Utils.msg_base
	{

		private bool _isSuccess;

		public SCUnionContribution(){}

		public void UpdateSCUnionContribution(SCUnionContribution target){
		_isSuccess = target.isSuccess;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess;}
			set { _isSuccess= value; }
		}

		public bool getIsSuccess(){
			return _isSuccess;
		}

		public void setIsSuccess(bool value){
			_isSuccess = value;
		}

		public override int _msgid() {
			return MsgDef.SCUnionContribution;
		}
	}


	// CSSearchUnionList
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSSearchUnionList")]
	public class CSSearchUnionList : Utils.msg_base
	{

		/// <summary>
		/// The search text is stored as given. Whether it is trimmed or case-folded is not decided
		/// in this class.
		/// </summary>
		private string _keyword;

		public CSSearchUnionList(){}

		public void UpdateCSSearchUnionList(CSSearchUnionList target){
		_keyword = target.keyword;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"keyword", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string keyword
		{
			get { return _keyword;}
			set { _keyword= value; }
		}

		public string getKeyword(){
			return _keyword;
		}

		public void setKeyword(string value){
			_keyword = value;
		}

		public override int _msgid() {
			return MsgDef.CSSearchUnionList;
		}
	}


	// SCSearchUnionList
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCSearchUnionList")]
	public class SCSearchUnionList : Utils.msg_base
	{

		private readonly List<DUnion> _unionList = new List<DUnion>();

		public SCSearchUnionList(){}

		/// <summary>
		/// An empty result list from the target does not clear the current entries. Callers that
		/// need an empty result must clear unionList themselves.
		/// </summary>
		public void UpdateSCSearchUnionList(SCSearchUnionList target){
		if (target.unionList.Count > 0) { 
			_unionList.Clear (); 
			for(int i = 0;i < target.unionList.Count;i++){
			_unionList.Add(target.unionList[i]);
			}
		}
		}

		[global::ProtoBuf.ProtoMember(1, Name=@"unionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DUnion> unionList
		{
			get { return _unionList; }
		}
		  
		public override int _msgid() {
			return MsgDef.SCSearchUnionList;
		}
	}


	// CSDutyList
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSDutyList")]
	public class CSDutyList : Utils.msg_base
	{

		private long _memberId;

		public CSDutyList(){}

		public void UpdateCSDutyList(CSDutyList target){
		_memberId = target.memberId;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"memberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long memberId
		{
			get { return _memberId;}
			set { _memberId= value; }
		}

		public long getMemberId(){
			return _memberId;
		}

		public void setMemberId(long value){
			_memberId = value;
		}

		public override int _msgid() {
			return MsgDef.CSDutyList;
		}
	}


	// SCDutyList
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCDutyList")]
	public class SCDutyList : Utils.msg_base
	{

		/// <summary>
		/// memberId is required and copied on every merge. The duty list follows the non-empty
		/// replacement rule.
		/// </summary>
		private long _memberId;
		private readonly List<DPositionInfo> _dutyList = new List<DPositionInfo>();

		public SCDutyList(){}

		/// <summary>
		/// The DPositionInfo entries are added by reference, not merged through
		/// UpdateDPositionInfo. After a merge both messages share the same objects, so changing an
		/// entry through one changes it in the other.
		/// </summary>
		public void UpdateSCDutyList(SCDutyList target){
		_memberId = target.memberId;
		if (target.dutyList.Count > 0) { 
			_dutyList.Clear (); 
			for(int i = 0;i < target.dutyList.Count;i++){
			_dutyList.Add(target.dutyList[i]);
			}
		}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"memberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long memberId
		{
			get { return _memberId;}
			set { _memberId= value; }
		}

		public long getMemberId(){
			return _memberId;
		}

		public void setMemberId(long value){
			_memberId = value;
		}

		/// <summary>
		/// Each element is a DPositionInfo whose three optional fields can each be absent, so
		/// readers should check the Specified flags instead of trusting zeros.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"dutyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DPositionInfo> dutyList
		{
			get { return _dutyList; }
		}
		  
		public override int _msgid() {
			return MsgDef.SCDutyList;
		}
	}


	// CSContributionUI
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSContributionUI")]
	public class CSContributionUI : Utils.msg_base
	{

		/// <summary>
		/// Has no fields and an empty body, like the other parameterless requests in this
		/// namespace.
		/// </summary>
		public CSContributionUI(){}

		public void UpdateCSContributionUI(CSContributionUI target){
		}

		public override int _msgid() {
			return MsgDef.CSContributionUI;
		}
	}

}
