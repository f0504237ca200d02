/*
 * Defines the protobuf-net contract for a notice that a stage object died. Each optional field
 * keeps a nullable backing field as its single state. The getter turns null into the type default,
 * the Specified flag reports whether the field is non-null, and protobuf-net uses the private
 * ShouldSerialize and Reset methods, which go through that flag. As a result, only optional fields
 * that were assigned are written. The merge method copies the source into this instance, and
 * _msgid returns the MsgDef constant for this message type.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{

		/// <summary>
		/// Notice that a stage object died; objId is required, and the killer and injury details
		/// are optional.
		/// </summary>
		[Serializable, ProtoContract(Name=@"SCStageObjectDie")]
		public class SCStageObjectDie : Utils.msg_base 
	{
			/// <summary>
			/// Required, so it is always serialized, even as 0.
			/// </summary>
			private long _objId;
			[ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = DataFormat.TwosComplement)]
			public long objId
			{
				get { return _objId; }
				set { _objId = value; }
			}
			public long getObjId() { return _objId;}
			public void setObjId(long value) { _objId = value;}
			/// <summary>
			/// An absent killerId reads as 0; use killerIdSpecified to tell "no killer sent" from
			/// an id of 0.
			/// </summary>
			private long? _killerId;
			[ProtoMember(2, IsRequired = false, Name=@"killerId", DataFormat = DataFormat.TwosComplement)]
			public long killerId
			{
				// A null backing field and an explicit 0 both read as 0 here; only
				// killerIdSpecified can tell them apart.
				get { return _killerId ?? default(long); }
				set { _killerId = value; }
			}
			public long getKillerId() { return _killerId ?? default(long); }
			public void setKillerId(long value) { _killerId = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool killerIdSpecified
			{
				get { return _killerId != null; }
				set
				{
					// Nothing changes unless the requested state differs from the current one. For
					// example, setting true while the field is null stores the getter's 0, so the
					// field is then sent as 0; setting false while a value is held drops it.
					if (value == (_killerId == null))
						_killerId = value ? this.killerId : (long?)null;
				}
			}
			/// <summary>
			/// If this returns false, protobuf-net leaves field 2 out of the output; Reset clears
			/// it through the same flag.
			/// </summary>
			private bool ShouldSerializekillerId() { return killerIdSpecified; }
			private void ResetkillerId() { killerIdSpecified = false; }
			/// <summary>
			/// An absent name reads as an empty string; check killerNameSpecified to tell it from a
			/// name sent empty.
			/// </summary>
			private string _killerName;
			[ProtoMember(3, IsRequired = false, Name=@"killerName", DataFormat = DataFormat.Default)]
			public string killerName
			{
				get { return _killerName ?? ""; }
				set { _killerName = value; }
			}
			public string getKillerName() { return _killerName ?? "";}
			public void setKillerName(string value) { _killerName = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool killerNameSpecified
			{
				get { return _killerName != null; }
				set
				{
					// Setting true on a missing name stores the empty string from the getter, so
					// an empty name is then sent as a present field.
					if (value == (_killerName == null))
						_killerName = value ? this.killerName : (string)null;
				}
			}
			private bool ShouldSerializekillerName() { return killerNameSpecified; }
			private void ResetkillerName() { killerNameSpecified = false; }
			/// <summary>
			/// Absent reads as 0, so a skillSn of 0 can mean either no skill sent or skill 0; check
			/// skillSnSpecified to tell them apart.
			/// </summary>
			private int? _skillSn;
			[ProtoMember(4, IsRequired = false, Name=@"skillSn", DataFormat = DataFormat.TwosComplement)]
			public int skillSn
			{
				get { return _skillSn ?? default(int); }
				set { _skillSn = value; }
			}
			public int getSkillSn() { return _skillSn ?? default(int); }
			public void setSkillSn(int value) { _skillSn = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool skillSnSpecified
			{
				get { return _skillSn != null; }
				set
				{
					if (value == (_skillSn == null))
						_skillSn = value ? this.skillSn : (int?)null;
				}
			}
			private bool ShouldSerializeskillSn() { return skillSnSpecified; }
			private void ResetskillSn() { skillSnSpecified = false; }
			/// <summary>
			/// A nullable bool keeps "not sent" apart from an explicit false, though the getter
			/// returns false for both.
			/// </summary>
			private bool? _seriousInjury;
			[ProtoMember(5, IsRequired = false, Name=@"seriousInjury", DataFormat = DataFormat.Default)]
			public bool seriousInjury
			{
				get { return _seriousInjury ?? default(bool); }
				set { _seriousInjury = value; }
			}
			public bool getSeriousInjury() { return _seriousInjury ?? default(bool); }
			public void setSeriousInjury(bool value) { _seriousInjury = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool seriousInjurySpecified
			{
				get { return _seriousInjury != null; }
				set
				{
					// Setting true on an absent flag stores false explicitly, which then
					// serializes as field 5 with value false.
					if (value == (_seriousInjury == null))
						_seriousInjury = value ? this.seriousInjury : (bool?)null;
				}
			}
			private bool ShouldSerializeseriousInjury() { return seriousInjurySpecified; }
			private void ResetseriousInjury() { seriousInjurySpecified = false; }
			private int? _siProtectTime;
			[ProtoMember(6, IsRequired = false, Name=@"siProtectTime", DataFormat = DataFormat.TwosComplement)]
			public int siProtectTime
			{
				get { return _siProtectTime ?? default(int); }
				set { _siProtectTime = value; }
			}
			public int getSiProtectTime() { return _siProtectTime ?? default(int); }
			public void setSiProtectTime(int value) { _siProtectTime = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool siProtectTimeSpecified
			{
				get { return _siProtectTime != null; }
				set
				{
					if (value == (_siProtectTime == null))
						_siProtectTime = value ? this.siProtectTime : (int?)null;
				}
			}
			private bool ShouldSerializesiProtectTime() { return siProtectTimeSpecified; }
			private void ResetsiProtectTime() { siProtectTimeSpecified = false; }

			public SCStageObjectDie()
			{
			}

			/// <summary>
			/// objId is always overwritten; the optional fields change only when set on the source,
			/// so stale killer or injury data from an earlier notice can survive the merge.
			/// </summary>
			public void UpdateSCStageObjectDie(SCStageObjectDie target)
			{
				// objId has no presence check, so a source that never set it copies 0 over the
				// current id.
				_objId = target.objId;
				// The source's getter is read only after its Specified check passes, so the
				// getter's default fallback is never stored as if it were a sent value.
				if (target.killerIdSpecified)
				{
					_killerId = target.killerId;
				}
				if (target.killerNameSpecified)
				{
					_killerName = target.killerName;
				}
				if (target.skillSnSpecified)
				{
					_skillSn = target.skillSn;
				}
				if (target.seriousInjurySpecified)
				{
					_seriousInjury = target.seriousInjury;
				}
				if (target.siProtectTimeSpecified)
				{
					// Assigning through the nullable field keeps this instance's
					// siProtectTimeSpecified true after the copy.
					_siProtectTime = target.siProtectTime;
				}
			}

			public override int _msgid()
			{
				// Returns the shared MsgDef constant rather than a literal, so the id is defined
				// in one place.
				return MsgDef.SCStageObjectDie;
			}
	}
}
