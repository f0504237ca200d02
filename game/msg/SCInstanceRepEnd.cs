/*
 * Holds the dungeon end result: the optional scalars curExp, spendTime, maxHurt, levelBefore,
 * levelAfter and expBefore, plus the repeated produces list. Each scalar sits in a nullable field.
 * Its property reads null as 0, its Specified flag reports presence, and protobuf-net calls the
 * ShouldSerializeX methods so only present scalars are written, while ResetX clears presence.
 * UpdateSCInstanceRepEnd copies only present scalars and a non-empty list from another instance,
 * so several updates can build one result piece by piece. The get/set methods do the same as the
 * properties.
 */
using System.Collections.Generic;
using connectio;
using ProtoBuf;

namespace msg
{
	/// <summary>
	/// Dungeon end result. Every scalar field is optional, and produces is repeated.
	/// </summary>
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"SCInstanceRepEnd")]
	public class SCInstanceRepEnd : Utils.msg_base
	{
		
		/// <summary>
		/// Long fields use TwosComplement, a plain varint. Small non-negative values stay short
		/// (300 takes 2 bytes), while any negative value takes 10.
		/// </summary>
		private long? _curExp;
		/// <summary>
		/// Null in any of these nullable fields means absent, either never received or cleared, and
		/// that is all the Specified properties test.
		/// </summary>
		private long? _spendTime;
		private int? _maxHurt;
		private int? _levelBefore;
		private int? _levelAfter;
		private long? _expBefore;
		/// <summary>
		/// Never null. protobuf-net adds decoded items into this same instance, so decoding twice
		/// into one object appends the second batch to the first.
		/// </summary>
		private readonly List<DProduce> _produces = new List<DProduce>();
		public SCInstanceRepEnd()
		{
		}
		
		/// <summary>
		/// Each field is merged on its own. An absent field keeps its old value, so levelBefore and
		/// levelAfter may come from different updates.
		/// </summary>
		public void UpdateSCInstanceRepEnd( SCInstanceRepEnd target )
		{
			// target must not be null. Presence, not value, decides each copy: if target marks
			// curExp present with 0, an existing 500 here becomes 0.
			if(target.curExpSpecified)
			{
				_curExp = target.curExp;
			}
			if(target.spendTimeSpecified)
			{
				_spendTime = target.spendTime;
			}
			// An empty target list leaves produces unchanged; a non-empty one replaces it whole.
			if(target.produces.Count > 0)
			{
				// Clearing first makes the result match target exactly, so 4 old items and 1 new
				// leave 1.
				_produces.Clear();
				for(int i = 0; i < target.produces.Count; i++)
				{
					_produces.Add(target.produces[i]);
				}
			}
			// Each block below writes only its own field, so their order has no effect on the
			// outcome.
			if(target.maxHurtSpecified)
			{
				_maxHurt = target.maxHurt;
			}
			if(target.levelBeforeSpecified)
			{
				_levelBefore = target.levelBefore;
			}
			if(target.levelAfterSpecified)
			{
				_levelAfter = target.levelAfter;
			}
			if(target.expBeforeSpecified)
			{
				_expBefore = target.expBefore;
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long curExp
		{
			// An absent curExp reads as 0 here, so use curExpSpecified to tell a missing value
			// from a real 0.
			get { return _curExp ?? default(long); }
			set { _curExp = value; }
		}
		public long getCurExp()
		{
		    return _curExp ?? default(long);
		}
		
		public void setCurExp( long value)
		{
		    _curExp = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool curExpSpecified
		{
			get {
				return _curExp != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _curExp != null;
				// The setter acts only on a real change. False on 300 gives null and drops the
				// value. True on null stores 0 through the getter. True on 300 or false on null
				// does nothing.
				if (shouldExist != exists)
				{
				    // Turning the flag on stores 0 only when the field was absent. A present value
				    // is never overwritten by this setter.
				    _curExp = shouldExist ? this.curExp : (long?)null;
				}
			}
		}
		
		/// <summary>
		/// protobuf-net finds this by naming convention while writing. When it returns false, tag 1
		/// is left out of the output.
		/// </summary>
		private bool ShouldSerializecurExp()
		{
			return this.curExpSpecified;
		}
		
		/// <summary>
		/// Also found by convention, so a reset through the library makes curExp absent rather than
		/// setting it to 0.
		/// </summary>
		private void ResetcurExp()
		{
			curExpSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long spendTime
		{
			get { return _spendTime ?? default(long); }
			set { _spendTime = value; }
		}
		public long getSpendTime()
		{
		    return _spendTime ?? default(long);
		}
		
		public void setSpendTime( long value)
		{
		    _spendTime = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool spendTimeSpecified
		{
			get {
				return _spendTime != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _spendTime != null;
				if (shouldExist != exists)
				{
				    _spendTime = shouldExist ? this.spendTime : (long?)null;
				}
			}
		}
		
		private bool ShouldSerializespendTime()
		{
			return this.spendTimeSpecified;
		}
		
		private void ResetspendTime()
		{
			spendTimeSpecified = false;
		}

		/// <summary>
		/// Tag 3 sits between scalar tags 2 and 4. Tags, not declaration order, identify fields on
		/// the wire, so none may be renumbered.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"produces", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DProduce> produces
		{
			get { return _produces; }
		}

		/// <summary>
		/// Negative int values also encode as 10 bytes, because protobuf sign-extends int32 to 64
		/// bits before writing the varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxHurt
		{
			get { return _maxHurt ?? default(int); }
			// Any assignment, 0 included, makes maxHurt present, so it will be written and copied
			// by later updates.
			set { _maxHurt = value; }
		}
		public int getMaxHurt()
		{
		    return _maxHurt ?? default(int);
		}
		
		public void setMaxHurt( int value)
		{
		    _maxHurt = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool maxHurtSpecified
		{
			get {
				return _maxHurt != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _maxHurt != null;
				if (shouldExist != exists)
				{
				    _maxHurt = shouldExist ? this.maxHurt : (int?)null;
				}
			}
		}
		
		private bool ShouldSerializemaxHurt()
		{
			return this.maxHurtSpecified;
		}
		
		private void ResetmaxHurt()
		{
			maxHurtSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"levelBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int levelBefore
		{
			get { return _levelBefore ?? default(int); }
			set { _levelBefore = value; }
		}
		public int getLevelBefore()
		{
		    return _levelBefore ?? default(int);
		}
		
		public void setLevelBefore( int value)
		{
		    _levelBefore = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool levelBeforeSpecified
		{
			get {
				return _levelBefore != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _levelBefore != null;
				if (shouldExist != exists)
				{
				    _levelBefore = shouldExist ? this.levelBefore : (int?)null;
				}
			}
		}
		
		private bool ShouldSerializelevelBefore()
		{
			return this.levelBeforeSpecified;
		}
		
		private void ResetlevelBefore()
		{
			levelBeforeSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"levelAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int levelAfter
		{
			get { return _levelAfter ?? default(int); }
			set { _levelAfter = value; }
		}
		public int getLevelAfter()
		{
		    return _levelAfter ?? default(int);
		}
		
		public void setLevelAfter( int value)
		{
		    _levelAfter = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool levelAfterSpecified
		{
			get {
				return _levelAfter != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _levelAfter != null;
				if (shouldExist != exists)
				{
				    _levelAfter = shouldExist ? this.levelAfter : (int?)null;
				}
			}
		}
		
		private bool ShouldSerializelevelAfter()
		{
			return this.levelAfterSpecified;
		}
		
		private void ResetlevelAfter()
		{
			levelAfterSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"expBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long expBefore
		{
			get { return _expBefore ?? default(long); }
			set { _expBefore = value; }
		}
		public long getExpBefore()
		{
		    return _expBefore ?? default(long);
		}
		
		public void setExpBefore( long value)
		{
		    _expBefore = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool expBeforeSpecified
		{
			get {
				return _expBefore != null;
			}
			// Setting true on an absent expBefore stores 0 and makes it serialize. Setting false
			// throws the old value away, and turning the flag back on gives 0, not that value.
			set {
				bool shouldExist = value;
				bool exists = _expBefore != null;
				if (shouldExist != exists)
				{
				    _expBefore = shouldExist ? this.expBefore : (long?)null;
				}
			}
		}
		
		private bool ShouldSerializeexpBefore()
		{
			return this.expBeforeSpecified;
		}
		
		private void ResetexpBefore()
		{
			expBeforeSpecified = false;
		}
		/// <summary>
		/// Ties this reply type to its MsgDef id.
		/// </summary>
		public override int _msgid()
		{
			return MsgDef.SCInstanceRepEnd;
		}
	}
}
