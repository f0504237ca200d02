/*
 * Defines protobuf-net message contracts for pet data: a pet's current stats, its attribute and
 * skill data, a list of pellet serial numbers, and a field-less request message. Each scalar field
 * is stored as a nullable int, where null means "not set" and is kept apart from a real 0. The
 * public property reads 0 for an unset field, the matching Specified flag shows whether it was
 * set, and the ShouldSerialize/Reset pair lets the serializer leave unset fields off the wire. The
 * Update methods merge another instance into this one field by field, and list fields are replaced
 * as a whole only when the source list has items.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace msg
{
    [Serializable, ProtoContract(Name = @"DBasicPetProperty")]
    public partial class DBasicPetProperty : Utils.msg_base
    {
        /// <summary>
        /// Null means the field was never set (or was cleared); the curHP property reads it as 0,
        /// so only curHPSpecified can tell "unset" from a real 0.
        /// </summary>
        private int? _curHP = null;
        private int? _curMP = null;
        private int? _curExp = null;
        private int? _physicalDamage = null;
        private int? _physicalDefence = null;
        private int? _magicDamage = null;
        private int? _magicDefence = null;
        private int? _speed = null;
        public DBasicPetProperty() { }
        /// <summary>
        /// Copies only the fields that are set in target and leaves the rest as they are, so a
        /// partial update can be merged over a full one. Example: this holds curHP 50 and speed 3,
        /// and target has only speed 7 set; afterwards curHP is still 50 and speed is 7. A null
        /// target throws NullReferenceException on the first access.
        /// </summary>
        public void UpdateDBasicPetProperty(DBasicPetProperty target)
        {
            if (target.curHPSpecified)
                _curHP = target.curHP;

            if (target.curMPSpecified)
                _curMP = target.curMP;

            if (target.curExpSpecified)
                _curExp = target.curExp;

            if (target.physicalDamageSpecified)
                _physicalDamage = target.physicalDamage;

            if (target.physicalDefenceSpecified)
                _physicalDefence = target.physicalDefence;

            if (target.magicDamageSpecified)
                _magicDamage = target.magicDamage;

            if (target.magicDefenceSpecified)
                _magicDefence = target.magicDefence;

            if (target.speedSpecified)
                _speed = target.speed;

        }

        /// <summary>
        /// Tag 1 on the wire. TwosComplement writes a plain varint, so a negative value takes ten
        /// bytes rather than the short zigzag form.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"curHP", DataFormat = DataFormat.TwosComplement)]
        public int curHP
        {
            // Returns 0 while unset, so reading the property alone loses the unset state.
            get { return _curHP ?? default(int); }
            // Any assignment, including 0, marks the field as specified and so serializes it.
            set { _curHP = value; }
        }
        /// <summary>
        /// Plain method forms of the curHP property, with the same 0-when-unset read and the same
        /// marking on write.
        /// </summary>
        public int getCurHP() { return _curHP ?? default(int); }
        public void setCurHP(int value) { _curHP = value; }

        /// <summary>
        /// XmlIgnore keeps this flag out of XML output; Browsable(false) hides it from property
        /// grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool curHPSpecified
        {
            // True once a value has been assigned by the setter, by Update or by deserialization.
            get { return _curHP != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true on
                // an unset field stores 0 (the getter's default). Setting false on a set field
                // clears it to null. Setting true on a field that is already set keeps its value.
                if (value == (_curHP == null))
                    _curHP = value ? this.curHP : (int?)null;
            }
        }
        /// <summary>
        /// Found by name through the ShouldSerialize/Reset convention, so an unset curHP is skipped
        /// when writing and Reset returns it to unset.
        /// </summary>
        private bool ShouldSerializecurHP() { return curHPSpecified; }
        private void ResetcurHP() { curHPSpecified = false; }

        /// <summary>
        /// Tag 2. Uses the same nullable, Specified and ShouldSerialize pattern as curHP.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"curMP", DataFormat = DataFormat.TwosComplement)]
        public int curMP
        {
            get { return _curMP ?? default(int); }
            set { _curMP = value; }
        }
        public int getCurMP() { return _curMP ?? default(int); }
        public void setCurMP(int value) { _curMP = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool curMPSpecified
        {
            get { return _curMP != null; }
            set
            {
                // Same state-change rule as curHPSpecified: true on an unset field stores 0, and
                // false on a set field clears it.
                if (value == (_curMP == null))
                    _curMP = value ? this.curMP : (int?)null;
            }
        }
        private bool ShouldSerializecurMP() { return curMPSpecified; }
        private void ResetcurMP() { curMPSpecified = false; }

        /// <summary>
        /// Tag 3, with the same nullable pattern.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"curExp", DataFormat = DataFormat.TwosComplement)]
        public int curExp
        {
            get { return _curExp ?? default(int); }
            set { _curExp = value; }
        }
        public int getCurExp() { return _curExp ?? default(int); }
        public void setCurExp(int value) { _curExp = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool curExpSpecified
        {
            get { return _curExp != null; }
            set
            {
                // Takes effect only on a real change of state, as with the other Specified
                // setters.
                if (value == (_curExp == null))
                    _curExp = value ? this.curExp : (int?)null;
            }
        }
        private bool ShouldSerializecurExp() { return curExpSpecified; }
        private void ResetcurExp() { curExpSpecified = false; }

        /// <summary>
        /// Tag 4, with the same nullable pattern.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"physicalDamage", DataFormat = DataFormat.TwosComplement)]
        public int physicalDamage
        {
            get { return _physicalDamage ?? default(int); }
            set { _physicalDamage = value; }
        }
        public int getPhysicalDamage() { return _physicalDamage ?? default(int); }
        public void setPhysicalDamage(int value) { _physicalDamage = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool physicalDamageSpecified
        {
            get { return _physicalDamage != null; }
            set
            {
                if (value == (_physicalDamage == null))
                    _physicalDamage = value ? this.physicalDamage : (int?)null;
            }
        }
        private bool ShouldSerializephysicalDamage() { return physicalDamageSpecified; }
        private void ResetphysicalDamage() { physicalDamageSpecified = false; }

        /// <summary>
        /// Tag 5, with the same nullable pattern.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"physicalDefence", DataFormat = DataFormat.TwosComplement)]
        public int physicalDefence
        {
            get { return _physicalDefence ?? default(int); }
            set { _physicalDefence = value; }
        }
        public int getPhysicalDefence() { return _physicalDefence ?? default(int); }
        public void setPhysicalDefence(int value) { _physicalDefence = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool physicalDefenceSpecified
        {
            get { return _physicalDefence != null; }
            set
            {
                if (value == (_physicalDefence == null))
                    _physicalDefence = value ? this.physicalDefence : (int?)null;
            }
        }
        private bool ShouldSerializephysicalDefence() { return physicalDefenceSpecified; }
        private void ResetphysicalDefence() { physicalDefenceSpecified = false; }

        /// <summary>
        /// Tag 6, with the same nullable pattern.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"magicDamage", DataFormat = DataFormat.TwosComplement)]
        public int magicDamage
        {
            get { return _magicDamage ?? default(int); }
            set { _magicDamage = value; }
        }
        public int getMagicDamage() { return _magicDamage ?? default(int); }
        public void setMagicDamage(int value) { _magicDamage = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool magicDamageSpecified
        {
            get { return _magicDamage != null; }
            set
            {
                if (value == (_magicDamage == null))
                    _magicDamage = value ? this.magicDamage : (int?)null;
            }
        }
        private bool ShouldSerializemagicDamage() { return magicDamageSpecified; }
        private void ResetmagicDamage() { magicDamageSpecified = false; }

        /// <summary>
        /// Tag 7, with the same nullable pattern.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"magicDefence", DataFormat = DataFormat.TwosComplement)]
        public int magicDefence
        {
            get { return _magicDefence ?? default(int); }
            set { _magicDefence = value; }
        }
        public int getMagicDefence() { return _magicDefence ?? default(int); }
        public void setMagicDefence(int value) { _magicDefence = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool magicDefenceSpecified
        {
            get { return _magicDefence != null; }
            set
            {
                if (value == (_magicDefence == null))
                    _magicDefence = value ? this.magicDefence : (int?)null;
            }
        }
        private bool ShouldSerializemagicDefence() { return magicDefenceSpecified; }
        private void ResetmagicDefence() { magicDefenceSpecified = false; }

        /// <summary>
        /// Tag 8 and the last scalar of this contract, with the same nullable pattern.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"speed", DataFormat = DataFormat.TwosComplement)]
        public int speed
        {
            get { return _speed ?? default(int); }
            set { _speed = value; }
        }
        public int getSpeed() { return _speed ?? default(int); }
        public void setSpeed(int value) { _speed = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool speedSpecified
        {
            get { return _speed != null; }
            set
            {
                // If speed is unset and speedSpecified is set to true, speed becomes 0, not a
                // value held before an earlier clear.
                if (value == (_speed == null))
                    _speed = value ? this.speed : (int?)null;
            }
        }
        private bool ShouldSerializespeed() { return speedSpecified; }
        private void Resetspeed() { speedSpecified = false; }

    }

    [Serializable, ProtoContract(Name = @"DPropertySkill")]
    public partial class DPropertySkill : Utils.msg_base
    {
        /// <summary>
        /// Seven nullable scalars, each with the same meaning as in DBasicPetProperty: null means
        /// unset and reads as 0.
        /// </summary>
        private int? _attackProperty = null;
        private int? _defendProperty = null;
        private int? _physicsProperty = null;
        private int? _magicProperty = null;
        private int? _speedProperty = null;
        private int? _petGrowth = null;
        private int? _petLife = null;
        /// <summary>
        /// Readonly, so this list instance lives as long as the object; callers and the serializer
        /// work on it in place.
        /// </summary>
        private readonly List<int> _skillSNList = new List<int>();
        public DPropertySkill() { }
        /// <summary>
        /// Scalars merge as in UpdateDBasicPetProperty. The list is replaced only when target's
        /// list has items, so an empty list in target can never clear this one. Example: this holds
        /// [1, 2]; a target holding [] leaves [1, 2], and a target holding [5] gives [5].
        /// </summary>
        public void UpdateDPropertySkill(DPropertySkill target)
        {
            if (target.attackPropertySpecified)
                _attackProperty = target.attackProperty;

            if (target.defendPropertySpecified)
                _defendProperty = target.defendProperty;

            if (target.physicsPropertySpecified)
                _physicsProperty = target.physicsProperty;

            if (target.magicPropertySpecified)
                _magicProperty = target.magicProperty;

            if (target.speedPropertySpecified)
                _speedProperty = target.speedProperty;

            if (target.petGrowthSpecified)
                _petGrowth = target.petGrowth;

            if (target.petLifeSpecified)
                _petLife = target.petLife;

            // An empty list counts as "not sent", the list equivalent of an unset scalar.
            if (target.skillSNList.Count > 0)
            {
                // Clearing first makes the result an exact copy of target's list instead of a
                // concatenation.
                _skillSNList.Clear();
                // Copies element by element, so the two objects never share one list instance.
                for (int i = 0; i < target.skillSNList.Count; i++)
                    _skillSNList.Add(target.skillSNList[i]);
            }

        }

        /// <summary>
        /// Tag 1 of this contract, with the same nullable pattern as the pet stats.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"attackProperty", DataFormat = DataFormat.TwosComplement)]
        public int attackProperty
        {
            get { return _attackProperty ?? default(int); }
            set { _attackProperty = value; }
        }
        public int getAttackProperty() { return _attackProperty ?? default(int); }
        public void setAttackProperty(int value) { _attackProperty = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool attackPropertySpecified
        {
            get { return _attackProperty != null; }
            set
            {
                // True on an unset field stores 0, false on a set field clears it, and any other
                // call changes nothing.
                if (value == (_attackProperty == null))
                    _attackProperty = value ? this.attackProperty : (int?)null;
            }
        }
        private bool ShouldSerializeattackProperty() { return attackPropertySpecified; }
        private void ResetattackProperty() { attackPropertySpecified = false; }

        /// <summary>
        /// Tag 2, with the same nullable pattern.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"defendProperty", DataFormat = DataFormat.TwosComplement)]
        public int defendProperty
        {
            get { return _defendProperty ?? default(int); }
            set { _defendProperty = value; }
        }
        public int getDefendProperty() { return _defendProperty ?? default(int); }
        public void setDefendProperty(int value) { _defendProperty = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool defendPropertySpecified
        {
            get { return _defendProperty != null; }
            set
            {
                if (value == (_defendProperty == null))
                    _defendProperty = value ? this.defendProperty : (int?)null;
            }
        }
        private bool ShouldSerializedefendProperty() { return defendPropertySpecified; }
        private void ResetdefendProperty() { defendPropertySpecified = false; }

        /// <summary>
        /// Tag 3, with the same nullable pattern.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"physicsProperty", DataFormat = DataFormat.TwosComplement)]
        public int physicsProperty
        {
            get { return _physicsProperty ?? default(int); }
            set { _physicsProperty = value; }
        }
        public int getPhysicsProperty() { return _physicsProperty ?? default(int); }
        public void setPhysicsProperty(int value) { _physicsProperty = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool physicsPropertySpecified
        {
            get { return _physicsProperty != null; }
            set
            {
                if (value == (_physicsProperty == null))
                    _physicsProperty = value ? this.physicsProperty : (int?)null;
            }
        }
        private bool ShouldSerializephysicsProperty() { return physicsPropertySpecified; }
        private void ResetphysicsProperty() { physicsPropertySpecified = false; }

        /// <summary>
        /// Tag 4, with the same nullable pattern.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"magicProperty", DataFormat = DataFormat.TwosComplement)]
        public int magicProperty
        {
            get { return _magicProperty ?? default(int); }
            set { _magicProperty = value; }
        }
        public int getMagicProperty() { return _magicProperty ?? default(int); }
        public void setMagicProperty(int value) { _magicProperty = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool magicPropertySpecified
        {
            get { return _magicProperty != null; }
            set
            {
                if (value == (_magicProperty == null))
                    _magicProperty = value ? this.magicProperty : (int?)null;
            }
        }
        private bool ShouldSerializemagicProperty() { return magicPropertySpecified; }
        private void ResetmagicProperty() { magicPropertySpecified = false; }

        /// <summary>
        /// Tag 5, with the same nullable pattern.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"speedProperty", DataFormat = DataFormat.TwosComplement)]
        public int speedProperty
        {
            get { return _speedProperty ?? default(int); }
            set { _speedProperty = value; }
        }
        public int getSpeedProperty() { return _speedProperty ?? default(int); }
        public void setSpeedProperty(int value) { _speedProperty = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool speedPropertySpecified
        {
            get { return _speedProperty != null; }
            set
            {
                if (value == (_speedProperty == null))
                    _speedProperty = value ? this.speedProperty : (int?)null;
            }
        }
        private bool ShouldSerializespeedProperty() { return speedPropertySpecified; }
        private void ResetspeedProperty() { speedPropertySpecified = false; }

        /// <summary>
        /// Tag 6, with the same nullable pattern.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"petGrowth", DataFormat = DataFormat.TwosComplement)]
        public int petGrowth
        {
            get { return _petGrowth ?? default(int); }
            set { _petGrowth = value; }
        }
        public int getPetGrowth() { return _petGrowth ?? default(int); }
        public void setPetGrowth(int value) { _petGrowth = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool petGrowthSpecified
        {
            get { return _petGrowth != null; }
            set
            {
                if (value == (_petGrowth == null))
                    _petGrowth = value ? this.petGrowth : (int?)null;
            }
        }
        private bool ShouldSerializepetGrowth() { return petGrowthSpecified; }
        private void ResetpetGrowth() { petGrowthSpecified = false; }

        /// <summary>
        /// Tag 7, with the same nullable pattern.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"petLife", DataFormat = DataFormat.TwosComplement)]
        public int petLife
        {
            get { return _petLife ?? default(int); }
            set { _petLife = value; }
        }
        public int getPetLife() { return _petLife ?? default(int); }
        public void setPetLife(int value) { _petLife = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool petLifeSpecified
        {
            get { return _petLife != null; }
            set
            {
                if (value == (_petLife == null))
                    _petLife = value ? this.petLife : (int?)null;
            }
        }
        private bool ShouldSerializepetLife() { return petLifeSpecified; }
        private void ResetpetLife() { petLifeSpecified = false; }

        /// <summary>
        /// Repeated field with tag 8, holding ints. Without IsPacked, each element is written with
        /// its own tag. With no setter, deserialization adds items to the list returned by the
        /// getter, so reading into an instance that already holds items appends to them.
        /// </summary>
        [ProtoMember(8, Name = @"skillSNList", DataFormat = DataFormat.TwosComplement)]
        public List<int> skillSNList
        {
            // Returns the live list, so callers add or remove items directly and no Specified flag
            // exists for it.
            get { return _skillSNList; }
        }

    }

    [Serializable, ProtoContract(Name = @"DInnerPellet")]
    public partial class DInnerPellet : Utils.msg_base
    {
        /// <summary>
        /// The only field of this contract. It is readonly and filled in place, like skillSNList.
        /// </summary>
        private readonly List<int> _blockPelletSnList = new List<int>();
        public DInnerPellet() { }
        /// <summary>
        /// Replaces the list only when target's list has items, with the same rule as skillSNList.
        /// Example: a target holding [] leaves this list unchanged, and a target holding [4, 9]
        /// leaves exactly [4, 9].
        /// </summary>
        public void UpdateDInnerPellet(DInnerPellet target)
        {
            if (target.blockPelletSnList.Count > 0)
            {
                // Clearing before the copy stops old serial numbers from staying alongside the new
                // ones.
                _blockPelletSnList.Clear();
                for (int i = 0; i < target.blockPelletSnList.Count; i++)
                    _blockPelletSnList.Add(target.blockPelletSnList[i]);
            }

        }

        /// <summary>
        /// Repeated field with tag 1, not packed. Its elements are added to the existing list when
        /// read.
        /// </summary>
        [ProtoMember(1, Name = @"blockPelletSnList", DataFormat = DataFormat.TwosComplement)]
        public List<int> blockPelletSnList
        {
            get { return _blockPelletSnList; }
        }

    }

    [Serializable, ProtoContract(Name = @"CSGetInitialPetInfoList")]
    public partial class CSGetInitialPetInfoList : Utils.msg_base
    {
        /// <summary>
        /// The contract declares no fields, so it serializes to an empty protobuf body.
        /// </summary>
        public CSGetInitialPetInfoList() { }
        /// <summary>
        /// Has nothing to merge; kept so it matches the Update method of the other contracts.
        /// </summary>
        public void UpdateCSGetInitialPetInfoList(CSGetInitialPetInfoList target)
        {
        }
        /// <summary>
        /// Overrides the base class member to report this message's id, taken from the MsgDef
        /// constant of the same name.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.CSGetInitialPetInfoList;
        }
    }
}
