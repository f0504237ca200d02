/*
 * Title query reply: the optional current title number, the list of owned titles as DTitle
 * entries, a list of DItemProp entries and an optional combat value. Optional ints use a nullable
 * field with a Specified flag and a ShouldSerialize method, so they are written only when set. The
 * two lists are readonly and exposed without setters, so protobuf-net and Update both fill the
 * existing instances. Update merges: it changes a part only when target actually carries data for
 * it.
 */
namespace msg{
	using System.Collections.Generic;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTitleQuery")]
	public class SCTitleQuery : Utils.msg_base {

		public void UpdateSCTitleQuery(SCTitleQuery target){
			// An absent curTitleSn in target leaves the current one in place instead of resetting
			// it to 0.
			if (target.curTitleSnSpecified) {
				_curTitleSn = target.curTitleSn;
			}
			// A list is replaced only when target's list is non-empty, so an empty list in target
			// never clears the entries already held; a null target throws here or above.
			if (target.titles.Count > 0) {
				_titles.Clear();
				for (int i = 0; i < target.titles.Count; i++) {
					// Adds the same DTitle objects held by target, so both messages share them
					// afterward.
					_titles.Add(target.titles[i]);
				}
			}
			if (target.prop.Count > 0) {
				_prop.Clear();
				for (int i = 0; i < target.prop.Count; i++) {
					_prop.Add(target.prop[i]);
				}
			}
			if (target.combatSpecified) {
				_combat = target.combat;
			}
		}
		
		private int? _curTitleSn;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curTitleSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curTitleSn
		{
			get { return _curTitleSn ?? default(int); }
			set { _curTitleSn = value; }
		}
		public int getCurTitleSn(){
			return _curTitleSn ?? default(int);
		}
		public void setCurTitleSn(int value){
			_curTitleSn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool curTitleSnSpecified
		{
			get { return this._curTitleSn != null; }
			set {
				if (value == (this._curTitleSn == null))
				{
					this._curTitleSn = value ? curTitleSn : (int?)null;
				}
			}
		}
		private bool ShouldSerializecurTitleSn() { return curTitleSnSpecified; }
		private void ResetcurTitleSn() { curTitleSnSpecified = false; }
		/// <summary>
		/// Readonly and created eagerly, so titles is never null and starts empty.
		/// </summary>
		private readonly List<DTitle> _titles = new List<DTitle>();
		/// <summary>
		/// Repeated field tag 2; with no setter, deserialization appends to this list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"titles", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DTitle> titles
		{
			get { return _titles; }
		}
		private readonly List<DItemProp> _prop = new List<DItemProp>();
		[global::ProtoBuf.ProtoMember(3, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DItemProp> prop
		{
			get { return _prop; }
		}
		/// <summary>
		/// Optional; combat reads 0 when unset, and combatSpecified tells whether it was sent.
		/// </summary>
		private int? _combat;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int combat
		{
			get { return _combat ?? default(int); }
			set { _combat = value; }
		}
		public int getCombat(){
			return _combat ?? default(int);
		}
		public void setCombat(int value){
			_combat = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool combatSpecified
		{
			get { return this._combat != null; }
			set {
				if (value == (this._combat == null))
				{
					this._combat = value ? combat : (int?)null;
				}
			}
		}
		private bool ShouldSerializecombat() { return combatSpecified; }
		private void Resetcombat() { combatSpecified = false; }
		public override int _msgid(){
			return MsgDef.SCTitleQuery;
		}
    }
}
