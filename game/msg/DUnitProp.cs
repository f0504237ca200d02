/*
 * Holds up to 32 optional float values for one unit. Each value lives in a nullable field, where
 * null means "absent". Every value is exposed the same four ways: a protobuf-net tagged property,
 * a getX/setX method pair, an XSpecified flag, and private ShouldSerializeX/ResetX hooks. Reading
 * an absent value returns 0, and any write through the property or the setter marks the value
 * present. Serializers consult the ShouldSerialize and Specified members, so only present values
 * are emitted. UpdateDUnitProp merges another instance into this one by copying only the values
 * that instance has present and leaving the rest untouched.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using fogs.proto.config;
using fogs.proto.msg;

namespace msg{
	/// 单位属性缓存
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name="DUnitProp")]
	public class DUnitProp : Utils.msg_base
	{
		
		/// <summary>
		/// Each backing field is a nullable float, and null is the only "not present" marker. An
		/// explicitly stored 0 and an absent value are therefore different states here, even though
		/// both read back as 0 through the public property. The fields run in the same order as
		/// proto tags 1 to 32 below.
		/// </summary>
		private float? _TZ;
		private float? _ZL;
		private float? _LL;
		private float? _NL;
		private float? _MJ;
		private float? _HP;
		private float? _MP;
		private float? _WG;
		private float? _NG;
		private float? _WF;
		private float? _NF;
		private float? _SD;
		private float? _WB;
		private float? _NB;
		private float? _WK;
		private float? _NK;
		private float? _FY;
		private float? _FK;
		private float? _RE;
		private float? _SP;
		private float? _WS;
		private float? _NS;
		private float? _WM;
		private float? _NM;
		/// <summary>
		/// These three fields and the five after them use the same null-means-absent scheme as the
		/// fields above. Only their names and their tags (25 to 32) differ.
		/// </summary>
		private float? _HPcur;
		private float? _MPcur;
		private float? _SPcur;
		private float? _atkAp;
		private float? _defAp;
		private float? _vitAp;
		private float? _intAp;
		private float? _speAp;

		/// <summary>
		/// Leaves all 32 fields null, so a new instance has nothing present. A serializer that
		/// honors ShouldSerializeX would write no members for it.
		/// </summary>
		public DUnitProp() {
		}

		/// <summary>
		/// Partial merge: for each of the 32 values, copies target's value only when target has it
		/// present. Absent values in target never overwrite or clear anything here. Example: this
		/// holds HP = 100 and HPcur = 80, and target holds only HPcur = 60; afterwards this holds
		/// HP = 100 and HPcur = 60. A null target throws NullReferenceException on the first check.
		/// The checks are independent, so their order has no effect on the result.
		/// </summary>
		public void UpdateDUnitProp(DUnitProp target){
			// Once target.TZSpecified is true, reading target.TZ yields target's stored value
			// rather than the 0 fallback.
			if (target.TZSpecified) {
				this._TZ = target.TZ;
			}

			if (target.ZLSpecified) {
				this._ZL = target.ZL;
			}

			if (target.LLSpecified) {
				this._LL = target.LL;
			}

			if (target.NLSpecified) {
				this._NL = target.NL;
			}

			if (target.MJSpecified) {
				this._MJ = target.MJ;
			}

			// An absent HP in target leaves this._HP as it was, including null. The merge can set
			// values but has no way to make one absent here.
			if (target.HPSpecified) {
				this._HP = target.HP;
			}

			if (target.MPSpecified) {
				this._MP = target.MP;
			}

			if (target.WGSpecified) {
				this._WG = target.WG;
			}

			if (target.NGSpecified) {
				this._NG = target.NG;
			}

			if (target.WFSpecified) {
				this._WF = target.WF;
			}

			if (target.NFSpecified) {
				this._NF = target.NF;
			}

			if (target.SDSpecified) {
				this._SD = target.SD;
			}

			if (target.WBSpecified) {
				this._WB = target.WB;
			}

			if (target.NBSpecified) {
				this._NB = target.NB;
			}

			if (target.WKSpecified) {
				this._WK = target.WK;
			}

			if (target.NKSpecified) {
				this._NK = target.NK;
			}

			if (target.FYSpecified) {
				this._FY = target.FY;
			}

			if (target.FKSpecified) {
				this._FK = target.FK;
			}

			if (target.RESpecified) {
				this._RE = target.RE;
			}

			if (target.SPSpecified) {
				this._SP = target.SP;
			}

			if (target.WSSpecified) {
				this._WS = target.WS;
			}

			if (target.NSSpecified) {
				this._NS = target.NS;
			}

			if (target.WMSpecified) {
				this._WM = target.WM;
			}

			if (target.NMSpecified) {
				this._NM = target.NM;
			}

			// Example: if target set HPcur = 0 explicitly, it is present, so this._HPcur becomes
			// 0. If target never set it, this keeps its old value.
			if (target.HPcurSpecified) {
				this._HPcur = target.HPcur;
			}

			if (target.MPcurSpecified) {
				this._MPcur = target.MPcur;
			}

			if (target.SPcurSpecified) {
				this._SPcur = target.SPcur;
			}

			// The five values from atkAp onward merge exactly like the ones above.
			if (target.atkApSpecified) {
				this._atkAp = target.atkAp;
			}

			if (target.defApSpecified) {
				this._defAp = target.defAp;
			}

			if (target.vitApSpecified) {
				this._vitAp = target.vitAp;
			}

			if (target.intApSpecified) {
				this._intAp = target.intAp;
			}

			// After this last check, this holds the union of its own present values and target's,
			// with target winning wherever both have one.
			if (target.speApSpecified) {
				this._speAp = target.speAp;
			}
		}

		/// <summary>
		/// Tag 1 is the wire identity of this value and must match the peer's schema. FixedSize
		/// writes the float as a 4-byte fixed32 field. IsRequired=false lets the member be missing
		/// from a message, which leaves _TZ null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name = "TZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float TZ
		{
			// An absent value reads as default(float), which is 0, so callers cannot tell absent
			// from an explicit 0 here; TZSpecified answers that.
			get { return this._TZ == null ? default(float) : this._TZ.Value; }
			// Any assignment, including 0, stores a non-null value and so makes TZSpecified true.
			set { this._TZ = value; }
		}
		
		/// <summary>
		/// TZ的get方法
		/// </summary>
		/// <value>The TZ.</value>
		/// <returns>TZ.</returns>
		public float getTZ()
		{
			// Gives the same result as the TZ getter, so an absent value returns 0.
			return this._TZ == null ? default(float) : this._TZ.Value;
		}
		
		/// <summary>
		/// TZ的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setTZ (float value) { 
			// Has the same effect as assigning TZ: the value becomes present.
			this._TZ = value;
		}
		
		/// <summary>
		/// XmlIgnore keeps XmlSerializer from writing this flag as an element of its own, and
		/// Browsable(false) hides it from property grids. ShouldSerializeTZ below returns this
		/// flag, and XmlSerializer and protobuf-net both look for that naming pattern; ResetTZ
		/// clears it.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool TZSpecified
		{
			// True exactly when the backing field holds a value.
			get { return this._TZ != null; }
			// Acts only when the requested state differs from the current one. Example: with _TZ =
			// 5, setting true compares true with false and does nothing, so 5 is kept. Setting
			// false compares false with false, so _TZ becomes null. With _TZ null, setting true
			// stores TZ, which reads 0 at that moment, so the value becomes a present 0.
			set{ if (value == (this._TZ == null))this._TZ = value ? TZ : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeTZ
		/// </summary>
		/// <returns>The serialize TZ.</returns>
		private bool ShouldSerializeTZ(){ return this.TZSpecified; }
		
		/// <summary>
		/// ResetTZ
		/// </summary>
		private void ResetTZ(){ this.TZSpecified = false; }
		
		/// <summary>
		/// Tag 2, written as a fixed 4-byte float like TZ. Renumbering a tag would make old and new
		/// peers read each other's values into the wrong fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name = "ZL", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float ZL
		{
			// Example: a fresh instance reads ZL as 0 with ZLSpecified false. After assigning ZL =
			// 0 it still reads 0, but ZLSpecified is true and the value is serialized.
			get { return this._ZL == null ? default(float) : this._ZL.Value; }
			set { this._ZL = value; }
		}
		
		/// <summary>
		/// ZL的get方法
		/// </summary>
		/// <value>The ZL.</value>
		/// <returns>ZL.</returns>
		public float getZL()
		{
			return this._ZL == null ? default(float) : this._ZL.Value;
		}
		
		/// <summary>
		/// ZL的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setZL (float value) { 
			this._ZL = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool ZLSpecified
		{
			get { return this._ZL != null; }
			// Setting ZLSpecified = true twice keeps whatever value is stored. Only a switch from
			// absent to present writes the 0.
			set{ if (value == (this._ZL == null))this._ZL = value ? ZL : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeZL
		/// </summary>
		/// <returns>The serialize ZL.</returns>
		private bool ShouldSerializeZL(){ return this.ZLSpecified; }
		
		/// <summary>
		/// ResetZL
		/// </summary>
		private void ResetZL(){ this.ZLSpecified = false; }
		
		/// <summary>
		/// Tag 3; the value is optional on the wire, and a message without it leaves _LL as it was.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name = "LL", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float LL
		{
			get { return this._LL == null ? default(float) : this._LL.Value; }
			set { this._LL = value; }
		}
		
		/// <summary>
		/// LL的get方法
		/// </summary>
		/// <value>The LL.</value>
		/// <returns>LL.</returns>
		public float getLL()
		{
			return this._LL == null ? default(float) : this._LL.Value;
		}
		
		/// <summary>
		/// LL的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setLL (float value) { 
			this._LL = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool LLSpecified
		{
			get { return this._LL != null; }
			// Example: with _LL = 12.5, LLSpecified = false sets _LL to null. LL then reads 0 and
			// ShouldSerializeLL returns false, so the value is left out of the next serialized
			// message.
			set{ if (value == (this._LL == null))this._LL = value ? LL : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeLL
		/// </summary>
		/// <returns>The serialize LL.</returns>
		private bool ShouldSerializeLL(){ return this.LLSpecified; }
		
		/// <summary>
		/// ResetLL
		/// </summary>
		private void ResetLL(){ this.LLSpecified = false; }
		
		/// <summary>
		/// Tag 4, same fixed32 float encoding as the tags before it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name = "NL", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float NL
		{
			get { return this._NL == null ? default(float) : this._NL.Value; }
			set { this._NL = value; }
		}
		
		/// <summary>
		/// NL的get方法
		/// </summary>
		/// <value>The NL.</value>
		/// <returns>NL.</returns>
		public float getNL()
		{
			return this._NL == null ? default(float) : this._NL.Value;
		}
		
		/// <summary>
		/// NL的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setNL (float value) { 
			// setNL(0) still marks NL present; only NLSpecified = false or ResetNL makes it absent
			// again.
			this._NL = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool NLSpecified
		{
			get { return this._NL != null; }
			set{ if (value == (this._NL == null))this._NL = value ? NL : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeNL
		/// </summary>
		/// <returns>The serialize NL.</returns>
		private bool ShouldSerializeNL(){ return this.NLSpecified; }
		
		/// <summary>
		/// ResetNL
		/// </summary>
		private void ResetNL(){ this.NLSpecified = false; }
		
		/// <summary>
		/// Tag 5; the property, getMJ/setMJ and MJSpecified all work on the single field _MJ.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name = "MJ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float MJ
		{
			get { return this._MJ == null ? default(float) : this._MJ.Value; }
			set { this._MJ = value; }
		}
		
		/// <summary>
		/// MJ的get方法
		/// </summary>
		/// <value>The MJ.</value>
		/// <returns>MJ.</returns>
		public float getMJ()
		{
			return this._MJ == null ? default(float) : this._MJ.Value;
		}
		
		/// <summary>
		/// MJ的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setMJ (float value) { 
			this._MJ = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool MJSpecified
		{
			get { return this._MJ != null; }
			// With _MJ null, MJSpecified = true stores 0, not a prior value, because nothing is
			// kept once a field is cleared.
			set{ if (value == (this._MJ == null))this._MJ = value ? MJ : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeMJ
		/// </summary>
		/// <returns>The serialize MJ.</returns>
		private bool ShouldSerializeMJ(){ return this.MJSpecified; }
		
		/// <summary>
		/// ResetMJ
		/// </summary>
		private void ResetMJ(){ this.MJSpecified = false; }
		
		/// <summary>
		/// Tag 6. UpdateDUnitProp copies this value only when the source instance has it present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name = "HP", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float HP
		{
			// An absent HP and an HP of 0 both read 0 here; use HPSpecified when the difference
			// matters.
			get { return this._HP == null ? default(float) : this._HP.Value; }
			set { this._HP = value; }
		}
		
		/// <summary>
		/// HP的get方法
		/// </summary>
		/// <value>The HP.</value>
		/// <returns>HP.</returns>
		public float getHP()
		{
			return this._HP == null ? default(float) : this._HP.Value;
		}
		
		/// <summary>
		/// HP的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setHP (float value) { 
			this._HP = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool HPSpecified
		{
			get { return this._HP != null; }
			// Example: with _HP = 40, HPSpecified = false nulls it. Setting HPSpecified = true
			// right after stores 0, so the 40 is not restored.
			set{ if (value == (this._HP == null))this._HP = value ? HP : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeHP
		/// </summary>
		/// <returns>The serialize HP.</returns>
		private bool ShouldSerializeHP(){ return this.HPSpecified; }
		
		/// <summary>
		/// ResetHP
		/// </summary>
		private void ResetHP(){ this.HPSpecified = false; }
		
		/// <summary>
		/// Tag 7; a message carrying only this member changes nothing else in a merge.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name = "MP", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float MP
		{
			get { return this._MP == null ? default(float) : this._MP.Value; }
			set { this._MP = value; }
		}
		
		/// <summary>
		/// MP的get方法
		/// </summary>
		/// <value>The MP.</value>
		/// <returns>MP.</returns>
		public float getMP()
		{
			return this._MP == null ? default(float) : this._MP.Value;
		}
		
		/// <summary>
		/// MP的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setMP (float value) { 
			this._MP = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool MPSpecified
		{
			get { return this._MP != null; }
			// Same toggle rule as the other flags: no change unless the requested state differs
			// from whether _MP is null.
			set{ if (value == (this._MP == null))this._MP = value ? MP : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeMP
		/// </summary>
		/// <returns>The serialize MP.</returns>
		private bool ShouldSerializeMP(){ return this.MPSpecified; }
		
		/// <summary>
		/// ResetMP
		/// </summary>
		private void ResetMP(){ this.MPSpecified = false; }
		
		/// <summary>
		/// Tag 8, one of 32 independent optional floats with no cross-field checks.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired=false, Name = "WG", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float WG
		{
			get { return this._WG == null ? default(float) : this._WG.Value; }
			set { this._WG = value; }
		}
		
		/// <summary>
		/// WG的get方法
		/// </summary>
		/// <value>The WG.</value>
		/// <returns>WG.</returns>
		public float getWG()
		{
			return this._WG == null ? default(float) : this._WG.Value;
		}
		
		/// <summary>
		/// WG的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setWG (float value) { 
			// No range check: negative, infinite or NaN floats are stored as given and count as
			// present.
			this._WG = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool WGSpecified
		{
			get { return this._WG != null; }
			set{ if (value == (this._WG == null))this._WG = value ? WG : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeWG
		/// </summary>
		/// <returns>The serialize WG.</returns>
		private bool ShouldSerializeWG(){ return this.WGSpecified; }
		
		/// <summary>
		/// ResetWG
		/// </summary>
		private void ResetWG(){ this.WGSpecified = false; }
		
		/// <summary>
		/// Tag 9; getNG returns the same value as the NG getter.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired=false, Name = "NG", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float NG
		{
			get { return this._NG == null ? default(float) : this._NG.Value; }
			set { this._NG = value; }
		}
		
		/// <summary>
		/// NG的get方法
		/// </summary>
		/// <value>The NG.</value>
		/// <returns>NG.</returns>
		public float getNG()
		{
			return this._NG == null ? default(float) : this._NG.Value;
		}
		
		/// <summary>
		/// NG的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setNG (float value) { 
			this._NG = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool NGSpecified
		{
			get { return this._NG != null; }
			// With _NG = 3, NGSpecified = true keeps 3. NGSpecified = false clears it, and
			// ShouldSerializeNG then returns false.
			set{ if (value == (this._NG == null))this._NG = value ? NG : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeNG
		/// </summary>
		/// <returns>The serialize NG.</returns>
		private bool ShouldSerializeNG(){ return this.NGSpecified; }
		
		/// <summary>
		/// ResetNG
		/// </summary>
		private void ResetNG(){ this.NGSpecified = false; }
		
		/// <summary>
		/// Tag 10, fixed32 float; absent reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired=false, Name = "WF", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float WF
		{
			get { return this._WF == null ? default(float) : this._WF.Value; }
			set { this._WF = value; }
		}
		
		/// <summary>
		/// WF的get方法
		/// </summary>
		/// <value>The WF.</value>
		/// <returns>WF.</returns>
		public float getWF()
		{
			return this._WF == null ? default(float) : this._WF.Value;
		}
		
		/// <summary>
		/// WF的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setWF (float value) { 
			this._WF = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool WFSpecified
		{
			get { return this._WF != null; }
			// Clearing with WFSpecified = false is the only way besides ResetWF to make this value
			// absent again.
			set{ if (value == (this._WF == null))this._WF = value ? WF : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeWF
		/// </summary>
		/// <returns>The serialize WF.</returns>
		private bool ShouldSerializeWF(){ return this.WFSpecified; }
		
		/// <summary>
		/// ResetWF
		/// </summary>
		private void ResetWF(){ this.WFSpecified = false; }
		
		/// <summary>
		/// Tag 11; optional on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired=false, Name = "NF", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float NF
		{
			get { return this._NF == null ? default(float) : this._NF.Value; }
			set { this._NF = value; }
		}
		
		/// <summary>
		/// NF的get方法
		/// </summary>
		/// <value>The NF.</value>
		/// <returns>NF.</returns>
		public float getNF()
		{
			return this._NF == null ? default(float) : this._NF.Value;
		}
		
		/// <summary>
		/// NF的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setNF (float value) { 
			// Same as assigning NF; afterwards NFSpecified is true even for 0.
			this._NF = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool NFSpecified
		{
			get { return this._NF != null; }
			set{ if (value == (this._NF == null))this._NF = value ? NF : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeNF
		/// </summary>
		/// <returns>The serialize NF.</returns>
		private bool ShouldSerializeNF(){ return this.NFSpecified; }
		
		/// <summary>
		/// ResetNF
		/// </summary>
		private void ResetNF(){ this.NFSpecified = false; }
		
		/// <summary>
		/// Tag 12; the value is stored without any validation or clamping.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired=false, Name = "SD", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float SD
		{
			get { return this._SD == null ? default(float) : this._SD.Value; }
			set { this._SD = value; }
		}
		
		/// <summary>
		/// SD的get方法
		/// </summary>
		/// <value>The SD.</value>
		/// <returns>SD.</returns>
		public float getSD()
		{
			return this._SD == null ? default(float) : this._SD.Value;
		}
		
		/// <summary>
		/// SD的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setSD (float value) { 
			this._SD = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool SDSpecified
		{
			get { return this._SD != null; }
			// Example: _SD null, SDSpecified = true gives _SD = 0 and marks it present, so a 0 is
			// now serialized for tag 12.
			set{ if (value == (this._SD == null))this._SD = value ? SD : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeSD
		/// </summary>
		/// <returns>The serialize SD.</returns>
		private bool ShouldSerializeSD(){ return this.SDSpecified; }
		
		/// <summary>
		/// ResetSD
		/// </summary>
		private void ResetSD(){ this.SDSpecified = false; }
		
		/// <summary>
		/// Tag 13, merged by UpdateDUnitProp only when present in the source.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired=false, Name = "WB", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float WB
		{
			get { return this._WB == null ? default(float) : this._WB.Value; }
			set { this._WB = value; }
		}
		
		/// <summary>
		/// WB的get方法
		/// </summary>
		/// <value>The WB.</value>
		/// <returns>WB.</returns>
		public float getWB()
		{
			return this._WB == null ? default(float) : this._WB.Value;
		}
		
		/// <summary>
		/// WB的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setWB (float value) { 
			this._WB = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool WBSpecified
		{
			get { return this._WB != null; }
			// The comparison value == (_WB == null) is true only for true-while-absent or
			// false-while-present, the two cases that change state.
			set{ if (value == (this._WB == null))this._WB = value ? WB : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeWB
		/// </summary>
		/// <returns>The serialize WB.</returns>
		private bool ShouldSerializeWB(){ return this.WBSpecified; }
		
		/// <summary>
		/// ResetWB
		/// </summary>
		private void ResetWB(){ this.WBSpecified = false; }
		
		/// <summary>
		/// Tag 14; reading NB never changes whether it is present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired=false, Name = "NB", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float NB
		{
			get { return this._NB == null ? default(float) : this._NB.Value; }
			set { this._NB = value; }
		}
		
		/// <summary>
		/// NB的get方法
		/// </summary>
		/// <value>The NB.</value>
		/// <returns>NB.</returns>
		public float getNB()
		{
			return this._NB == null ? default(float) : this._NB.Value;
		}
		
		/// <summary>
		/// NB的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setNB (float value) { 
			this._NB = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool NBSpecified
		{
			get { return this._NB != null; }
			// ResetNB routes through this flag with false, so it nulls _NB only when a value is
			// stored.
			set{ if (value == (this._NB == null))this._NB = value ? NB : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeNB
		/// </summary>
		/// <returns>The serialize NB.</returns>
		private bool ShouldSerializeNB(){ return this.NBSpecified; }
		
		/// <summary>
		/// ResetNB
		/// </summary>
		private void ResetNB(){ this.NBSpecified = false; }
		
		/// <summary>
		/// Tag 15; absent reads as 0 through both WK and getWK.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired=false, Name = "WK", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float WK
		{
			get { return this._WK == null ? default(float) : this._WK.Value; }
			set { this._WK = value; }
		}
		
		/// <summary>
		/// WK的get方法
		/// </summary>
		/// <value>The WK.</value>
		/// <returns>WK.</returns>
		public float getWK()
		{
			return this._WK == null ? default(float) : this._WK.Value;
		}
		
		/// <summary>
		/// WK的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setWK (float value) { 
			this._WK = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool WKSpecified
		{
			get { return this._WK != null; }
			// With _WK = 9.5, WKSpecified = true leaves 9.5 in place.
			set{ if (value == (this._WK == null))this._WK = value ? WK : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeWK
		/// </summary>
		/// <returns>The serialize WK.</returns>
		private bool ShouldSerializeWK(){ return this.WKSpecified; }
		
		/// <summary>
		/// ResetWK
		/// </summary>
		private void ResetWK(){ this.WKSpecified = false; }
		
		/// <summary>
		/// Tag 16, a fixed 4-byte float like the others.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired=false, Name = "NK", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float NK
		{
			get { return this._NK == null ? default(float) : this._NK.Value; }
			set { this._NK = value; }
		}
		
		/// <summary>
		/// NK的get方法
		/// </summary>
		/// <value>The NK.</value>
		/// <returns>NK.</returns>
		public float getNK()
		{
			return this._NK == null ? default(float) : this._NK.Value;
		}
		
		/// <summary>
		/// NK的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setNK (float value) { 
			// Writes 16's backing field directly and marks it present.
			this._NK = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool NKSpecified
		{
			get { return this._NK != null; }
			set{ if (value == (this._NK == null))this._NK = value ? NK : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeNK
		/// </summary>
		/// <returns>The serialize NK.</returns>
		private bool ShouldSerializeNK(){ return this.NKSpecified; }
		
		/// <summary>
		/// ResetNK
		/// </summary>
		private void ResetNK(){ this.NKSpecified = false; }
		
		/// <summary>
		/// Tag 17; one optional float, independent of the rest.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired=false, Name = "FY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float FY
		{
			get { return this._FY == null ? default(float) : this._FY.Value; }
			set { this._FY = value; }
		}
		
		/// <summary>
		/// FY的get方法
		/// </summary>
		/// <value>The FY.</value>
		/// <returns>FY.</returns>
		public float getFY()
		{
			return this._FY == null ? default(float) : this._FY.Value;
		}
		
		/// <summary>
		/// FY的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setFY (float value) { 
			this._FY = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool FYSpecified
		{
			get { return this._FY != null; }
			// A false-to-true switch here fills _FY with FY, which reads 0 while absent.
			set{ if (value == (this._FY == null))this._FY = value ? FY : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeFY
		/// </summary>
		/// <returns>The serialize FY.</returns>
		private bool ShouldSerializeFY(){ return this.FYSpecified; }
		
		/// <summary>
		/// ResetFY
		/// </summary>
		private void ResetFY(){ this.FYSpecified = false; }
		
		/// <summary>
		/// Tag 18; UpdateDUnitProp copies it only when FKSpecified is true on the source.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, IsRequired=false, Name = "FK", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float FK
		{
			get { return this._FK == null ? default(float) : this._FK.Value; }
			set { this._FK = value; }
		}
		
		/// <summary>
		/// FK的get方法
		/// </summary>
		/// <value>The FK.</value>
		/// <returns>FK.</returns>
		public float getFK()
		{
			return this._FK == null ? default(float) : this._FK.Value;
		}
		
		/// <summary>
		/// FK的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setFK (float value) { 
			this._FK = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool FKSpecified
		{
			get { return this._FK != null; }
			// ShouldSerializeFK and ResetFK both go through this flag, so serialization and reset
			// follow the same null test.
			set{ if (value == (this._FK == null))this._FK = value ? FK : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeFK
		/// </summary>
		/// <returns>The serialize FK.</returns>
		private bool ShouldSerializeFK(){ return this.FKSpecified; }
		
		/// <summary>
		/// ResetFK
		/// </summary>
		private void ResetFK(){ this.FKSpecified = false; }
		
		/// <summary>
		/// Tag 19, fixed32 float, optional.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired=false, Name = "RE", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float RE
		{
			get { return this._RE == null ? default(float) : this._RE.Value; }
			set { this._RE = value; }
		}
		
		/// <summary>
		/// RE的get方法
		/// </summary>
		/// <value>The RE.</value>
		/// <returns>RE.</returns>
		public float getRE()
		{
			return this._RE == null ? default(float) : this._RE.Value;
		}
		
		/// <summary>
		/// RE的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setRE (float value) { 
			this._RE = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool RESpecified
		{
			get { return this._RE != null; }
			// Example: _RE = 2, RESpecified = false clears it; a merge from a source lacking RE
			// does not bring it back.
			set{ if (value == (this._RE == null))this._RE = value ? RE : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeRE
		/// </summary>
		/// <returns>The serialize RE.</returns>
		private bool ShouldSerializeRE(){ return this.RESpecified; }
		
		/// <summary>
		/// ResetRE
		/// </summary>
		private void ResetRE(){ this.RESpecified = false; }
		
		/// <summary>
		/// Tag 20; stored and read independently of SPcur at tag 27.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, IsRequired=false, Name = "SP", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float SP
		{
			get { return this._SP == null ? default(float) : this._SP.Value; }
			set { this._SP = value; }
		}
		
		/// <summary>
		/// SP的get方法
		/// </summary>
		/// <value>The SP.</value>
		/// <returns>SP.</returns>
		public float getSP()
		{
			return this._SP == null ? default(float) : this._SP.Value;
		}
		
		/// <summary>
		/// SP的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setSP (float value) { 
			this._SP = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool SPSpecified
		{
			get { return this._SP != null; }
			// Same toggle rule: state changes only when the requested state differs from whether
			// _SP is null.
			set{ if (value == (this._SP == null))this._SP = value ? SP : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeSP
		/// </summary>
		/// <returns>The serialize SP.</returns>
		private bool ShouldSerializeSP(){ return this.SPSpecified; }
		
		/// <summary>
		/// ResetSP
		/// </summary>
		private void ResetSP(){ this.SPSpecified = false; }
		
		/// <summary>
		/// Tag 21; absent reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(21, IsRequired=false, Name = "WS", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float WS
		{
			get { return this._WS == null ? default(float) : this._WS.Value; }
			set { this._WS = value; }
		}
		
		/// <summary>
		/// WS的get方法
		/// </summary>
		/// <value>The WS.</value>
		/// <returns>WS.</returns>
		public float getWS()
		{
			return this._WS == null ? default(float) : this._WS.Value;
		}
		
		/// <summary>
		/// WS的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setWS (float value) { 
			// Stores the value and marks it present, the same as assigning WS.
			this._WS = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool WSSpecified
		{
			get { return this._WS != null; }
			set{ if (value == (this._WS == null))this._WS = value ? WS : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeWS
		/// </summary>
		/// <returns>The serialize WS.</returns>
		private bool ShouldSerializeWS(){ return this.WSSpecified; }
		
		/// <summary>
		/// ResetWS
		/// </summary>
		private void ResetWS(){ this.WSSpecified = false; }
		
		/// <summary>
		/// Tag 22, fixed-size float.
		/// </summary>
		[global::ProtoBuf.ProtoMember(22, IsRequired=false, Name = "NS", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float NS
		{
			get { return this._NS == null ? default(float) : this._NS.Value; }
			set { this._NS = value; }
		}
		
		/// <summary>
		/// NS的get方法
		/// </summary>
		/// <value>The NS.</value>
		/// <returns>NS.</returns>
		public float getNS()
		{
			return this._NS == null ? default(float) : this._NS.Value;
		}
		
		/// <summary>
		/// NS的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setNS (float value) { 
			this._NS = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool NSSpecified
		{
			get { return this._NS != null; }
			// With _NS null, NSSpecified = false does nothing, because false == false is false.
			set{ if (value == (this._NS == null))this._NS = value ? NS : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeNS
		/// </summary>
		/// <returns>The serialize NS.</returns>
		private bool ShouldSerializeNS(){ return this.NSSpecified; }
		
		/// <summary>
		/// ResetNS
		/// </summary>
		private void ResetNS(){ this.NSSpecified = false; }
		
		/// <summary>
		/// Tag 23; the value is optional, and absent means a null field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(23, IsRequired=false, Name = "WM", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float WM
		{
			get { return this._WM == null ? default(float) : this._WM.Value; }
			set { this._WM = value; }
		}
		
		/// <summary>
		/// WM的get方法
		/// </summary>
		/// <value>The WM.</value>
		/// <returns>WM.</returns>
		public float getWM()
		{
			return this._WM == null ? default(float) : this._WM.Value;
		}
		
		/// <summary>
		/// WM的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setWM (float value) { 
			this._WM = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool WMSpecified
		{
			get { return this._WM != null; }
			// Turning WMSpecified on for an absent value makes it a present 0, which is then
			// serialized.
			set{ if (value == (this._WM == null))this._WM = value ? WM : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeWM
		/// </summary>
		/// <returns>The serialize WM.</returns>
		private bool ShouldSerializeWM(){ return this.WMSpecified; }
		
		/// <summary>
		/// ResetWM
		/// </summary>
		private void ResetWM(){ this.WMSpecified = false; }
		
		/// <summary>
		/// Tag 24; the last of the block before the three values at tags 25 to 27.
		/// </summary>
		[global::ProtoBuf.ProtoMember(24, IsRequired=false, Name = "NM", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float NM
		{
			get { return this._NM == null ? default(float) : this._NM.Value; }
			set { this._NM = value; }
		}
		
		/// <summary>
		/// NM的get方法
		/// </summary>
		/// <value>The NM.</value>
		/// <returns>NM.</returns>
		public float getNM()
		{
			return this._NM == null ? default(float) : this._NM.Value;
		}
		
		/// <summary>
		/// NM的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setNM (float value) { 
			this._NM = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool NMSpecified
		{
			get { return this._NM != null; }
			// Clearing here also makes ShouldSerializeNM return false.
			set{ if (value == (this._NM == null))this._NM = value ? NM : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeNM
		/// </summary>
		/// <returns>The serialize NM.</returns>
		private bool ShouldSerializeNM(){ return this.NMSpecified; }
		
		/// <summary>
		/// ResetNM
		/// </summary>
		private void ResetNM(){ this.NMSpecified = false; }
		
		/// <summary>
		/// Tag 25. Nothing in this class ties HPcur to HP or bounds one by the other; each is
		/// stored and merged on its own.
		/// </summary>
		[global::ProtoBuf.ProtoMember(25, IsRequired=false, Name = "HPcur", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float HPcur
		{
			// Example: HP = 100 with HPcur absent reads HPcur as 0, not 100.
			get { return this._HPcur == null ? default(float) : this._HPcur.Value; }
			set { this._HPcur = value; }
		}
		
		/// <summary>
		/// HPcur的get方法
		/// </summary>
		/// <value>The HPcur.</value>
		/// <returns>HPcur.</returns>
		public float getHPcur()
		{
			return this._HPcur == null ? default(float) : this._HPcur.Value;
		}
		
		/// <summary>
		/// HPcur的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setHPcur (float value) { 
			this._HPcur = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool HPcurSpecified
		{
			get { return this._HPcur != null; }
			// HPcurSpecified = false nulls the value, and a later merge only restores it if the
			// source has HPcur present.
			set{ if (value == (this._HPcur == null))this._HPcur = value ? HPcur : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeHPcur
		/// </summary>
		/// <returns>The serialize HPcur.</returns>
		private bool ShouldSerializeHPcur(){ return this.HPcurSpecified; }
		
		/// <summary>
		/// ResetHPcur
		/// </summary>
		private void ResetHPcur(){ this.HPcurSpecified = false; }
		
		/// <summary>
		/// Tag 26; stored independently of MP at tag 7.
		/// </summary>
		[global::ProtoBuf.ProtoMember(26, IsRequired=false, Name = "MPcur", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float MPcur
		{
			get { return this._MPcur == null ? default(float) : this._MPcur.Value; }
			set { this._MPcur = value; }
		}
		
		/// <summary>
		/// MPcur的get方法
		/// </summary>
		/// <value>The MPcur.</value>
		/// <returns>MPcur.</returns>
		public float getMPcur()
		{
			return this._MPcur == null ? default(float) : this._MPcur.Value;
		}
		
		/// <summary>
		/// MPcur的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setMPcur (float value) { 
			this._MPcur = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool MPcurSpecified
		{
			get { return this._MPcur != null; }
			// Same toggle rule as HPcurSpecified.
			set{ if (value == (this._MPcur == null))this._MPcur = value ? MPcur : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeMPcur
		/// </summary>
		/// <returns>The serialize MPcur.</returns>
		private bool ShouldSerializeMPcur(){ return this.MPcurSpecified; }
		
		/// <summary>
		/// ResetMPcur
		/// </summary>
		private void ResetMPcur(){ this.MPcurSpecified = false; }
		
		/// <summary>
		/// Tag 27; absent reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(27, IsRequired=false, Name = "SPcur", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float SPcur
		{
			get { return this._SPcur == null ? default(float) : this._SPcur.Value; }
			set { this._SPcur = value; }
		}
		
		/// <summary>
		/// SPcur的get方法
		/// </summary>
		/// <value>The SPcur.</value>
		/// <returns>SPcur.</returns>
		public float getSPcur()
		{
			return this._SPcur == null ? default(float) : this._SPcur.Value;
		}
		
		/// <summary>
		/// SPcur的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setSPcur (float value) { 
			this._SPcur = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool SPcurSpecified
		{
			get { return this._SPcur != null; }
			// Example: _SPcur = 7, SPcurSpecified = false gives null; setting the flag true
			// afterwards yields 0.
			set{ if (value == (this._SPcur == null))this._SPcur = value ? SPcur : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeSPcur
		/// </summary>
		/// <returns>The serialize SPcur.</returns>
		private bool ShouldSerializeSPcur(){ return this.SPcurSpecified; }
		
		/// <summary>
		/// ResetSPcur
		/// </summary>
		private void ResetSPcur(){ this.SPcurSpecified = false; }
		
		/// <summary>
		/// Tag 28. The method pair is named getAtkAp/setAtkAp with a capital A, while the property
		/// and the flag keep the lowercase atkAp.
		/// </summary>
		[global::ProtoBuf.ProtoMember(28, IsRequired=false, Name = "atkAp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float atkAp
		{
			get { return this._atkAp == null ? default(float) : this._atkAp.Value; }
			set { this._atkAp = value; }
		}
		
		/// <summary>
		/// atkAp的get方法
		/// </summary>
		/// <value>The atkAp.</value>
		/// <returns>atkAp.</returns>
		public float getAtkAp()
		{
			return this._atkAp == null ? default(float) : this._atkAp.Value;
		}
		
		/// <summary>
		/// atkAp的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setAtkAp (float value) { 
			this._atkAp = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool atkApSpecified
		{
			get { return this._atkAp != null; }
			// Same state toggle as the other flags, keyed on whether _atkAp is null.
			set{ if (value == (this._atkAp == null))this._atkAp = value ? atkAp : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeatkAp
		/// </summary>
		/// <returns>The serialize atkAp.</returns>
		private bool ShouldSerializeatkAp(){ return this.atkApSpecified; }
		
		/// <summary>
		/// ResetatkAp
		/// </summary>
		private void ResetatkAp(){ this.atkApSpecified = false; }
		
		/// <summary>
		/// Tag 29; getDefAp/setDefAp use the capitalized spelling.
		/// </summary>
		[global::ProtoBuf.ProtoMember(29, IsRequired=false, Name = "defAp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float defAp
		{
			get { return this._defAp == null ? default(float) : this._defAp.Value; }
			set { this._defAp = value; }
		}
		
		/// <summary>
		/// defAp的get方法
		/// </summary>
		/// <value>The defAp.</value>
		/// <returns>defAp.</returns>
		public float getDefAp()
		{
			return this._defAp == null ? default(float) : this._defAp.Value;
		}
		
		/// <summary>
		/// defAp的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setDefAp (float value) { 
			this._defAp = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool defApSpecified
		{
			get { return this._defAp != null; }
			// With _defAp = 1, defApSpecified = true keeps 1; false clears it.
			set{ if (value == (this._defAp == null))this._defAp = value ? defAp : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializedefAp
		/// </summary>
		/// <returns>The serialize defAp.</returns>
		private bool ShouldSerializedefAp(){ return this.defApSpecified; }
		
		/// <summary>
		/// ResetdefAp
		/// </summary>
		private void ResetdefAp(){ this.defApSpecified = false; }
		
		/// <summary>
		/// Tag 30, fixed32 float, optional.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, IsRequired=false, Name = "vitAp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float vitAp
		{
			get { return this._vitAp == null ? default(float) : this._vitAp.Value; }
			set { this._vitAp = value; }
		}
		
		/// <summary>
		/// vitAp的get方法
		/// </summary>
		/// <value>The vitAp.</value>
		/// <returns>vitAp.</returns>
		public float getVitAp()
		{
			return this._vitAp == null ? default(float) : this._vitAp.Value;
		}
		
		/// <summary>
		/// vitAp的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setVitAp (float value) { 
			this._vitAp = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool vitApSpecified
		{
			get { return this._vitAp != null; }
			// ShouldSerializevitAp and ResetvitAp depend on this flag, so clearing it drops tag 30
			// from output.
			set{ if (value == (this._vitAp == null))this._vitAp = value ? vitAp : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializevitAp
		/// </summary>
		/// <returns>The serialize vitAp.</returns>
		private bool ShouldSerializevitAp(){ return this.vitApSpecified; }
		
		/// <summary>
		/// ResetvitAp
		/// </summary>
		private void ResetvitAp(){ this.vitApSpecified = false; }
		
		/// <summary>
		/// Tag 31; getIntAp returns 0 when absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(31, IsRequired=false, Name = "intAp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float intAp
		{
			get { return this._intAp == null ? default(float) : this._intAp.Value; }
			set { this._intAp = value; }
		}
		
		/// <summary>
		/// intAp的get方法
		/// </summary>
		/// <value>The intAp.</value>
		/// <returns>intAp.</returns>
		public float getIntAp()
		{
			return this._intAp == null ? default(float) : this._intAp.Value;
		}
		
		/// <summary>
		/// intAp的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setIntAp (float value) { 
			this._intAp = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool intApSpecified
		{
			get { return this._intAp != null; }
			// Switching on an absent intAp stores 0 and marks it present.
			set{ if (value == (this._intAp == null))this._intAp = value ? intAp : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializeintAp
		/// </summary>
		/// <returns>The serialize intAp.</returns>
		private bool ShouldSerializeintAp(){ return this.intApSpecified; }
		
		/// <summary>
		/// ResetintAp
		/// </summary>
		private void ResetintAp(){ this.intApSpecified = false; }
		
		/// <summary>
		/// Tag 32, the highest tag here. UpdateDUnitProp copies only the values it has a check for,
		/// so any value without such a check would never merge.
		/// </summary>
		[global::ProtoBuf.ProtoMember(32, IsRequired=false, Name = "speAp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float speAp
		{
			// Same 0 fallback for an absent value as every other getter in the class.
			get { return this._speAp == null ? default(float) : this._speAp.Value; }
			set { this._speAp = value; }
		}
		
		/// <summary>
		/// speAp的get方法
		/// </summary>
		/// <value>The speAp.</value>
		/// <returns>speAp.</returns>
		public float getSpeAp()
		{
			return this._speAp == null ? default(float) : this._speAp.Value;
		}
		
		/// <summary>
		/// speAp的set方法
		/// </summary>
		/// <param name="value">Value.</param>
		public void setSpeAp (float value) { 
			this._speAp = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool speApSpecified
		{
			get { return this._speAp != null; }
			// Same toggle rule as the other 31 flags: no-op unless the requested state differs
			// from whether _speAp is null.
			set{ if (value == (this._speAp == null))this._speAp = value ? speAp : (float?)null; }
		}
		
		/// <summary>
		/// ShouldSerializespeAp
		/// </summary>
		/// <returns>The serialize speAp.</returns>
		private bool ShouldSerializespeAp(){ return this.speApSpecified; }
		
		/// <summary>
		/// ResetspeAp
		/// </summary>
		private void ResetspeAp(){ this.speApSpecified = false; }
		
	}

}
