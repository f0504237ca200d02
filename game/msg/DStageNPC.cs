/*
 * Carries an NPC's state as a protobuf-net message: an identifier, a list of end positions, level,
 * current and maximum hp, collision radius, speed, movement and skill flags, combat values and
 * force. Scalar fields sit in nullable backing fields. An unset field reads as zero or false,
 * reports false through its Specified flag and is skipped when serializing. UpdateDStageNPC
 * applies another instance onto this one as a delta, so a message carrying only some values
 * changes just those.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DStageNPC")]
    public class DStageNPC : Utils.msg_base
    {
        public DStageNPC() { }

        /// <summary>
        /// Merges target into this instance field by field, copying each scalar only when target's
        /// Specified flag is true, so a value explicitly set to 0 or false is copied while an
        /// absent one is left alone. For example, if this.hpCur is 80, a target with hpCur unset
        /// keeps 80, and a target with hpCur set to 0 makes it 0. A null target throws
        /// NullReferenceException on the first check.
        /// </summary>
        public void UpdateDStageNPC(DStageNPC target)
        {
            if(target.npcSnSpecified)
            {
                this._npcSn = target.npcSn;
            }
            // The list is replaced only when target has at least one element; an empty target list
            // means no change, so this merge can never empty posEnd.
            if(target.posEnd.Count > 0)
            {
                // Clearing first makes the result equal to target's list rather than appended to
                // it; three old points and two new ones leave exactly the two new ones.
                this._posEnd.Clear();
                for(int i = 0; i < target.posEnd.Count; i++)
                {
                    // Elements are added one at a time into this instance's own list, so later
                    // changes to target's list object do not alter this one.
                    this._posEnd.Add(target.posEnd[i]);
                }
                
            } 
            if(target.levelSpecified)
            {
                this._level = target.level;
            }
            
            if(target.hpCurSpecified)
            {
                this._hpCur = target.hpCur;
            }
            if(target.hpMaxSpecified)
            {
                this._hpMax = target.hpMax;
            }
            if(target.collisionRadiusSpecified)
            {
                this._collisionRadius = target.collisionRadius;
            }
            if(target.speedSpecified)
            {
                this._speed = target.speed;
            }
            if(target.canMoveSpecified)
            {
                this._canMove = target.canMove;
            }
            if(target.canCastSkillSpecified)
            {
                this._canCastSkill = target.canCastSkill;
            }
            if(target.combatStateSpecified)
            {
                this._combatState = target.combatState;
            }
            
            if(target.combatSpecified)
            {
                this._combat = target.combat;
            }
            if(target.forceSpecified)
            {
                this._force = target.force;
            }
        }

        /// <summary>
        /// A null backing field means the field was absent; the public property hides this by
        /// returning the type's default.
        /// </summary>
        private int? _npcSn;
        /// <summary>
        /// Tag numbers 1 to 12 identify fields on the wire; changing one breaks reading data
        /// written by peers that still use the old number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"npcSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int npcSn
        {
            get { return _npcSn ?? default(int); }
            set { _npcSn = value; }
        }
        public int getNpcSn() { return _npcSn ?? default(int); }
        public void setNpcSn(int value) { _npcSn = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool npcSnSpecified
        {
            get { return _npcSn != null; }
            // Changes the field only when the flag flips: setting true on a null field stores 0,
            // setting false clears it, and setting true on an existing value such as 42 keeps 42.
            set { if(value == (_npcSn == null))_npcSn = value ? this.npcSn : (int?)null; }
        }
        /// <summary>
        /// Serializers that follow the ShouldSerialize naming convention call this to skip the
        /// field when it is unset; the matching Reset method returns it to the unset state.
        /// </summary>
        private bool ShouldSerializenpcSn() { return npcSnSpecified; }
        private void ResetnpcSn() { npcSnSpecified = false; }

        /// <summary>
        /// Readonly and without a setter, so the list is never null and is only ever mutated in
        /// place; deserialization and UpdateDStageNPC fill it by adding items.
        /// </summary>
        private readonly List<DVector3> _posEnd = new List<DVector3>();
        /// <summary>
        /// Repeated field with no presence flag: an empty list simply writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DVector3> posEnd
        {
            get { return _posEnd; }
        }
        private int? _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level ?? default(int); }
            // Any assignment, including 0, marks the field as specified; only levelSpecified =
            // false or Resetlevel returns it to unset.
            set { _level = value; }
        }
        public int getLevel() { return _level ?? default(int); }
        public void setLevel(int value) { _level = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified
        {
            get { return _level != null; }
            set { if(value == (_level == null))_level = value ? this.level : (int?)null; }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        private int? _hpCur;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"hpCur", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hpCur
        {
            // hpCur and hpMax are independent fields; nothing here keeps hpCur at or below hpMax.
            get { return _hpCur ?? default(int); }
            set { _hpCur = value; }
        }
        public int getHpCur() { return _hpCur ?? default(int); }
        public void setHpCur(int value) { _hpCur = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hpCurSpecified
        {
            get { return _hpCur != null; }
            set { if(value == (_hpCur == null))_hpCur = value ? this.hpCur : (int?)null; }
        }
        private bool ShouldSerializehpCur() { return hpCurSpecified; }
        private void ResethpCur() { hpCurSpecified = false; }

        private int? _hpMax;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"hpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hpMax
        {
            get { return _hpMax ?? default(int); }
            set { _hpMax = value; }
        }
        public int getHpMax() { return _hpMax ?? default(int); }
        public void setHpMax(int value) { _hpMax = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hpMaxSpecified
        {
            get { return _hpMax != null; }
            set { if(value == (_hpMax == null))_hpMax = value ? this.hpMax : (int?)null; }
        }
        private bool ShouldSerializehpMax() { return hpMaxSpecified; }
        private void ResethpMax() { hpMaxSpecified = false; }

        private int? _collisionRadius;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"collisionRadius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int collisionRadius
        {
            get { return _collisionRadius ?? default(int); }
            set { _collisionRadius = value; }
        }
        public int getCollisionRadius() { return _collisionRadius ?? default(int); }
        public void setCollisionRadius(int value) { _collisionRadius = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool collisionRadiusSpecified
        {
            get { return _collisionRadius != null; }
            set { if(value == (_collisionRadius == null))_collisionRadius = value ? this.collisionRadius : (int?)null; }
        }
        private bool ShouldSerializecollisionRadius() { return collisionRadiusSpecified; }
        private void ResetcollisionRadius() { collisionRadiusSpecified = false; }

        private double? _speed;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double speed
        {
            // An unset speed reads as 0.0, which callers cannot tell from a real zero speed
            // without checking speedSpecified.
            get { return _speed ?? default(double); }
            set { _speed = value; }
        }
        public double getSpeed() { return _speed ?? default(double); }
        public void setSpeed(double value) { _speed = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool speedSpecified
        {
            get { return _speed != null; }
            set { if(value == (_speed == null))_speed = value ? this.speed : (double?)null; }
        }
        private bool ShouldSerializespeed() { return speedSpecified; }
        private void Resetspeed() { speedSpecified = false; }

        private bool? _canMove;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"canMove", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool canMove
        {
            // An absent canMove reads as false, so an unset flag looks the same as a denial unless
            // canMoveSpecified is checked.
            get { return _canMove ?? default(bool); }
            set { _canMove = value; }
        }
        /// <summary>
        /// The get and set methods behave exactly like the matching property, including marking the
        /// field as set on write.
        /// </summary>
        public bool getCanMove() { return _canMove ?? default(bool); }
        public void setCanMove(bool value) { _canMove = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool canMoveSpecified
        {
            get { return _canMove != null; }
            set { if(value == (_canMove == null))_canMove = value ? this.canMove : (bool?)null; }
        }
        private bool ShouldSerializecanMove() { return canMoveSpecified; }
        private void ResetcanMove() { canMoveSpecified = false; }

        private bool? _canCastSkill;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"canCastSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool canCastSkill
        {
            get { return _canCastSkill ?? default(bool); }
            set { _canCastSkill = value; }
        }
        public bool getCanCastSkill() { return _canCastSkill ?? default(bool); }
        public void setCanCastSkill(bool value) { _canCastSkill = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool canCastSkillSpecified
        {
            get { return _canCastSkill != null; }
            set { if(value == (_canCastSkill == null))_canCastSkill = value ? this.canCastSkill : (bool?)null; }
        }
        private bool ShouldSerializecanCastSkill() { return canCastSkillSpecified; }
        private void ResetcanCastSkill() { canCastSkillSpecified = false; }

        private int? _combatState;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"combatState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combatState
        {
            // Stored as a plain int; no range or meaning is checked here.
            get { return _combatState ?? default(int); }
            set { _combatState = value; }
        }
        public int getCombatState() { return _combatState ?? default(int); }
        public void setCombatState(int value) { _combatState = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool combatStateSpecified
        {
            get { return _combatState != null; }
            set { if(value == (_combatState == null))_combatState = value ? this.combatState : (int?)null; }
        }
        private bool ShouldSerializecombatState() { return combatStateSpecified; }
        private void ResetcombatState() { combatStateSpecified = false; }

        private int? _combat;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combat
        {
            get { return _combat ?? default(int); }
            set { _combat = value; }
        }
        public int getCombat() { return _combat ?? default(int); }
        public void setCombat(int value) { _combat = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool combatSpecified
        {
            get { return _combat != null; }
            set { if(value == (_combat == null))_combat = value ? this.combat : (int?)null; }
        }
        private bool ShouldSerializecombat() { return combatSpecified; }
        private void Resetcombat() { combatSpecified = false; }

        private int? _force;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int force
        {
            get { return _force ?? default(int); }
            set { _force = value; }
        }
        public int getForce() { return _force ?? default(int); }
        public void setForce(int value) { _force = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool forceSpecified
        {
            get { return _force != null; }
            // Reading forceSpecified has no side effect, while writing it can create a zero value
            // or discard the stored one.
            set { if(value == (_force == null))_force = value ? this.force : (int?)null; }
        }
        private bool ShouldSerializeforce() { return forceSpecified; }
        /// <summary>
        /// Marks force unset, so the next serialization omits it and force reads 0.
        /// </summary>
        private void Resetforce() { forceSpecified = false; }
    }

}
