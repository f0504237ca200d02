/*
 * Protobuf message with one optional bool, succ, held in a nullable field so that an unset value
 * is distinct from false. The property and getSucc/setSucc share the field. succSpecified reports
 * or clears presence, and the ShouldSerialize/Reset hooks let protobuf-net skip the field or clear
 * it.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="SCTeamAutoJoin")]
    public class SCTeamAutoJoin : msg_base
    {
        /// <summary>
        /// Null until set, and the getters then return false.
        /// </summary>
        private bool? _succ;

        public void UpdateSCTeamAutoJoin(SCTeamAutoJoin target)
        {
            // Copies succ only when target has it set, so an empty target changes nothing.
            if (target.succSpecified)
            {
                this._succ = new bool?(target.succ);
            }
        }

        [ProtoMember(1, IsRequired=false, Name="succ", DataFormat=DataFormat.Default)]
        public bool succ
        {
            get
            {
                return this._succ.GetValueOrDefault();
            }
            set
            {
                this._succ = new bool?(value);
            }
        }

        public bool getSucc()
        {
            return this._succ.GetValueOrDefault();
        }

        public void setSucc(bool value)
        {
            this._succ = new bool?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool succSpecified
        {
            get
            {
                return this._succ.HasValue;
            }
            set
            {
                // Acts only on a real change: enabling an unset field stores false, and disabling
                // it sets null.
                if (value == !this._succ.HasValue)
                {
                    this._succ = value ? new bool?(this.succ) : null;
                }
            }
        }

        private bool ShouldSerializesucc()
        {
            return this.succSpecified;
        }

        private void Resetsucc()
        {
            this.succSpecified = false;
        }

        public override int _msgid()
        {
            return 0x128c;
        }
    }
}
