/*
 * Pair of an optional string key and an optional double value describing a buff property. Each
 * field keeps a nullable backing store, so the Specified properties can report whether it was
 * assigned. Getters fall back to an empty string or 0 when a field is unset. UpdateDBuffProp
 * overlays only the assigned fields of another instance onto this one.
 */
using System;
namespace msg
{
    /// <summary>
    /// buff propety
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DBuffProp")]
    public class DBuffProp : Utils.msg_base
    {
        public DBuffProp() {}
        
        /// <summary>
        /// Copies buffKey and buffValue, each only when target has it set.
        /// </summary>
        public void UpdateDBuffProp(DBuffProp target)
        {
            if(target.buffKeySpecified)
            {
                this._buffKey = target.buffKey;
            }
            if(target.buffValueSpecified)
            {
                this._buffValue = target.buffValue;
            }
        }
        private string _buffKey;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string buffKey
        {
            // Reading never yields null, so callers cannot tell an unset key from one set to an
            // empty string; check buffKeySpecified instead.
            get { return _buffKey ?? string.Empty; }
            set { _buffKey = value; }
        }
        public string getBuffKey()
        {
            return _buffKey ?? string.Empty;
        }
        /// <summary>
        /// Passing null here makes the key unset again, since buffKeySpecified only tests for null.
        /// </summary>
        public void setBuffKey(string value)
        {
            this._buffKey = value;
        }
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool buffKeySpecified
        {
            get { return this._buffKey != null; }
            set
            {
                // Assigning true on an unset key stores the empty-string fallback so the key
                // becomes specified; assigning false clears it to null; any other case is a no-op.
                if (value == (this._buffKey == null))
                {
                    this._buffKey = value
                        ? this.buffKey
                        : null;
                }
            }
        }
        /// <summary>
        /// Follows the ShouldSerialize/Reset naming pattern that serializers such as protobuf-net
        /// look for, so an unset key is left out of output.
        /// </summary>
        private bool ShouldSerializebuffKey() { return this.buffKeySpecified; }
        private void ResetbuffKey() { this.buffKeySpecified = false; }
        
        private double? _buffValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buffValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double buffValue
        {
            // An unset value reads as 0.0, the same as an explicit zero; buffValueSpecified tells
            // them apart.
            get { return _buffValue ?? default(double); }
            set { _buffValue = value; }
        }
        public double getBuffValue()
        {
            return _buffValue ?? default(double);
        }
        public void setBuffValue(double value)
        {
            this._buffValue = value;
        }
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool buffValueSpecified
        {
            get { return this._buffValue != null; }
            set
            {
                if (value == (this._buffValue == null))
                {
                    this._buffValue = value
                        ? this.buffValue
                        : default(double?);
                }
            }
        }
        private bool ShouldSerializebuffValue() { return this.buffValueSpecified; }
        private void ResetbuffValue() { this.buffValueSpecified = false; }
    }
}
