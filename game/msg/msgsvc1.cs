/*
 * Declares protobuf-net message contracts, each deriving from Utils.msg_base and returning its
 * type id from MsgDef through _msgid. Optional scalars sit in nullable backing fields so that
 * "unset" can be told apart from zero or false: the property reads the type default when unset,
 * the matching Specified flag reports presence, and ShouldSerialize lets the serializer omit
 * absent fields. Required fields use plain backing fields. Repeated fields are get-only lists.
 * Each Update method merges another instance into this one, so a partial message overwrites only
 * the fields it carries.
 */
namespace msg
{
	/// <summary>
	/// Carries an optional redPoint flag (tag 1) and a repeated DFashion list (tag 2).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCFashionList")]
	public class SCFashionList : global::Utils.msg_base
	{
		/// <summary>
		/// Null means the field was never set or received. Any assignment through redPoint or
		/// setRedPoint makes it present, even when the value assigned is false.
		/// </summary>
		private bool? _redPoint;
		private readonly global::System.Collections.Generic.List<DFashion> _list = new global::System.Collections.Generic.List<DFashion>();
		public SCFashionList() {}
		/// <summary>
		/// Merges target into this instance. redPoint is copied only when target has it. The list
		/// is replaced only when target's list is non-empty. For example, if this holds 3 entries
		/// and target holds 0, the 3 stay, so this method cannot empty the list.
		/// </summary>
		public void UpdateSCFashionList(SCFashionList target)
		{
			if (target.redPointSpecified) redPoint = target.redPoint;
			if (target.list.Count > 0)
			{
				// Clearing first makes the target's entries replace the current ones rather than
				// pile onto them. With 3 held and 2 incoming, the result is 2 entries, not 5.
				_list.Clear();
				for (var i = 0; i < target.list.Count; i++)
					_list.Add(target.list[i]);
			}
		}
		/// <summary>
		/// Reads false when unset, so a caller that needs to tell "absent" from "false" must check
		/// redPointSpecified.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="redPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool redPoint
		{
			get { return _redPoint ?? default(bool); }
			set { _redPoint = value; }
		}
		/// <summary>
		/// Same result as the redPoint getter, offered as a method. setRedPoint below likewise
		/// marks the field present.
		/// </summary>
		public bool getRedPoint()
		{
			return _redPoint ?? default(bool);
		}
		public void setRedPoint(bool value)
		{
			_redPoint = value;
		}
		/// <summary>
		/// Hidden from XmlSerializer and from property grids so that only the real value shows
		/// there.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool redPointSpecified
		{
			get { return _redPoint != null; }
			// Changes state only when the request differs from the current presence. Setting true
			// while null stores this.redPoint, which is false at that point, so the field becomes
			// present with false. Setting false while present clears it to null. Setting true
			// while already present does nothing, so the existing value is kept.
			set { if (value == (_redPoint == null)) _redPoint = value ? this.redPoint : (bool?)null; }
		}
		/// <summary>
		/// Follows the ShouldSerialize naming pattern, so an unset field is left out of the output
		/// instead of being written as false.
		/// </summary>
		private bool ShouldSerializeredPoint() { return redPointSpecified; }
		/// <summary>
		/// Returns the field to the unset state by clearing its presence.
		/// </summary>
		private void ResetredPoint() { redPointSpecified = false; }
		/// <summary>
		/// Get-only and readonly, so the list instance never changes. Deserialization and Update
		/// fill it in place, and callers that hold a reference keep seeing the current contents.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DFashion> list
		{
			get { return _list; }
		}
		/// <summary>
		/// The id comes from MsgDef and ties this class to its message type.
		/// </summary>
		public override int _msgid()
		{
			return MsgDef.SCFashionList;
		}
	}

