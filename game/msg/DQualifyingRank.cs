/*
 * A protobuf-net record of eight optional fields, which SCQualifyingRank carries in its ranks
 * list. Every field follows one pattern: a nullable backing field where null means absent; a
 * property and get/set pair that return 0 or the empty string when absent; a Specified flag that
 * tests or toggles presence; and private ShouldSerialize/Reset methods that protobuf-net calls by
 * naming convention to skip or clear the field. UpdateDQualifyingRank merges another instance in
 * by reading those flags. There is no _msgid override here.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace msg
{
	[Serializable, ProtoContract(Name = @"DQualifyingRank")]
	public  class DQualifyingRank : Utils.msg_base
	{
		public DQualifyingRank() {}
		
		/// <summary>
		/// Merges target into this instance, and only fields present in target overwrite. For
		/// example, if target has only point = 50 set, point becomes 50 and rank, name and the rest
		/// keep their old values. Because presence is tested rather than the value, an explicit 0
		/// in target does overwrite. target must not be null.
		/// </summary>
		public void UpdateDQualifyingRank(DQualifyingRank target)
		{
			if (target.rankSpecified)
			{
				this._rank = target.rank;
			}
			if (target.humanIdSpecified)
			{
				this._humanId = target.humanId;
			}
			if (target.nameSpecified)
			{
				this._name = target.name;
			}
			if (target.gradingSpecified)
			{
				this._grading = target.grading;
			}
			if (target.professionSpecified)
			{
				this._profession = target.profession;
			}
			if (target.pointSpecified)
			{
				this._point = target.point;
			}
			if (target.winCountSpecified)
			{
				this._winCount = target.winCount;
			}
			if (target.totalCountSpecified)
			{
				this._totalCount = target.totalCount;
			}
		}
		
		/// <summary>
		/// Null means absent. The getters map that to 0, so code that must tell a real rank of 0
		/// from a missing one has to read rankSpecified.
		/// </summary>
		private int? _rank;
		[ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
		public int rank
		{
			// The property setter always makes the field present, even when assigning 0.
			get { return _rank ?? default(int); }
			set { _rank = value; }
		}
		public int getRank()
		{
			return _rank ?? default(int);
		}
		public void setRank(int value)
		{
			_rank = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rankSpecified
		{
			get { return _rank != null; }
			// Presence changes only when the request differs from the current state. Setting true
			// on an absent rank stores this.rank, which is then 0, so the field becomes present
			// with 0. Setting false on a present rank nulls it. Setting true when already present,
			// or false when already absent, does nothing.
			set { if (value == (_rank == null))_rank = value ? this.rank : (int?)null; }
		}
	
		/// <summary>
		/// Found by protobuf-net through the ShouldSerialize naming convention, so an absent rank
		/// is left out of the output instead of being written as 0.
		/// </summary>
		private bool ShouldSerializerank()
		{
			return rankSpecified;
		}
	
		/// <summary>
		/// Reset hook for protobuf-net. It returns rank to absent, not to a stored 0.
		/// </summary>
		private void Resetrank()
		{
			rankSpecified = false;
		}
		
		/// <summary>
		/// Null means absent. humanId reads 0 when absent, so check humanIdSpecified before
		/// treating 0 as a real id.
		/// </summary>
		private long? _humanId;
		/// <summary>
		/// Tags on the wire jump from 1 to 3. Tags, not declaration order, identify fields, so
		/// renumbering any of them breaks messages exchanged with the other side.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"humanId", DataFormat = DataFormat.TwosComplement)]
		public long humanId
		{
			get { return _humanId ?? default(long); }
			set { _humanId = value; }
		}
		public long getHumanId()
		{
			return _humanId ?? default(long);
		}
		public void setHumanId(long value)
		{
			_humanId = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool humanIdSpecified
		{
			get { return _humanId != null; }
			set { if (value == (_humanId == null))_humanId = value ? this.humanId : (long?)null; }
		}
	
		private bool ShouldSerializehumanId()
		{
			return humanIdSpecified;
		}
	
		private void ResethumanId()
		{
			humanIdSpecified = false;
		}
		
		private string _name;
		[ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		public string name
		{
			// An absent name reads as the empty string, never null. Assigning null through the
			// property or setName makes the field absent again, unlike the value-type fields,
			// whose setters always mark them present.
			get { return _name ?? ""; }
			set { _name = value; }
		}
		public string getName()
		{
			return _name ?? "";
		}
		public void setName(string value)
		{
			_name = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nameSpecified
		{
			get { return this._name != null; }
			// Marking an absent name present stores the getter's empty-string fallback. Setting
			// false nulls it.
			set { if (value == (this._name == null))this._name = value ? this.name : (string)null; }
		}
	
		private bool ShouldSerializename()
		{
			return nameSpecified;
		}
	
		private void Resetname()
		{
			nameSpecified = false;
		}
		
		/// <summary>
		/// Same presence pattern as rank. An absent grading reads 0.
		/// </summary>
		private int? _grading;
		[ProtoMember(5, IsRequired = false, Name=@"grading", DataFormat = DataFormat.TwosComplement)]
		public int grading
		{
			get { return _grading ?? default(int); }
			set { _grading = value; }
		}
		public int getGrading()
		{
			return _grading ?? default(int);
		}
		public void setGrading(int value)
		{
			_grading = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool gradingSpecified
		{
			get { return _grading != null; }
			set { if (value == (_grading == null))_grading = value ? this.grading : (int?)null; }
		}
	
		private bool ShouldSerializegrading()
		{
			return gradingSpecified;
		}
	
		private void Resetgrading()
		{
			gradingSpecified = false;
		}
		
		/// <summary>
		/// Same presence pattern as rank. An absent profession reads 0.
		/// </summary>
		private int? _profession;
		[ProtoMember(6, IsRequired = false, Name=@"profession", DataFormat = DataFormat.TwosComplement)]
		public int profession
		{
			get { return _profession ?? default(int); }
			set { _profession = value; }
		}
		public int getProfession()
		{
			return _profession ?? default(int);
		}
		public void setProfession(int value)
		{
			_profession = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool professionSpecified
		{
			get { return _profession != null; }
			set { if (value == (_profession == null))_profession = value ? this.profession : (int?)null; }
		}
	
		private bool ShouldSerializeprofession()
		{
			return professionSpecified;
		}
	
		private void Resetprofession()
		{
			professionSpecified = false;
		}
		
		/// <summary>
		/// A long, unlike the int counters. Absent reads 0, and pointSpecified distinguishes a real
		/// 0.
		/// </summary>
		private long? _point;
		[ProtoMember(7, IsRequired = false, Name=@"point", DataFormat = DataFormat.TwosComplement)]
		public long point
		{
			get { return _point ?? default(long); }
			set { _point = value; }
		}
		public long getPoint()
		{
			return _point ?? default(long);
		}
		public void setPoint(long value)
		{
			_point = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool pointSpecified
		{
			get { return _point != null; }
			set { if (value == (_point == null))_point = value ? this.point : (long?)null; }
		}
	
		private bool ShouldSerializepoint()
		{
			return pointSpecified;
		}
	
		private void Resetpoint()
		{
			pointSpecified = false;
		}
		
		/// <summary>
		/// winCount and totalCount are stored and merged independently. Nothing here ties one to
		/// the other.
		/// </summary>
		private int? _winCount;
		[ProtoMember(8, IsRequired = false, Name=@"winCount", DataFormat = DataFormat.TwosComplement)]
		public int winCount
		{
			get { return _winCount ?? default(int); }
			set { _winCount = value; }
		}
		public int getWinCount()
		{
			return _winCount ?? default(int);
		}
		public void setWinCount(int value)
		{
			_winCount = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool winCountSpecified
		{
			get { return _winCount != null; }
			set { if (value == (_winCount == null))_winCount = value ? this.winCount : (int?)null; }
		}
	
		private bool ShouldSerializewinCount()
		{
			return winCountSpecified;
		}
	
		private void ResetwinCount()
		{
			winCountSpecified = false;
		}
		
		/// <summary>
		/// Tag 9 is the highest tag in this record. Update copies totalCount only when target marks
		/// it present.
		/// </summary>
		private int? _totalCount;
		[ProtoMember(9, IsRequired = false, Name=@"totalCount", DataFormat = DataFormat.TwosComplement)]
		public int totalCount
		{
			get { return _totalCount ?? default(int); }
			set { _totalCount = value; }
		}
		public int getTotalCount()
		{
			return _totalCount ?? default(int);
		}
		public void setTotalCount(int value)
		{
			_totalCount = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool totalCountSpecified
		{
			get { return _totalCount != null; }
			set { if (value == (_totalCount == null))_totalCount = value ? this.totalCount : (int?)null; }
		}
	
		private bool ShouldSerializetotalCount()
		{
			return totalCountSpecified;
		}
	
		private void ResettotalCount()
		{
			totalCountSpecified = false;
		}
	} 
	
}
