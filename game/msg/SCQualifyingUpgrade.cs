/*
 * A protobuf-net message with three optional fields: succ (a bool), and type and grading (ints).
 * Each is kept in a nullable field where null means absent. Getters return false or 0 when absent,
 * Specified flags test and toggle presence, and private ShouldSerialize/Reset methods let
 * protobuf-net skip or clear absent fields. UpdateSCQualifyingUpgrade merges target into this
 * instance one field at a time.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace msg
{
	[Serializable, ProtoContract(Name = @"SCQualifyingUpgrade")]
	public  class SCQualifyingUpgrade : Utils.msg_base
	{
		public SCQualifyingUpgrade() {}
		
		/// <summary>
		/// Only fields present in target overwrite. For example, a target with succ explicitly set
		/// to false and nothing else sets succ to false and keeps type and grading.
		/// </summary>
		public void UpdateSCQualifyingUpgrade(SCQualifyingUpgrade target)
		{
			if (target.succSpecified)
			{
				this._succ = target.succ;
			}
			if (target.typeSpecified)
			{
				this._type = target.type;
			}
			if (target.gradingSpecified)
			{
				this._grading = target.grading;
			}
		}
		
		/// <summary>
		/// Three states: null (absent), false, and true. succ reads false for both null and false,
		/// so only succSpecified separates them.
		/// </summary>
		private bool? _succ;
		[ProtoMember(1, IsRequired = false, Name=@"succ", DataFormat = DataFormat.Default)]
		public bool succ
		{
			get { return _succ ?? default(bool); }
			set { _succ = value; }
		}
		public bool getSucc()
		{
			return _succ ?? default(bool);
		}
		public void setSucc(bool value)
		{
			_succ = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool succSpecified
		{
			get { return _succ != null; }
			// Marking an absent succ present stores false. Setting false nulls it again.
			set { if (value == (_succ == null))_succ = value ? this.succ : (bool?)null; }
		}
	
		private bool ShouldSerializesucc()
		{
			return succSpecified;
		}
	
		private void Resetsucc()
		{
			succSpecified = false;
		}
		
		/// <summary>
		/// Same presence pattern as succ, with absent reading as 0.
		/// </summary>
		private int? _type;
		[ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type ?? default(int); }
			set { _type = value; }
		}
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
		/// Tag 3. Update copies grading independently of succ and type.
		/// </summary>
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
    				
		public override int _msgid()
		{
			return MsgDef.SCQualifyingUpgrade;
		}
	} 
	
}
