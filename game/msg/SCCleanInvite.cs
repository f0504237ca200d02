/*
 * Protobuf message with one optional bool, isSuccess, stored in a nullable field so that an unset
 * value differs from false. The property and getIsSuccess/setIsSuccess share the field.
 * isSuccessSpecified exposes presence, and ShouldSerializeisSuccess and ResetisSuccess let
 * protobuf-net skip or clear the field.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="SCCleanInvite")]
    public class SCCleanInvite : msg_base
    {
        /// <summary>
        /// Null until assigned, and the getters then read false.
        /// </summary>
        private bool? _isSuccess;

        public void UpdateSCCleanInvite(SCCleanInvite target)
        {
            // Copies isSuccess only when target has set it, so an unset value in target cannot
            // overwrite one held here.
            if (target.isSuccessSpecified)
            {
                this._isSuccess = new bool?(target.isSuccess);
            }
        }

        [ProtoMember(1, IsRequired=false, Name="isSuccess", DataFormat=DataFormat.Default)]
        public bool isSuccess
        {
            get
            {
                return this._isSuccess.GetValueOrDefault();
            }
            set
            {
                this._isSuccess = new bool?(value);
            }
        }

        public bool getIsSuccess()
        {
            return this._isSuccess.GetValueOrDefault();
        }

        public void setIsSuccess(bool value)
        {
            this._isSuccess = new bool?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool isSuccessSpecified
        {
            get
            {
                return this._isSuccess.HasValue;
            }
            set
            {
                // Toggles only on a change: true on an unset field stores false, false drops any
                // value, and true on a field already set keeps it.
                if (value == !this._isSuccess.HasValue)
                {
                    this._isSuccess = value ? new bool?(this.isSuccess) : null;
                }
            }
        }

        private bool ShouldSerializeisSuccess()
        {
            return this.isSuccessSpecified;
        }

        private void ResetisSuccess()
        {
            this.isSuccessSpecified = false;
        }

        public override int _msgid()
        {
            return 0x1292;
        }
    }
}
