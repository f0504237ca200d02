/*
 * A protobuf-net message with eight optional scalar fields and a repeated rewards list of
 * msg.DProduce at tag 9. The scalars are win, point and grading, four target fields (id, name,
 * grading, point), and type. Each scalar keeps its value in a nullable field where null means
 * absent. Getters fall back to 0 or the empty string, a Specified flag tests or toggles presence,
 * and private ShouldSerialize/Reset methods let protobuf-net skip or clear absent fields.
 * UpdateSCQualifyingFightEnd merges another instance using those flags, and _msgid returns this
 * type's MsgDef id.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace msg
{
	[Serializable, ProtoContract(Name = @"SCQualifyingFightEnd")]
	public  class SCQualifyingFightEnd : Utils.msg_base
	{
		public SCQualifyingFightEnd() {}
		
		/// <summary>
		/// Copies each scalar only if target marks it present, so absent fields keep this object's
		/// values. For example, a target carrying only win = 1 changes win and leaves point through
		/// type untouched. target must not be null.
		/// </summary>
		public void UpdateSCQualifyingFightEnd(SCQualifyingFightEnd target)
		{
			if (target.winSpecified)
			{
				this._win = target.win;
			}
			if (target.pointSpecified)
			{
				this._point = target.point;
			}
			if (target.gradingSpecified)
			{
				this._grading = target.grading;
			}
			if (target.targetIdSpecified)
			{
				this._targetId = target.targetId;
			}
			if (target.targetNameSpecified)
			{
				this._targetName = target.targetName;
			}
			if (target.targetGradingSpecified)
			{
				this._targetGrading = target.targetGrading;
			}
			if (target.targetPointSpecified)
			{
				this._targetPoint = target.targetPoint;
			}
			if (target.typeSpecified)
			{
				this._type = target.type;
			}
			// rewards is replaced wholesale, and only when target has at least one entry. An empty
			// target list leaves the current rewards in place.
			if (target.rewards.Count > 0)
			{
				_rewards.Clear();
				// After the clear, entries are appended in target's order.
				for (int i=0; i<target.rewards.Count; i++)
				{
					this._rewards.Add(target.rewards[i]);
				}
			}
		}
		
		/// <summary>
		/// win is an int, not a bool. When absent it reads 0, the same as an explicit 0, so only
		/// winSpecified tells the two apart.
		/// </summary>
		private int? _win;
		[ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = DataFormat.TwosComplement)]
		public int win
		{
			get { return _win ?? default(int); }
			set { _win = value; }
		}
		public int getWin()
		{
			return _win ?? default(int);
		}
		public void setWin(int value)
		{
			_win = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool winSpecified
		{
			get { return _win != null; }
			// Setting true on an absent win stores 0 and makes it present. Setting false on a
			// present win nulls it. The other two cases leave it unchanged.
			set { if (value == (_win == null))_win = value ? this.win : (int?)null; }
		}
	
		/// <summary>
		/// Picked up by protobuf-net through its naming convention, so an absent win is omitted
		/// from the output.
		/// </summary>
		private bool ShouldSerializewin()
		{
			return winSpecified;
		}
	
		private void Resetwin()
		{
			winSpecified = false;
		}
		
		private long? _point;
		/// <summary>
		/// Tag 2 here, while DQualifyingRank puts its point at tag 7. Tags are per message, so the
		/// two layouts are not interchangeable on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"point", DataFormat = DataFormat.TwosComplement)]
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
		
		private int? _grading;
		[ProtoMember(3, IsRequired = false, Name=@"grading", DataFormat = DataFormat.TwosComplement)]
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
		/// An absent targetId reads 0, so check targetIdSpecified before using 0 as an id.
		/// </summary>
		private long? _targetId;
		[ProtoMember(4, IsRequired = false, Name=@"targetId", DataFormat = DataFormat.TwosComplement)]
		public long targetId
		{
			get { return _targetId ?? default(long); }
			set { _targetId = value; }
		}
		public long getTargetId()
		{
			return _targetId ?? default(long);
		}
		public void setTargetId(long value)
		{
			_targetId = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool targetIdSpecified
		{
			get { return _targetId != null; }
			set { if (value == (_targetId == null))_targetId = value ? this.targetId : (long?)null; }
		}
	
		private bool ShouldSerializetargetId()
		{
			return targetIdSpecified;
		}
	
		private void ResettargetId()
		{
			targetIdSpecified = false;
		}
		
		private string _targetName;
		[ProtoMember(5, IsRequired = false, Name=@"targetName", DataFormat = DataFormat.Default)]
		public string targetName
		{
			// An absent targetName reads as the empty string. Assigning null makes it absent
			// again.
			get { return _targetName ?? ""; }
			set { _targetName = value; }
		}
		public string getTargetName()
		{
			return _targetName ?? "";
		}
		public void setTargetName(string value)
		{
			_targetName = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool targetNameSpecified
		{
			get { return this._targetName != null; }
			// Marking an absent targetName present stores the empty-string fallback.
			set { if (value == (this._targetName == null))this._targetName = value ? this.targetName : (string)null; }
		}
	
		private bool ShouldSerializetargetName()
		{
			return targetNameSpecified;
		}
	
		private void ResettargetName()
		{
			targetNameSpecified = false;
		}
		
		private int? _targetGrading;
		[ProtoMember(6, IsRequired = false, Name=@"targetGrading", DataFormat = DataFormat.TwosComplement)]
		public int targetGrading
		{
			get { return _targetGrading ?? default(int); }
			set { _targetGrading = value; }
		}
		public int getTargetGrading()
		{
			return _targetGrading ?? default(int);
		}
		public void setTargetGrading(int value)
		{
			_targetGrading = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool targetGradingSpecified
		{
			get { return _targetGrading != null; }
			set { if (value == (_targetGrading == null))_targetGrading = value ? this.targetGrading : (int?)null; }
		}
	
		private bool ShouldSerializetargetGrading()
		{
			return targetGradingSpecified;
		}
	
		private void ResettargetGrading()
		{
			targetGradingSpecified = false;
		}
		
		/// <summary>
		/// Same presence pattern as point, but independent of it. Update copies each of the two on
		/// its own flag.
		/// </summary>
		private long? _targetPoint;
		[ProtoMember(7, IsRequired = false, Name=@"targetPoint", DataFormat = DataFormat.TwosComplement)]
		public long targetPoint
		{
			get { return _targetPoint ?? default(long); }
			set { _targetPoint = value; }
		}
		public long getTargetPoint()
		{
			return _targetPoint ?? default(long);
		}
		public void setTargetPoint(long value)
		{
			_targetPoint = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool targetPointSpecified
		{
			get { return _targetPoint != null; }
			set { if (value == (_targetPoint == null))_targetPoint = value ? this.targetPoint : (long?)null; }
		}
	
		private bool ShouldSerializetargetPoint()
		{
			return targetPointSpecified;
		}
	
		private void ResettargetPoint()
		{
			targetPointSpecified = false;
		}
		
		private int? _type;
		[ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type ?? default(int); }
			set { _type = value; }
		}
		/// <summary>
		/// A lowercase getType, which is a different method from object.GetType because C# names
		/// are case-sensitive.
		/// </summary>
		public int getType()
		{
			return _type ?? default(int);
		}
		public void setType(int value)
		{
			_type = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
			get { return _type != null; }
			set { if (value == (_type == null))_type = value ? this.type : (int?)null; }
		}
	
		private bool ShouldSerializetype()
		{
			return typeSpecified;
		}
	
		private void Resettype()
		{
			typeSpecified = false;
		}
		
		/// <summary>
		/// Readonly with a getter only, so callers and protobuf-net add to this single list
		/// instance, which is never replaced.
		/// </summary>
		private readonly List<msg.DProduce> _rewards = new List<msg.DProduce>();
		/// <summary>
		/// No IsRequired and no Specified flag: an empty list writes nothing.
		/// </summary>
		[ProtoMember(9, Name=@"rewards", DataFormat = DataFormat.Default)]
		public List<msg.DProduce> rewards
		{
			get { return _rewards; }
		}
				
		public override int _msgid()
		{
			return MsgDef.SCQualifyingFightEnd;
		}
	} 
	
}
