/*
 * Carries four optional integer fields as a protobuf-net contract. Each field is kept in a
 * nullable backing field, so a field that was never set can be told apart from one set to zero.
 * The plain property and the get/set pair read that same field and return 0 when it is absent,
 * while the matching Specified property reports and toggles presence. UpdateDFashionWatched merges
 * another instance into this one, copying only the fields present in the argument and leaving the
 * rest as they are.
 */
using System;
using System.Xml.Serialization;

namespace msg{
/// <summary>
///  衣橱查看信息
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"DFashionWatched")]
[Serializable]
public class DFashionWatched : global::Utils.msg_base
{
	
	public DFashionWatched() {}
	
	/// <summary>
	/// Copies each field only when target has it present, so merging a message that carries just
	/// type leaves sn and both colours untouched. A null target throws NullReferenceException at
	/// the first check.
	/// </summary>
	public void UpdateDFashionWatched(DFashionWatched target) {
		if(target.snSpecified)
		{
			_sn = target.sn;
		}
		if(target.typeSpecified)
		{
			_type = target.type;
		}
		if(target.outsideColourSpecified)
		{
			_outsideColour = target.outsideColour;
		}
		if(target.insideColourSpecified)
		{
			_insideColour = target.insideColour;
		}
	}
	
	/// <summary>
	/// Null means absent; a stored 0 still counts as present and is written out.
	/// </summary>
	private int? _sn;
	/// <summary>
	/// Field number 1, not the name, identifies sn on the wire. TwosComplement writes a plain
	/// varint, so a negative value takes ten bytes.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int sn
	{
		get { return _sn ?? default(int); }
		set { _sn = value; }
	}
	public int getSn() {
		return _sn ?? default(int);
	}
	public void setSn(int value) {
		_sn = value;
	}
	/// <summary>
	///  Gets or sets whether the "sn" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool snSpecified
	{
		get { return _sn != null; }
		// Acts only when the request differs from the current state. Setting true on an absent
		// field stores this.sn, which is 0; setting false on a present value such as 7 clears it
		// to null; setting true on 7 changes nothing.
		set { if (value == (_sn == null)) _sn = value ? this.sn : (int?)null; }
	}
	/// <summary>
	/// protobuf-net looks up this ShouldSerialize naming pattern, so an absent sn is left out of
	/// the output. The Reset method follows the same convention and clears presence.
	/// </summary>
	private bool ShouldSerializesn() { return snSpecified; }
	private void Resetsn() { snSpecified = false; }
	
	private int? _type;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int type
	{
		get { return _type ?? default(int); }
		set { _type = value; }
	}
	public int getType() {
		return _type ?? default(int);
	}
	public void setType(int value) {
		_type = value;
	}
	/// <summary>
	///  Gets or sets whether the "type" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool typeSpecified
	{
		get { return _type != null; }
		set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
	}
	private bool ShouldSerializetype() { return typeSpecified; }
	private void Resettype() { typeSpecified = false; }
	
	private int? _outsideColour;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"outsideColour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int outsideColour
	{
		get { return _outsideColour ?? default(int); }
		set { _outsideColour = value; }
	}
	public int getOutsideColour() {
		return _outsideColour ?? default(int);
	}
	public void setOutsideColour(int value) {
		_outsideColour = value;
	}
	/// <summary>
	///  Gets or sets whether the "outsideColour" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool outsideColourSpecified
	{
		get { return _outsideColour != null; }
		set { if (value == (_outsideColour == null)) _outsideColour = value ? this.outsideColour : (int?)null; }
	}
	private bool ShouldSerializeoutsideColour() { return outsideColourSpecified; }
	private void ResetoutsideColour() { outsideColourSpecified = false; }
	
	private int? _insideColour;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"insideColour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int insideColour
	{
		get { return _insideColour ?? default(int); }
		set { _insideColour = value; }
	}
	public int getInsideColour() {
		return _insideColour ?? default(int);
	}
	public void setInsideColour(int value) {
		_insideColour = value;
	}
	/// <summary>
	///  Gets or sets whether the "insideColour" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool insideColourSpecified
	{
		get { return _insideColour != null; }
		set { if (value == (_insideColour == null)) _insideColour = value ? this.insideColour : (int?)null; }
	}
	private bool ShouldSerializeinsideColour() { return insideColourSpecified; }
	private void ResetinsideColour() { insideColourSpecified = false; }
	
}
}
