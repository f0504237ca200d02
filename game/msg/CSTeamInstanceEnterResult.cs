/*
 * Protobuf message with one optional bool, result, held in a nullable field so that an unset
 * result is distinct from false. The result property and getResult/setResult share the field.
 * resultSpecified exposes presence, and ShouldSerializeresult and Resetresult let protobuf-net
 * skip the field or clear it.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="CSTeamInstanceEnterResult")]
    public class CSTeamInstanceEnterResult : msg_base
    {
        /// <summary>
        /// Null means unset, and the getters then return false.
        /// </summary>
        private bool? _result;

        public void UpdateCSTeamInstanceEnterResult(CSTeamInstanceEnterResult target)
        {
            // Only a set result is copied across, so an unset field in target never overwrites the
            // value held here.
            if (target.resultSpecified)
            {
                this._result = new bool?(target.result);
            }
        }

        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.Default)]
        public bool result
        {
            get
            {
                return this._result.GetValueOrDefault();
            }
            set
            {
                this._result = new bool?(value);
            }
        }

        public bool getResult()
        {
            return this._result.GetValueOrDefault();
        }

        public void setResult(bool value)
        {
            this._result = new bool?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool resultSpecified
        {
            get
            {
                return this._result.HasValue;
            }
            set
            {
                // Acts only on a real change: turning presence on for an unset field stores false,
                // and turning it off nulls the field.
                if (value == !this._result.HasValue)
                {
                    this._result = value ? new bool?(this.result) : null;
                }
            }
        }

        private bool ShouldSerializeresult()
        {
            return this.resultSpecified;
        }

        private void Resetresult()
        {
            this.resultSpecified = false;
        }

        public override int _msgid()
        {
            return 0x1282;
        }
    }
}