	/// <summary>
	/// Carries two DFashion lists, add (tag 1) and mod (tag 2), with no scalar fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCFashionChange")]
	public class SCFashionChange : global::Utils.msg_base
	{
		private readonly global::System.Collections.Generic.List<DFashion> _add = new global::System.Collections.Generic.List<DFashion>();
		private readonly global::System.Collections.Generic.List<DFashion> _mod = new global::System.Collections.Generic.List<DFashion>();
		public SCFashionChange() {}
		/// <summary>
		/// Each list is merged on its own. A non-empty incoming list replaces the held one, and an
		/// empty incoming list leaves the held one untouched.
		/// </summary>
		public void UpdateSCFashionChange(SCFashionChange target)
		{
			if (target.add.Count > 0)
			{
				_add.Clear();
				for (var i = 0; i < target.add.Count; i++)
					_add.Add(target.add[i]);
			}
			// Runs whether or not add was replaced, so a target that has only mod entries keeps
			// this instance's add list.
			if (target.mod.Count > 0)
			{
				_mod.Clear();
				for (var i = 0; i < target.mod.Count; i++)
					_mod.Add(target.mod[i]);
			}
		}
		/// <summary>
		/// Get-only for the same reason as SCFashionList.list: contents change in place and the
		/// list reference stays fixed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="add", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DFashion> add
		{
			get { return _add; }
		}

		[global::ProtoBuf.ProtoMember(2, Name="mod", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DFashion> mod
		{
			get { return _mod; }
		}
		public override int _msgid()
		{
			return MsgDef.SCFashionChange;
		}
	}

	/// <summary>
	/// Carries a single optional int sn (tag 1).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSFashionPutOn")]
	public class CSFashionPutOn : global::Utils.msg_base
	{
		private int? _sn;
		public CSFashionPutOn() {}
		/// <summary>
		/// Copies sn only when target has it, so merging an empty target leaves this sn unchanged.
		/// </summary>
		public void UpdateCSFashionPutOn(CSFashionPutOn target)
		{
			if (target.snSpecified) sn = target.sn;
		}
		/// <summary>
		/// TwosComplement writes the int as a plain varint. Small non-negative values take few
		/// bytes, while a negative value takes the full ten-byte width.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		public int getSn()
		{
			return _sn ?? default(int);
		}
		public void setSn(int value)
		{
			_sn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
			get { return _sn != null; }
			set { if (value == (_sn == null)) _sn = value ? this.sn : (int?)null; }
		}
		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }
		public override int _msgid()
		{
			return MsgDef.CSFashionPutOn;
		}
	}

	/// <summary>
	/// Carries three optional ints: sn (tag 1), outsideColour (tag 2) and insideColour (tag 3).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSDye")]
	public class CSDye : global::Utils.msg_base
	{
		private int? _sn;
		private int? _outsideColour;
		private int? _insideColour;
		public CSDye() {}
		/// <summary>
		/// Each field is checked independently. A target with only insideColour set changes only
		/// insideColour here.
		/// </summary>
		public void UpdateCSDye(CSDye target)
		{
			if (target.snSpecified) sn = target.sn;
			if (target.outsideColourSpecified) outsideColour = target.outsideColour;
			if (target.insideColourSpecified) insideColour = target.insideColour;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		public int getSn()
		{
			return _sn ?? default(int);
		}
		public void setSn(int value)
		{
			_sn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
			get { return _sn != null; }
			set { if (value == (_sn == null)) _sn = value ? this.sn : (int?)null; }
		}
		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }

		/// <summary>
		/// Presence is tracked the same way as sn: a colour of 0 that was assigned is still
		/// written, and one never assigned is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="outsideColour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int outsideColour
		{
			get { return _outsideColour ?? default(int); }
			set { _outsideColour = value; }
		}
		public int getOutsideColour()
		{
			return _outsideColour ?? default(int);
		}
		public void setOutsideColour(int value)
		{
			_outsideColour = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool outsideColourSpecified
		{
			get { return _outsideColour != null; }
			set { if (value == (_outsideColour == null)) _outsideColour = value ? this.outsideColour : (int?)null; }
		}
		private bool ShouldSerializeoutsideColour() { return outsideColourSpecified; }
		private void ResetoutsideColour() { outsideColourSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="insideColour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int insideColour
		{
			get { return _insideColour ?? default(int); }
			set { _insideColour = value; }
		}
		public int getInsideColour()
		{
			return _insideColour ?? default(int);
		}
		public void setInsideColour(int value)
		{
			_insideColour = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool insideColourSpecified
		{
			get { return _insideColour != null; }
			set { if (value == (_insideColour == null)) _insideColour = value ? this.insideColour : (int?)null; }
		}
		private bool ShouldSerializeinsideColour() { return insideColourSpecified; }
		private void ResetinsideColour() { insideColourSpecified = false; }
		public override int _msgid()
		{
			return MsgDef.CSDye;
		}
	}

	/// <summary>
	/// Carries a required result (tag 1) followed by the same three optional ints as CSDye, moved
	/// to tags 2 to 4.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCDye")]
	public class SCDye : global::Utils.msg_base
	{
		/// <summary>
		/// Not nullable because the field is marked required, so it has no unset state and no
		/// Specified flag.
		/// </summary>
		private int _result;
		private int? _sn;
		private int? _outsideColour;
		private int? _insideColour;
		public SCDye() {}
		/// <summary>
		/// result is copied unconditionally, so merging a default-constructed target resets result
		/// to 0. The optional fields follow the copy-if-present rule.
		/// </summary>
		public void UpdateSCDye(SCDye target)
		{
			_result = target.result;
			if (target.snSpecified) sn = target.sn;
			if (target.outsideColourSpecified) outsideColour = target.outsideColour;
			if (target.insideColourSpecified) insideColour = target.insideColour;
		}
		/// <summary>
		/// IsRequired makes the serializer write result even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		public int getResult()
		{
			return _result;
		}
		public void setResult(int value)
		{
			_result = value;
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		public int getSn()
		{
			return _sn ?? default(int);
		}
		public void setSn(int value)
		{
			_sn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
			get { return _sn != null; }
			set { if (value == (_sn == null)) _sn = value ? this.sn : (int?)null; }
		}
		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="outsideColour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int outsideColour
		{
			get { return _outsideColour ?? default(int); }
			set { _outsideColour = value; }
		}
		public int getOutsideColour()
		{
			return _outsideColour ?? default(int);
		}
		public void setOutsideColour(int value)
		{
			_outsideColour = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool outsideColourSpecified
		{
			get { return _outsideColour != null; }
			set { if (value == (_outsideColour == null)) _outsideColour = value ? this.outsideColour : (int?)null; }
		}
		private bool ShouldSerializeoutsideColour() { return outsideColourSpecified; }
		private void ResetoutsideColour() { outsideColourSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="insideColour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int insideColour
		{
			get { return _insideColour ?? default(int); }
			set { _insideColour = value; }
		}
		public int getInsideColour()
		{
			return _insideColour ?? default(int);
		}
		public void setInsideColour(int value)
		{
			_insideColour = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool insideColourSpecified
		{
			get { return _insideColour != null; }
			set { if (value == (_insideColour == null)) _insideColour = value ? this.insideColour : (int?)null; }
		}
		private bool ShouldSerializeinsideColour() { return insideColourSpecified; }
		private void ResetinsideColour() { insideColourSpecified = false; }
		public override int _msgid()
		{
			return MsgDef.SCDye;
		}
	}

	/// <summary>
	/// Carries a single optional bool useGold (tag 1).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSOpenColour")]
	public class CSOpenColour : global::Utils.msg_base
	{
		private bool? _useGold;
		public CSOpenColour() {}
		public void UpdateCSOpenColour(CSOpenColour target)
		{
			if (target.useGoldSpecified) useGold = target.useGold;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="useGold", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool useGold
		{
			get { return _useGold ?? default(bool); }
			set { _useGold = value; }
		}
		public bool getUseGold()
		{
			return _useGold ?? default(bool);
		}
		public void setUseGold(bool value)
		{
			_useGold = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool useGoldSpecified
		{
			get { return _useGold != null; }
			// Setting useGoldSpecified to true on a fresh instance makes useGold present with the
			// value false, which is then serialized.
			set { if (value == (_useGold == null)) _useGold = value ? this.useGold : (bool?)null; }
		}
		private bool ShouldSerializeuseGold() { return useGoldSpecified; }
		private void ResetuseGold() { useGoldSpecified = false; }
		public override int _msgid()
		{
			return MsgDef.CSOpenColour;
		}
	}

	/// <summary>
	/// Carries a required result (tag 1), an optional sn (tag 2) and an optional colour (tag 3).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCOpenColour")]
	public class SCOpenColour : global::Utils.msg_base
	{
		private int _result;
		private int? _sn;
		private int? _colour;
		public SCOpenColour() {}
		/// <summary>
		/// result is overwritten every time. sn and colour change only when target carries them.
		/// </summary>
		public void UpdateSCOpenColour(SCOpenColour target)
		{
			_result = target.result;
			if (target.snSpecified) sn = target.sn;
			if (target.colourSpecified) colour = target.colour;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		public int getResult()
		{
			return _result;
		}
		public void setResult(int value)
		{
			_result = value;
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		public int getSn()
		{
			return _sn ?? default(int);
		}
		public void setSn(int value)
		{
			_sn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
			get { return _sn != null; }
			set { if (value == (_sn == null)) _sn = value ? this.sn : (int?)null; }
		}
		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="colour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int colour
		{
			get { return _colour ?? default(int); }
			set { _colour = value; }
		}
		public int getColour()
		{
			return _colour ?? default(int);
		}
		public void setColour(int value)
		{
			_colour = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool colourSpecified
		{
			get { return _colour != null; }
			set { if (value == (_colour == null)) _colour = value ? this.colour : (int?)null; }
		}
		private bool ShouldSerializecolour() { return colourSpecified; }
		private void Resetcolour() { colourSpecified = false; }
		public override int _msgid()
		{
			return MsgDef.SCOpenColour;
		}
	}

	/// <summary>
	/// Has no fields. Its id alone is the whole content.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSExtend")]
	public class CSExtend : global::Utils.msg_base
	{
		public CSExtend() {}
		/// <summary>
		/// Nothing to merge because the class has no state.
		/// </summary>
		public void UpdateCSExtend(CSExtend target)
		{
		}
		public override int _msgid()
		{
			return MsgDef.CSExtend;
		}
	}

	/// <summary>
	/// Carries a required result (tag 1), an optional sn (tag 2) and a repeated int colourList (tag
	/// 3).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCExtend")]
	public class SCExtend : global::Utils.msg_base
	{
		private int _result;
		private int? _sn;
		private readonly global::System.Collections.Generic.List<int> _colourList = new global::System.Collections.Generic.List<int>();
		public SCExtend() {}
		/// <summary>
		/// result is taken unconditionally, sn only when present, and colourList only when
		/// non-empty.
		/// </summary>
		public void UpdateSCExtend(SCExtend target)
		{
			_result = target.result;
			if (target.snSpecified) sn = target.sn;
			// An empty incoming colourList keeps the held entries. For example, holding [4, 7] and
			// merging [] still leaves [4, 7].
			if (target.colourList.Count > 0)
			{
				_colourList.Clear();
				for (var i = 0; i < target.colourList.Count; i++)
					_colourList.Add(target.colourList[i]);
			}
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		public int getResult()
		{
			return _result;
		}
		public void setResult(int value)
		{
			_result = value;
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		public int getSn()
		{
			return _sn ?? default(int);
		}
		public void setSn(int value)
		{
			_sn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
			get { return _sn != null; }
			set { if (value == (_sn == null)) _sn = value ? this.sn : (int?)null; }
		}
		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }
		/// <summary>
		/// Each int element uses the same varint encoding as the scalar int fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name="colourList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> colourList
		{
			get { return _colourList; }
		}
		public override int _msgid()
		{
			return MsgDef.SCExtend;
		}
	}

	/// <summary>
	/// Carries two optional ints, sn (tag 1) and time (tag 2).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSBuyFashion")]
	public class CSBuyFashion : global::Utils.msg_base
	{
		private int? _sn;
		private int? _time;
		public CSBuyFashion() {}
		/// <summary>
		/// The two fields are merged independently, each only when target has it.
		/// </summary>
		public void UpdateCSBuyFashion(CSBuyFashion target)
		{
			if (target.snSpecified) sn = target.sn;
			if (target.timeSpecified) time = target.time;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		public int getSn()
		{
			return _sn ?? default(int);
		}
		public void setSn(int value)
		{
			_sn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
			get { return _sn != null; }
			set { if (value == (_sn == null)) _sn = value ? this.sn : (int?)null; }
		}
		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int time
		{
			get { return _time ?? default(int); }
			set { _time = value; }
		}
		public int getTime()
		{
			return _time ?? default(int);
		}
		public void setTime(int value)
		{
			_time = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool timeSpecified
		{
			get { return _time != null; }
			set { if (value == (_time == null)) _time = value ? this.time : (int?)null; }
		}
		private bool ShouldSerializetime() { return timeSpecified; }
		private void Resettime() { timeSpecified = false; }
		public override int _msgid()
		{
			return MsgDef.CSBuyFashion;
		}
	}

	/// <summary>
	/// Holds only the required result (tag 1).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCBuyFashion")]
	public class SCBuyFashion : global::Utils.msg_base
	{
		private int _result;
		public SCBuyFashion() {}
		/// <summary>
		/// Copies result unconditionally, as it has no unset state.
		/// </summary>
		public void UpdateSCBuyFashion(SCBuyFashion target)
		{
			_result = target.result;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		public int getResult()
		{
			return _result;
		}
		public void setResult(int value)
		{
			_result = value;
		}
		public override int _msgid()
		{
			return MsgDef.SCBuyFashion;
		}
	}
	/// <summary>
	/// Carries a single optional bool light (tag 1), which reads false when unset.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCFashionRed")]
	public class SCFashionRed : global::Utils.msg_base
	{
		private bool? _light;
		public SCFashionRed() {}
		public void UpdateSCFashionRed(SCFashionRed target)
		{
			if (target.lightSpecified) light = target.light;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="light", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool light
		{
			get { return _light ?? default(bool); }
			set { _light = value; }
		}
		public bool getLight()
		{
			return _light ?? default(bool);
		}
		public void setLight(bool value)
		{
			_light = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool lightSpecified
		{
			get { return _light != null; }
			set { if (value == (_light == null)) _light = value ? this.light : (bool?)null; }
		}
		private bool ShouldSerializelight() { return lightSpecified; }
		private void Resetlight() { lightSpecified = false; }
		public override int _msgid()
		{
			return MsgDef.SCFashionRed;
		}
	}

	/// <summary>
	/// Carries a single optional int sn (tag 1), tracked for presence like the other optional ints.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSRedPoint")]
	public class CSRedPoint : global::Utils.msg_base
	{
		private int? _sn;
		public CSRedPoint() {}
		public void UpdateCSRedPoint(CSRedPoint target)
		{
			if (target.snSpecified) sn = target.sn;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		public int getSn()
		{
			return _sn ?? default(int);
		}
		public void setSn(int value)
		{
			_sn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
			get { return _sn != null; }
			set { if (value == (_sn == null)) _sn = value ? this.sn : (int?)null; }
		}
		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }
		public override int _msgid()
		{
			return MsgDef.CSRedPoint;
		}
	}
}
