/*
 * Declares protobuf-net message contracts for the ride, PK status and counter-human exchanges,
 * plus a lone result message named SCChongWuInDisplay. Every class extends Utils.msg_base. All of
 * them except DRideProp and DRide override _msgid to return their MsgDef constant; those two
 * appear only as values nested inside other messages. Each field lives in a private backing field
 * that is reached both through a protobuf property and through a get/set method pair over the same
 * storage. Optional scalars use nullable backing fields with a Specified flag, and repeated fields
 * are read-only lists filled in place. The Update methods merge another instance into this one:
 * required scalars are always copied, while optional values and lists are copied only when the
 * source holds them.
 */
namespace msg
{

    /// <summary>
    /// Holds one required int. With IsRequired true, protobuf-net writes field 1 even when result
    /// is 0, so a decoded message always carries it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCChongWuInDisplay")]
    public class SCChongWuInDisplay : Utils.msg_base
    {

        public SCChongWuInDisplay() { }

        /// <summary>
        /// Copies result unconditionally. A null target throws NullReferenceException on the first
        /// property read, and this holds for every Update method here that reads a target member.
        /// </summary>
        public void UpdateSCChongWuInDisplay(SCChongWuInDisplay target)
        {
            this._result = target.result;
        }

        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// getResult and setResult use the same backing field as the result property, so the method
        /// form and the property form are interchangeable throughout these classes.
        /// </summary>
        public int getResult()
        {
            return this._result;
        }

        public void setResult(int value)
        {
            this._result = value;
        }

