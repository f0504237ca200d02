/*
 * Server-to-client reply with three optional values: a bool result, a long optId and an int
 * skillsn. Each is backed by a nullable field, so "not sent" can be told apart from false or 0.
 * The Specified properties expose and toggle presence, and the serializer uses ShouldSerialize and
 * Reset to omit unset fields. UpdateSCRoundSetSkill overlays only the fields the source has set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;
using System.ComponentModel;

namespace msg { 
[Serializable, ProtoContract(Name=@"SCRoundSetSkill")]
public class SCRoundSetSkill : msg_base
{
	private bool? _result = default(bool?);
	private long? _optId = default(long?);
	private int? _skillsn = default(int?);
    public SCRoundSetSkill(){}

	/// <summary>
	/// Each optional field copies only when the source has it. An earlier reply's values survive
	/// for fields this one leaves out.
	/// </summary>
	public void UpdateSCRoundSetSkill(SCRoundSetSkill target)
	{
		if (target.resultSpecified)
		{
			this._result = target._result;
		}
		if (target.optIdSpecified)
		{
			this._optId = target._optId;
		}
		if (target.skillsnSpecified)
		{
			this._skillsn = target._skillsn;
		}
	}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool result
        {
            // This reads false while unset, so "no result sent" looks like a failed result unless
            // resultSpecified is checked.
            get { return _result ?? default(bool); }
            set { _result = value; }
        }

        public bool getResult()
        {
            return _result ?? default(bool);
        }

        public void setResult(bool value)
        {
            _result = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set
            {
                // Setting true on a null result stores false and marks it present. Setting false
                // on a present one nulls it. Any other request leaves it alone.
                if (value == (_result == null))
                {
                    _result = value
                        ? result
                        : (bool?)null;
                }
            }
        }

        /// <summary>
        /// The serializer writes result only while this is true, that is, while _result is
        /// non-null.
        /// </summary>
        private bool ShouldSerializeresult()
        {
            return resultSpecified;
        }

        /// <summary>
        /// This goes through the Specified setter, so the field becomes null and is no longer
        /// serialized.
        /// </summary>
        private void Resetresult()
        {
            resultSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"optId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long optId
        {
            // This reads 0 while unset. Use optIdSpecified to tell absence apart from an explicit
            // 0.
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
                if (value == (_optId == null))
                {
                    _optId = value
                        ? optId
                        : (long?)null;
                }
            }
        }

        private bool ShouldSerializeoptId()
        {
            return optIdSpecified;
        }

        private void ResetoptId()
        {
            optIdSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"skillsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillsn
        {
            // This reads 0 while unset, the same as an explicitly sent 0, so check
            // skillsnSpecified first.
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
                // Setting true on a null skillsn stores 0 and marks it present. Setting false on a
                // set one nulls it.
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
	public override int _msgid(){ return MsgDef.SCRoundSetSkill;}
} }
