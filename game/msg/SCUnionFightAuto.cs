/*
 * Server-to-client message with two optional bools, result and auto. Nullable backing fields let
 * unset differ from false, and the Specified, ShouldSerialize and Reset members let the serializer
 * omit unset ones. UpdateSCUnionFightAuto copies only the flags the source has set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;
using System.ComponentModel;

namespace msg { 
[Serializable, ProtoContract(Name=@"SCUnionFightAuto")]
public class SCUnionFightAuto : msg_base
{
	private bool? _result = default(bool?);
	private bool? _auto = default(bool?);
    public SCUnionFightAuto(){}

	/// <summary>
	/// A flag missing from the source keeps its current value, so a partial message updates only
	/// the flags it carries.
	/// </summary>
	public void UpdateSCUnionFightAuto(SCUnionFightAuto target)
	{
		if (target.resultSpecified)
		{
			this._result = target._result;
		}
		if (target.autoSpecified)
		{
			this._auto = target._auto;
		}
	}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool result
        {
            // This reads false while unset. Check resultSpecified to tell a sent false from no
            // value.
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
                // on a present one nulls it, and matching requests change nothing.
                if (value == (_result == null))
                {
                    _result = value
                        ? result
                        : (bool?)null;
                }
            }
        }

        private bool ShouldSerializeresult()
        {
            return resultSpecified;
        }

        private void Resetresult()
        {
            resultSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"auto", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool auto
        {
            get { return _auto ?? default(bool); }
            set { _auto = value; }
        }

        public bool getAuto()
        {
            return _auto ?? default(bool);
        }

        public void setAuto(bool value)
        {
            _auto = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoSpecified
        {
            get { return _auto != null; }
            set
            {
                if (value == (_auto == null))
                {
                    _auto = value
                        ? auto
                        : (bool?)null;
                }
            }
        }

        /// <summary>
        /// auto is written only while _auto is non-null. An explicit false is still sent once it
        /// has been assigned.
        /// </summary>
        private bool ShouldSerializeauto()
        {
            return autoSpecified;
        }

        private void Resetauto()
        {
            autoSpecified = false;
        }
	public override int _msgid(){ return MsgDef.SCUnionFightAuto;}
} }