        /// <summary>
        /// Returns this type's identifier from MsgDef rather than a literal, so the number is
        /// defined in one place.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCChongWuInDisplay;
        }

    }

    /// <summary>
    /// Index/value pair held in the DRide and SCWashRide lists. It has no _msgid override, so it
    /// travels only nested inside other messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "DRideProp")]
    public class DRideProp : Utils.msg_base
    {

        public DRideProp() { }

        /// <summary>
        /// Both fields are required, so both are copied without any presence check.
        /// </summary>
        public void UpdateDRideProp(DRideProp target)
        {
            this._propIndex = target.propIndex;
            this._propValue = target.propValue;
        }

        private int _propIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "propIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int propIndex
        {
            get { return _propIndex; }
            set { _propIndex = value; }
        }

        public int getPropIndex()
        {
            return this._propIndex;
        }

        public void setPropIndex(int value)
        {
            this._propIndex = value;
        }

        private float _propValue;
        /// <summary>
        /// FixedSize writes the float as a 4-byte fixed32 field. Protobuf has no varint form for
        /// floats.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "propValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float propValue
        {
            get { return _propValue; }
            set { _propValue = value; }
        }

        public float getPropValue()
        {
            return this._propValue;
        }

        public void setPropValue(float value)
        {
            this._propValue = value;
        }

    }

    /// <summary>
    /// Record with two required ints, one optional int and three repeated DRideProp lists. It is
    /// nested in SCOpenRideCollection.rides, SCAcquireRide.ride and SCWashRideConfirm.ride.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "DRide")]
    public class DRide : Utils.msg_base
    {

        public DRide() { }

        /// <summary>
        /// Merges rather than overwrites. rideSn and combat always take target's values, and
        /// belonged is copied only when target has it set. Each list is replaced only when target's
        /// list is non-empty, so an empty list in target leaves this instance's list untouched. The
        /// entries added are the same DRideProp references as in target, not copies, so editing one
        /// entry shows in both objects. If target is this object, Clear empties the shared list
        /// before the loop reads it, and the lists end empty.
        /// </summary>
        public void UpdateDRide(DRide target)
        {
            this._rideSn = target.rideSn;
            this._combat = target.combat;
            // Skips the copy when target.belonged is unset, so a value already held here survives.
            // An explicit 0 in target counts as set and is copied.
            if (target.belongedSpecified)
            {
                this._belonged = target.belonged;
            }
            // Clear comes first so the result matches target's list instead of growing it. For
            // example, if this has 3 entries and target has 2, this ends with exactly target's 2.
            if (target.finalProp.Count > 0)
            {
                this._finalProp.Clear();
                for (int i = 0; i < target.finalProp.Count; i++)
                {
                    this._finalProp.Add(target.finalProp[i]);
                }
            }
            // Same replace-only-when-non-empty rule as finalProp.
            if (target.washProp.Count > 0)
            {
                this._washProp.Clear();
                for (int i = 0; i < target.washProp.Count; i++)
                {
                    this._washProp.Add(target.washProp[i]);
                }
            }
            // Same rule again. A target with an empty temporalProp cannot empty this one through
            // UpdateDRide.
            if (target.temporalProp.Count > 0)
            {
                this._temporalProp.Clear();
                for (int i = 0; i < target.temporalProp.Count; i++)
                {
                    this._temporalProp.Add(target.temporalProp[i]);
                }
            }
        }

        private int _rideSn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "rideSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rideSn
        {
            get { return _rideSn; }
            set { _rideSn = value; }
        }

        public int getRideSn()
        {
            return this._rideSn;
        }

        public void setRideSn(int value)
        {
            this._rideSn = value;
        }

        private int _combat;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combat
        {
            get { return _combat; }
            set { _combat = value; }
        }

        public int getCombat()
        {
            return this._combat;
        }

        public void setCombat(int value)
        {
            this._combat = value;
        }

        /// <summary>
        /// Null means the field was absent on the wire or never set. In that case the getter
        /// reports 0, so use belongedSpecified to tell an absent value from an explicit 0.
        /// </summary>
        private int? _belonged;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "belonged", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int belonged
        {
            get { return _belonged ?? default(int); }
            set { _belonged = value; }
        }

        /// <summary>
        /// Gives the same result as the belonged getter, written as an explicit null check.
        /// </summary>
        public int getBelonged()
        {
            return _belonged == null ? default(int) : this._belonged.Value;
        }

        public void setBelonged(int value)
        {
            this._belonged = value;
        }

        /// <summary>
        /// XmlIgnore and Browsable(false) hide this helper from XML serialization and property
        /// grids. It is a presence flag, not a message field.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool belongedSpecified
        {
            get { return _belonged != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // unset field stores belonged, which reads 0 at that moment, so the field becomes an
            // explicit 0. Setting false drops the value to null. Setting true when the field
            // already holds 7 keeps 7.
            set { if (value == (_belonged == null)) _belonged = value ? belonged : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize{Name} and Reset{Name} by name. These private methods
        /// make it skip an unset belonged when writing and clear it on reset, and renaming them
        /// breaks that link.
        /// </summary>
        private bool ShouldSerializebelonged() { return belongedSpecified; }
        private void Resetbelonged() { belongedSpecified = false; }

        /// <summary>
        /// Read-only and exposed with a getter only. The list instance lives as long as the
        /// message, protobuf-net adds decoded items into it, and callers change its contents with
        /// Clear and Add rather than assigning a new list.
        /// </summary>
        private readonly System.Collections.Generic.List<DRideProp> _finalProp = new System.Collections.Generic.List<DRideProp>();
        [global::ProtoBuf.ProtoMember(4, Name = "finalProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<DRideProp> finalProp
        {
            get { return _finalProp; }
        }

        private readonly System.Collections.Generic.List<DRideProp> _washProp = new System.Collections.Generic.List<DRideProp>();
        [global::ProtoBuf.ProtoMember(5, Name = "washProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<DRideProp> washProp
        {
            get { return _washProp; }
        }

        private readonly System.Collections.Generic.List<DRideProp> _temporalProp = new System.Collections.Generic.List<DRideProp>();
        [global::ProtoBuf.ProtoMember(6, Name = "temporalProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<DRideProp> temporalProp
        {
            get { return _temporalProp; }
        }

    }

    /// <summary>
    /// Has no fields, so it serializes to an empty body and is told apart only by its _msgid.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CSOpenRideCollection")]
    public class CSOpenRideCollection : Utils.msg_base
    {

        public CSOpenRideCollection() { }

        /// <summary>
        /// No fields, so there is nothing to copy.
        /// </summary>
        public void UpdateCSOpenRideCollection(CSOpenRideCollection target)
        {
        }

        public override int _msgid()
        {
            return MsgDef.CSOpenRideCollection;
        }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCOpenRideCollection")]
    public class SCOpenRideCollection : Utils.msg_base
    {

        public SCOpenRideCollection() { }

        /// <summary>
        /// rides is replaced only when target has at least one entry, while timeLeft is always
        /// copied. The DRide objects are shared by reference, not merged through UpdateDRide the
        /// way SCAcquireRide handles its single ride.
        /// </summary>
        public void UpdateSCOpenRideCollection(SCOpenRideCollection target)
        {
            if (target.rides.Count > 0)
            {
                this._rides.Clear();
                for (int i = 0; i < target.rides.Count; i++)
                {
                    this._rides.Add(target.rides[i]);
                }
            }
            this._timeLeft = target.timeLeft;
        }

        private readonly System.Collections.Generic.List<DRide> _rides = new System.Collections.Generic.List<DRide>();
        [global::ProtoBuf.ProtoMember(1, Name = "rides", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<DRide> rides
        {
            get { return _rides; }
        }

        private int _timeLeft;
        /// <summary>
        /// Required, so it is written even when 0, unlike the optional timeLeft in SCWashRide.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "timeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int timeLeft
        {
            get { return _timeLeft; }
            set { _timeLeft = value; }
        }

        public int getTimeLeft()
        {
            return this._timeLeft;
        }

        public void setTimeLeft(int value)
        {
            this._timeLeft = value;
        }

        public override int _msgid()
        {
            return MsgDef.SCOpenRideCollection;
        }

    }

    /// <summary>
    /// Carries one required rideSn under the CSAcquireRide id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CSAcquireRide")]
    public class CSAcquireRide : Utils.msg_base
    {

        public CSAcquireRide() { }

        public void UpdateCSAcquireRide(CSAcquireRide target)
        {
            this._rideSn = target.rideSn;
        }

        private int _rideSn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "rideSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rideSn
        {
            get { return _rideSn; }
            set { _rideSn = value; }
        }

        public int getRideSn()
        {
            return this._rideSn;
        }

        public void setRideSn(int value)
        {
            this._rideSn = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSAcquireRide;
        }

    }

    /// <summary>
    /// Pairs an optional nested DRide with an optional diamond count, and either may be absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCAcquireRide")]
    public class SCAcquireRide : Utils.msg_base
    {

        public SCAcquireRide() { }

        /// <summary>
        /// Merges target.ride into this message's own DRide, creating one on first use, instead of
        /// storing target's reference. The rules of UpdateDRide therefore apply: a target ride with
        /// an empty washProp leaves the existing washProp in place. A null target.ride leaves _ride
        /// as it was, and diamond is copied only when target has it set.
        /// </summary>
        public void UpdateSCAcquireRide(SCAcquireRide target)
        {
            if (target.ride != null)
            {
                if (this._ride == null) { this._ride = new DRide(); }
                this._ride.UpdateDRide(target.ride);
            }
            if (target.diamondSpecified)
            {
                this._diamond = target.diamond;
            }
        }

        private DRide _ride;
        /// <summary>
        /// Optional nested message where null means absent. DefaultValue(null) declares null as the
        /// default for this property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "ride", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRide ride
        {
            get { return _ride; }
            set { _ride = value; }
        }

        public DRide getRide()
        {
            return this._ride;
        }

        public void setRide(DRide value)
        {
            this._ride = value;
        }

        /// <summary>
        /// Nullable so that diamondSpecified can tell an absent diamond from 0.
        /// </summary>
        private int? _diamond;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond ?? default(int); }
            set { _diamond = value; }
        }

        public int getDiamond()
        {
            return _diamond == null ? default(int) : this._diamond.Value;
        }

        public void setDiamond(int value)
        {
            this._diamond = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool diamondSpecified
        {
            get { return _diamond != null; }
            // Same toggle rule as belongedSpecified. Setting true on an unset field stores 0, and
            // setting false clears it.
            set { if (value == (_diamond == null)) _diamond = value ? diamond : (int?)null; }
        }
        private bool ShouldSerializediamond() { return diamondSpecified; }
        private void Resetdiamond() { diamondSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.SCAcquireRide;
        }

    }

    /// <summary>
    /// Carries only the required rideSn.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CSOnRide")]
    public class CSOnRide : Utils.msg_base
    {

        public CSOnRide() { }

        public void UpdateCSOnRide(CSOnRide target)
        {
            this._rideSn = target.rideSn;
        }

        private int _rideSn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "rideSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rideSn
        {
            get { return _rideSn; }
            set { _rideSn = value; }
        }

        public int getRideSn()
        {
            return this._rideSn;
        }

        public void setRideSn(int value)
        {
            this._rideSn = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSOnRide;
        }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCOnRide")]
    public class SCOnRide : Utils.msg_base
    {

        public SCOnRide() { }

        /// <summary>
        /// Copies the single required field with no presence check.
        /// </summary>
        public void UpdateSCOnRide(SCOnRide target)
        {
            this._rideSn = target.rideSn;
        }

        private int _rideSn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "rideSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rideSn
        {
            get { return _rideSn; }
            set { _rideSn = value; }
        }

        public int getRideSn()
        {
            return this._rideSn;
        }

        public void setRideSn(int value)
        {
            this._rideSn = value;
        }

        public override int _msgid()
        {
            return MsgDef.SCOnRide;
        }

    }

    /// <summary>
    /// No fields. The message id alone makes up the request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CSOffRide")]
    public class CSOffRide : Utils.msg_base
    {

        public CSOffRide() { }

        public void UpdateCSOffRide(CSOffRide target)
        {
        }

        public override int _msgid()
        {
            return MsgDef.CSOffRide;
        }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCOffRide")]
    public class SCOffRide : Utils.msg_base
    {

        public SCOffRide() { }

        /// <summary>
        /// result is required, so it is copied unconditionally, as in SCChongWuInDisplay.
        /// </summary>
        public void UpdateSCOffRide(SCOffRide target)
        {
            this._result = target.result;
        }

        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        public int getResult()
        {
            return this._result;
        }

        public void setResult(int value)
        {
            this._result = value;
        }

        public override int _msgid()
        {
            return MsgDef.SCOffRide;
        }

    }

    /// <summary>
    /// Two required ints followed by a repeated list of ints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CSWashRide")]
    public class CSWashRide : Utils.msg_base
    {

        public CSWashRide() { }

        /// <summary>
        /// type and rideSn are always copied. lockPropIndexes is replaced only when target has
        /// entries, so an empty target list cannot clear a filled one through this method.
        /// </summary>
        public void UpdateCSWashRide(CSWashRide target)
        {
            this._type = target.type;
            this._rideSn = target.rideSn;
            if (target.lockPropIndexes.Count > 0)
            {
                this._lockPropIndexes.Clear();
                for (int i = 0; i < target.lockPropIndexes.Count; i++)
                {
                    this._lockPropIndexes.Add(target.lockPropIndexes[i]);
                }
            }
        }

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        public int getType()
        {
            return this._type;
        }

        public void setType(int value)
        {
            this._type = value;
        }

        private int _rideSn;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "rideSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rideSn
        {
            get { return _rideSn; }
            set { _rideSn = value; }
        }

        public int getRideSn()
        {
            return this._rideSn;
        }

        public void setRideSn(int value)
        {
            this._rideSn = value;
        }

        private readonly System.Collections.Generic.List<int> _lockPropIndexes = new System.Collections.Generic.List<int>();
        /// <summary>
        /// The int list has no IsPacked, so protobuf-net writes each index as its own tagged
        /// varint. Under TwosComplement a negative index takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = "lockPropIndexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> lockPropIndexes
        {
            get { return _lockPropIndexes; }
        }

        public override int _msgid()
        {
            return MsgDef.CSWashRide;
        }

    }

    /// <summary>
    /// Returns a rideSn, a repeated DRideProp list and an optional timeLeft.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCWashRide")]
    public class SCWashRide : Utils.msg_base
    {

        public SCWashRide() { }

        /// <summary>
        /// rideSn is always copied, temporalProp is replaced only when non-empty, and timeLeft is
        /// copied only when set in target.
        /// </summary>
        public void UpdateSCWashRide(SCWashRide target)
        {
            this._rideSn = target.rideSn;
            if (target.temporalProp.Count > 0)
            {
                this._temporalProp.Clear();
                for (int i = 0; i < target.temporalProp.Count; i++)
                {
                    this._temporalProp.Add(target.temporalProp[i]);
                }
            }
            if (target.timeLeftSpecified)
            {
                this._timeLeft = target.timeLeft;
            }
        }

        private int _rideSn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "rideSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rideSn
        {
            get { return _rideSn; }
            set { _rideSn = value; }
        }

        public int getRideSn()
        {
            return this._rideSn;
        }

        public void setRideSn(int value)
        {
            this._rideSn = value;
        }

        private readonly System.Collections.Generic.List<DRideProp> _temporalProp = new System.Collections.Generic.List<DRideProp>();
        [global::ProtoBuf.ProtoMember(2, Name = "temporalProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<DRideProp> temporalProp
        {
            get { return _temporalProp; }
        }

        /// <summary>
        /// Optional here, unlike the required timeLeft in SCOpenRideCollection. getTimeLeft returns
        /// 0 both for an absent field and for an explicit 0.
        /// </summary>
        private int? _timeLeft;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "timeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int timeLeft
        {
            get { return _timeLeft ?? default(int); }
            set { _timeLeft = value; }
        }

        public int getTimeLeft()
        {
            return _timeLeft == null ? default(int) : this._timeLeft.Value;
        }

        public void setTimeLeft(int value)
        {
            this._timeLeft = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timeLeftSpecified
        {
            get { return _timeLeft != null; }
            // Switching the flag on from unset stores 0, and switching it off sets the value back
            // to null.
            set { if (value == (_timeLeft == null)) _timeLeft = value ? timeLeft : (int?)null; }
        }
        private bool ShouldSerializetimeLeft() { return timeLeftSpecified; }
        private void ResettimeLeft() { timeLeftSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.SCWashRide;
        }

    }

    /// <summary>
    /// Two required ints, both always present on the wire, even at 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CSWashRideConfirm")]
    public class CSWashRideConfirm : Utils.msg_base
    {

        public CSWashRideConfirm() { }

        /// <summary>
        /// Both fields are required, so both are copied without a check.
        /// </summary>
        public void UpdateCSWashRideConfirm(CSWashRideConfirm target)
        {
            this._rideSn = target.rideSn;
            this._confirm = target.confirm;
        }

        private int _rideSn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "rideSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rideSn
        {
            get { return _rideSn; }
            set { _rideSn = value; }
        }

        public int getRideSn()
        {
            return this._rideSn;
        }

        public void setRideSn(int value)
        {
            this._rideSn = value;
        }

        private int _confirm;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "confirm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int confirm
        {
            get { return _confirm; }
            set { _confirm = value; }
        }

        public int getConfirm()
        {
            return this._confirm;
        }

        public void setConfirm(int value)
        {
            this._confirm = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSWashRideConfirm;
        }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCWashRideConfirm")]
    public class SCWashRideConfirm : Utils.msg_base
    {

        public SCWashRideConfirm() { }

        /// <summary>
        /// Same merge as in SCAcquireRide: a non-null target.ride is folded into this message's own
        /// DRide, created on first use. A null target.ride skips the merge and keeps the current
        /// one.
        /// </summary>
        public void UpdateSCWashRideConfirm(SCWashRideConfirm target)
        {
            if (target.ride != null)
            {
                if (this._ride == null) { this._ride = new DRide(); }
                this._ride.UpdateDRide(target.ride);
            }
        }

        private DRide _ride;
        /// <summary>
        /// Marked required, yet after construction _ride is null until it is assigned or decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ride", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DRide ride
        {
            get { return _ride; }
            set { _ride = value; }
        }

        public DRide getRide()
        {
            return this._ride;
        }

        public void setRide(DRide value)
        {
            this._ride = value;
        }

        public override int _msgid()
        {
            return MsgDef.SCWashRideConfirm;
        }

    }

    /// <summary>
    /// Carries one optional pkStatus. When it is unset, the message body is empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CSPKStatus")]
    public class CSPKStatus : Utils.msg_base
    {

        public CSPKStatus() { }

        /// <summary>
        /// Copies pkStatus only when target has it, so an unset target leaves the current value.
        /// </summary>
        public void UpdateCSPKStatus(CSPKStatus target)
        {
            if (target.pkStatusSpecified)
            {
                this._pkStatus = target.pkStatus;
            }
        }

        private int? _pkStatus;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "pkStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pkStatus
        {
            get { return _pkStatus ?? default(int); }
            set { _pkStatus = value; }
        }

        public int getPkStatus()
        {
            return _pkStatus == null ? default(int) : this._pkStatus.Value;
        }

        public void setPkStatus(int value)
        {
            this._pkStatus = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pkStatusSpecified
        {
            get { return _pkStatus != null; }
            // Same toggle rule: true on an unset field stores 0, false clears it.
            set { if (value == (_pkStatus == null)) _pkStatus = value ? pkStatus : (int?)null; }
        }
        private bool ShouldSerializepkStatus() { return pkStatusSpecified; }
        private void ResetpkStatus() { pkStatusSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.CSPKStatus;
        }

    }

    /// <summary>
    /// Three independent optional fields of types int, bool and long.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCPKStatus")]
    public class SCPKStatus : Utils.msg_base
    {

        public SCPKStatus() { }

        /// <summary>
        /// Each field is copied independently when set in target. A target carrying only isSuccess
        /// updates isSuccess and leaves pkStatus and humanId as they were.
        /// </summary>
        public void UpdateSCPKStatus(SCPKStatus target)
        {
            if (target.pkStatusSpecified)
            {
                this._pkStatus = target.pkStatus;
            }
            if (target.isSuccessSpecified)
            {
                this._isSuccess = target.isSuccess;
            }
            if (target.humanIdSpecified)
            {
                this._humanId = target.humanId;
            }
        }

        private int? _pkStatus;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "pkStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pkStatus
        {
            get { return _pkStatus ?? default(int); }
            set { _pkStatus = value; }
        }

        public int getPkStatus()
        {
            return _pkStatus == null ? default(int) : this._pkStatus.Value;
        }

        public void setPkStatus(int value)
        {
            this._pkStatus = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pkStatusSpecified
        {
            get { return _pkStatus != null; }
            set { if (value == (_pkStatus == null)) _pkStatus = value ? pkStatus : (int?)null; }
        }
        private bool ShouldSerializepkStatus() { return pkStatusSpecified; }
        private void ResetpkStatus() { pkStatusSpecified = false; }

        private bool? _isSuccess;
        /// <summary>
        /// bool? lets an absent isSuccess differ from false. DataFormat.Default writes it as a
        /// varint of 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess ?? default(bool); }
            set { _isSuccess = value; }
        }

        public bool getIsSuccess()
        {
            return _isSuccess == null ? default(bool) : this._isSuccess.Value;
        }

        public void setIsSuccess(bool value)
        {
            this._isSuccess = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isSuccessSpecified
        {
            get { return _isSuccess != null; }
            // For a bool, switching Specified on from unset stores false.
            set { if (value == (_isSuccess == null)) _isSuccess = value ? isSuccess : (bool?)null; }
        }
        private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
        private void ResetisSuccess() { isSuccessSpecified = false; }

        private long? _humanId;
        /// <summary>
        /// 64-bit value written as a plain varint under TwosComplement, so a negative id takes ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long humanId
        {
            get { return _humanId ?? default(long); }
            set { _humanId = value; }
        }

        public long getHumanId()
        {
            return _humanId == null ? default(long) : this._humanId.Value;
        }

        public void setHumanId(long value)
        {
            this._humanId = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool humanIdSpecified
        {
            get { return _humanId != null; }
            // Switching on from unset stores 0L. Switching off clears the stored id.
            set { if (value == (_humanId == null)) _humanId = value ? humanId : (long?)null; }
        }
        private bool ShouldSerializehumanId() { return humanIdSpecified; }
        private void ResethumanId() { humanIdSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.SCPKStatus;
        }

    }

    /// <summary>
    /// Carries one optional 64-bit humanId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCPKAddCounterHuman")]
    public class SCPKAddCounterHuman : Utils.msg_base
    {

        public SCPKAddCounterHuman() { }

        /// <summary>
        /// Leaves the held humanId in place when target's is unset.
        /// </summary>
        public void UpdateSCPKAddCounterHuman(SCPKAddCounterHuman target)
        {
            if (target.humanIdSpecified)
            {
                this._humanId = target.humanId;
            }
        }

        private long? _humanId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long humanId
        {
            get { return _humanId ?? default(long); }
            set { _humanId = value; }
        }

        public long getHumanId()
        {
            return _humanId == null ? default(long) : this._humanId.Value;
        }

        public void setHumanId(long value)
        {
            this._humanId = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool humanIdSpecified
        {
            get { return _humanId != null; }
            set { if (value == (_humanId == null)) _humanId = value ? humanId : (long?)null; }
        }
        private bool ShouldSerializehumanId() { return humanIdSpecified; }
        private void ResethumanId() { humanIdSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.SCPKAddCounterHuman;
        }

    }

    /// <summary>
    /// Carries a repeated list of 64-bit ids.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SCPKRemoveCounterHuman")]
    public class SCPKRemoveCounterHuman : Utils.msg_base
    {

        public SCPKRemoveCounterHuman() { }

        /// <summary>
        /// Replaces humanIds only when target has entries. The longs are copied by value, so later
        /// edits to target's list do not affect this one.
        /// </summary>
        public void UpdateSCPKRemoveCounterHuman(SCPKRemoveCounterHuman target)
        {
            if (target.humanIds.Count > 0)
            {
                this._humanIds.Clear();
                for (int i = 0; i < target.humanIds.Count; i++)
                {
                    this._humanIds.Add(target.humanIds[i]);
                }
            }
        }

        private readonly System.Collections.Generic.List<long> _humanIds = new System.Collections.Generic.List<long>();
        /// <summary>
        /// Repeated longs without IsPacked, so each id is written as its own tagged varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = "humanIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<long> humanIds
        {
            get { return _humanIds; }
        }

        public override int _msgid()
        {
            return MsgDef.SCPKRemoveCounterHuman;
        }

    }

}
