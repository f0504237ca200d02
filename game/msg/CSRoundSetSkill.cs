/*
 * Client-to-server message with two optional values, optId (long) and skillsn (int). Each is
 * backed by a nullable field, so "not set" differs from 0. The Specified properties report and
 * toggle that state, and ShouldSerialize and Reset let the serializer skip unset fields.
 * UpdateCSRoundSetSkill copies only the fields the source has set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;
using System.ComponentModel;

namespace msg { 
[Serializable, ProtoContract(Name=@"CSRoundSetSkill")]
public class CSRoundSetSkill : msg_base
{
	private long? _optId = default(long?);
	private int? _skillsn = default(int?);
    public CSRoundSetSkill(){}

	/// <summary>
	/// Fields the source leaves unset keep their current values here. Nothing is cleared, so this
	/// works as a partial overlay.
	/// </summary>
	public void UpdateCSRoundSetSkill(CSRoundSetSkill target)
	{
		if (target.optIdSpecified)
		{
			this._optId = target._optId;
		}
		if (target.skillsnSpecified)
		{
			this._skillsn = target._skillsn;
		}
	}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"optId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long optId
        {
            // While the field is unset this returns 0, which is indistinguishable from an explicit
            // 0 unless optIdSpecified is checked.
            get { return _optId ?? default(long); }
            set { _optId = value; }
        }

        public long getOptId()
        {
            return _optId ?? default(long);
        }

        public void setOptId(long value)
        {
            _optId = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool optIdSpecified
        {
            get { return _optId != null; }
            set
            {
                // This acts only on a state change. For example, with _optId null, setting
                // optIdSpecified to true stores 0 and marks the field present. With it set to 9,
                // setting false nulls it.
                if (value == (_optId == null))
                {
                    _optId = value
                        ? optId
                        : (long?)null;
                }
            }
        }

        /// <summary>
        /// Through this naming convention the serializer emits optId only while the nullable
        /// backing field holds a value.
        /// </summary>
        private bool ShouldSerializeoptId()
        {
            return optIdSpecified;
        }

        /// <summary>
        /// Clearing goes through the Specified setter, which nulls the field, so it is both unset
        /// and left unserialized.
        /// </summary>
        private void ResetoptId()
        {
            optIdSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skillsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillsn
        {
            get { return _skillsn ?? default(int); }
            set { _skillsn = value; }
        }

        public int getSkillsn()
        {
            return _skillsn ?? default(int);
        }

        public void setSkillsn(int value)
        {
            _skillsn = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skillsnSpecified
        {
            get { return _skillsn != null; }
            set
            {
                if (value == (_skillsn == null))
                {
                    _skillsn = value
                        ? skillsn
                        : (int?)null;
                }
            }
        }

        private bool ShouldSerializeskillsn()
        {
            return skillsnSpecified;
        }

        private void Resetskillsn()
        {
            skillsnSpecified = false;
        }
	public override int _msgid(){ return MsgDef.CSRoundSetSkill;}
} }
