/*
 * Holds one stage monster's state as a protobuf-net message, where every scalar field is stored as
 * a nullable or a reference so that "not sent" can be told apart from "sent as zero". Each scalar
 * field has the same set of members: a backing field, a property and get/set method pair that read
 * absent as the type default, a Specified flag tied to whether the backing field is null, and
 * ShouldSerialize/Reset hooks that stop protobuf-net from writing absent fields.
 * UpdateDStageMonster merges a partial update into this instance by copying only the fields the
 * incoming message actually carries. Nested unit properties are merged into the existing DUnitProp
 * rather than replaced.
 */
namespace msg {
    /// <summary>
    /// The ProtoContract name and each ProtoMember tag below are the wire identity of this message,
    /// so renumbering or reusing a tag breaks decoding of data written with the old numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DStageMonster")]
    public class DStageMonster : Utils.msg_base {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor when deserializing,
        /// so it must stay even though it does nothing.
        /// </summary>
        public DStageMonster() {}
        /// <summary>
        /// Applies a delta: every field present in target overwrites the same field here, and every
        /// absent field keeps its current value, so a sender can transmit only the fields that
        /// changed. target must not be null, since its members are read with no check.
        /// </summary>
        public void UpdateDStageMonster(DStageMonster target) {
            // The path is replaced only when target carries at least one point. An empty list in
            // target therefore leaves the current path as it is, and a path cannot be cleared
            // through this method. For example, with 3 points here and 0 in target, 3 points
            // remain.
            if (target.posEnd.Count > 0) {
                // Clearing first makes the result a replacement, not an append. With 3 old points
                // and 2 new ones, the list ends with just the 2 new ones.
                _posEnd.Clear();
                for (int i=0; i<target.posEnd.Count; i++) {
                    // Adds the same element values target holds. No per-element clone is made
                    // here.
                    _posEnd.Add(target.posEnd[i]);
                }
            }
            // Each scalar uses the same pattern: copy only when target's backing field is
            // non-null. For example, with level 5 here and level absent in target, level stays 5.
            // If target sent level 0, it becomes 0.
            if (target.levelSpecified) {
                _level = target.level;
            }
            if (target.hpCurSpecified) {
                _hpCur = target.hpCur;
            }
            if (target.hpMaxSpecified) {
                _hpMax = target.hpMax;
            }
            if (target.collisionRadiusSpecified) {
                _collisionRadius = target.collisionRadius;
            }
            if (target.speedSpecified) {
                _speed = target.speed;
            }
            if (target.activeSpecified) {
                _active = target.active;
            }
            if (target.faceSpecified) {
                _face = target.face;
            }
            if (target.combatStateSpecified) {
                _combatState = target.combatState;
            }
            if (target.seriousInjurySpecified) {
                _seriousInjury = target.seriousInjury;
            }
            if (target.siProtectTimeSpecified) {
                _siProtectTime = target.siProtectTime;
            }
            if (target.killerIdSpecified) {
                _killerId = target.killerId;
            }
            if (target.atkSpeedSpecified) {
                _atkSpeed = target.atkSpeed;
            }
            if (target.canMoveSpecified) {
                _canMove = target.canMove;
            }
            if (target.canCastSkillSpecified) {
                _canCastSkill = target.canCastSkill;
            }
            if (target.combatSpecified) {
                _combat = target.combat;
            }
            if (target.snSpecified) {
                _sn = target.sn;
            }
            if (target.birthSnSpecified) {
                _birthSn = target.birthSn;
            }
            if (target.forceSpecified) {
                _force = target.force;
            }
            if (target.battlePositionSpecified) {
                _battlePosition = target.battlePosition;
            }
            // For prop, presence means non-null, because the field has no Specified flag. A null
            // target prop leaves ours alone. Otherwise the two are merged field by field through
            // DUnitProp's own update, so fields missing from target.prop survive here.
            if (target.prop != null) {
                if (_prop == null) {
                    // A blank DUnitProp is created first so that the merge has a receiver, and the
                    // result then holds only what target.prop carries.
                    _prop = new DUnitProp();
                }
                _prop.UpdateDUnitProp(target.prop);
            }
            // skillSpecified is true for any non-null string, so a sent empty string "" counts as
            // present and overwrites the current skill.
            if (target.skillSpecified) {
                _skill = target.skill;
            }
            if (target.fightTypeSpecified) {
                _fightType = target.fightType;
            }
        }
    
        /// <summary>
        /// The list is readonly and exposed without a setter. protobuf-net fills repeated fields by
        /// adding to the existing collection, and UpdateDStageMonster clears and refills this same
        /// instance. Callers never get a new list object.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::msg.DVector3> _posEnd = new global::System.Collections.Generic.List<global::msg.DVector3>();
        /// <summary>
        /// Repeated field 1. An empty list writes nothing on the wire, and after decoding it cannot
        /// be told apart from an absent list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::msg.DVector3> posEnd {
            get { return _posEnd; }
        }
    
        /// <summary>
        /// null means "not present". Any value, including 0, means present and will be serialized.
        /// </summary>
        private int? _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level {
            // Absent reads as 0, so check levelSpecified when 0 and "unset" must be treated
            // differently.
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        /// <summary>
        /// Method-style accessors equal to the property. Calling the setter always marks the field
        /// present.
        /// </summary>
        public int getLevel() {
            return _level ?? default(int);
        }
    	public void setLevel(int value) {
    		_level=value;
    	}
        /// <summary>
        /// Hides the presence flag from XmlSerializer and designer property grids, so only the
        /// value property shows there.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified {
            // Presence is derived from the backing field, not stored on its own, so it cannot get
            // out of step with the value.
            get { return _level != null; }
            set {
                // Acts only when the requested state differs from the current one. Setting true on
                // an absent field stores 0, making it present with the default. Setting false
                // clears it to null. Setting true on a field already holding 7 keeps 7.
                if (value == (_level == null))
                    _level = value ? this.level : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls these by naming convention: ShouldSerialize decides whether the field
        /// is written, and Reset clears it. Absent fields are therefore left out of the encoded
        /// message entirely.
        /// </summary>
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }
    
        /// <summary>
        /// Current hit points. Same presence rules as level: absent reads 0 but is not sent.
        /// </summary>
        private int? _hpCur;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hpCur", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hpCur {
            get { return _hpCur ?? default(int); }
            set { _hpCur = value; }
        }
        public int getHpCur() {
            return _hpCur ?? default(int);
        }
    	public void setHpCur(int value) {
    		_hpCur=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hpCurSpecified {
            get { return _hpCur != null; }
            set {
                if (value == (_hpCur == null))
                    _hpCur = value ? this.hpCur : (int?)null;
            }
        }
        private bool ShouldSerializehpCur() { return hpCurSpecified; }
        private void ResethpCur() { hpCurSpecified = false; }
    
        /// <summary>
        /// Maximum hit points. It is merged separately from hpCur, so an update may carry one
        /// without the other.
        /// </summary>
        private int? _hpMax;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hpMax {
            get { return _hpMax ?? default(int); }
            set { _hpMax = value; }
        }
        public int getHpMax() {
            return _hpMax ?? default(int);
        }
    	public void setHpMax(int value) {
    		_hpMax=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hpMaxSpecified {
            get { return _hpMax != null; }
            set {
                if (value == (_hpMax == null))
                    _hpMax = value ? this.hpMax : (int?)null;
            }
        }
        private bool ShouldSerializehpMax() { return hpMaxSpecified; }
        private void ResethpMax() { hpMaxSpecified = false; }
    
        /// <summary>
        /// Integer collision radius, encoded as a plain varint (TwosComplement, not zigzag), so
        /// negative values take the full ten-byte encoding.
        /// </summary>
        private int? _collisionRadius;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"collisionRadius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int collisionRadius {
            get { return _collisionRadius ?? default(int); }
            set { _collisionRadius = value; }
        }
        public int getCollisionRadius() {
            return _collisionRadius ?? default(int);
        }
    	public void setCollisionRadius(int value) {
    		_collisionRadius=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool collisionRadiusSpecified {
            get { return _collisionRadius != null; }
            set {
                if (value == (_collisionRadius == null))
                    _collisionRadius = value ? this.collisionRadius : (int?)null;
            }
        }
        private bool ShouldSerializecollisionRadius() { return collisionRadiusSpecified; }
        private void ResetcollisionRadius() { collisionRadiusSpecified = false; }
    
        /// <summary>
        /// Speed is the only double in this message. Absent reads as 0.0.
        /// </summary>
        private double? _speed;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double speed {
            get { return _speed ?? default(double); }
            set { _speed = value; }
        }
        public double getSpeed() {
            return _speed ?? default(double);
        }
    	public void setSpeed(double value) {
    		_speed=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool speedSpecified {
            get { return _speed != null; }
            set {
                if (value == (_speed == null))
                    _speed = value ? this.speed : (double?)null;
            }
        }
        private bool ShouldSerializespeed() { return speedSpecified; }
        private void Resetspeed() { speedSpecified = false; }
    
        /// <summary>
        /// For bool fields, absent and false both read as false, so activeSpecified is the only way
        /// to know whether the flag was actually sent.
        /// </summary>
        private bool? _active;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool active {
            get { return _active ?? default(bool); }
            set { _active = value; }
        }
        public bool getActive() {
            return _active ?? default(bool);
        }
    	public void setActive(bool value) {
    		_active=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool activeSpecified {
            get { return _active != null; }
            set {
                if (value == (_active == null))
                    _active = value ? this.active : (bool?)null;
            }
        }
        private bool ShouldSerializeactive() { return activeSpecified; }
        private void Resetactive() { activeSpecified = false; }
    
        /// <summary>
        /// face follows the same int presence pattern. Sending 0 is distinct from not sending it.
        /// </summary>
        private int? _face;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"face", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int face {
            get { return _face ?? default(int); }
            set { _face = value; }
        }
        public int getFace() {
            return _face ?? default(int);
        }
    	public void setFace(int value) {
    		_face=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool faceSpecified {
            get { return _face != null; }
            set {
                if (value == (_face == null))
                    _face = value ? this.face : (int?)null;
            }
        }
        private bool ShouldSerializeface() { return faceSpecified; }
        private void Resetface() { faceSpecified = false; }
    
        /// <summary>
        /// combatState is an int whose meaning is not defined here. The merge copies it as is.
        /// </summary>
        private int? _combatState;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"combatState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combatState {
            get { return _combatState ?? default(int); }
            set { _combatState = value; }
        }
        public int getCombatState() {
            return _combatState ?? default(int);
        }
    	public void setCombatState(int value) {
    		_combatState=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool combatStateSpecified {
            get { return _combatState != null; }
            set {
                if (value == (_combatState == null))
                    _combatState = value ? this.combatState : (int?)null;
            }
        }
        private bool ShouldSerializecombatState() { return combatStateSpecified; }
        private void ResetcombatState() { combatStateSpecified = false; }
    
        /// <summary>
        /// seriousInjury is a present/absent bool. It is merged independently of siProtectTime.
        /// </summary>
        private bool? _seriousInjury;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"seriousInjury", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool seriousInjury {
            get { return _seriousInjury ?? default(bool); }
            set { _seriousInjury = value; }
        }
        public bool getSeriousInjury() {
            return _seriousInjury ?? default(bool);
        }
    	public void setSeriousInjury(bool value) {
    		_seriousInjury=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool seriousInjurySpecified {
            get { return _seriousInjury != null; }
            set {
                if (value == (_seriousInjury == null))
                    _seriousInjury = value ? this.seriousInjury : (bool?)null;
            }
        }
        private bool ShouldSerializeseriousInjury() { return seriousInjurySpecified; }
        private void ResetseriousInjury() { seriousInjurySpecified = false; }
    
        /// <summary>
        /// siProtectTime is an int with the same presence semantics as the other optional ints.
        /// </summary>
        private int? _siProtectTime;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"siProtectTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int siProtectTime {
            get { return _siProtectTime ?? default(int); }
            set { _siProtectTime = value; }
        }
        public int getSiProtectTime() {
            return _siProtectTime ?? default(int);
        }
    	public void setSiProtectTime(int value) {
    		_siProtectTime=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool siProtectTimeSpecified {
            get { return _siProtectTime != null; }
            set {
                if (value == (_siProtectTime == null))
                    _siProtectTime = value ? this.siProtectTime : (int?)null;
            }
        }
        private bool ShouldSerializesiProtectTime() { return siProtectTimeSpecified; }
        private void ResetsiProtectTime() { siProtectTimeSpecified = false; }
    
        /// <summary>
        /// killerId is the only 64-bit field. Absent reads as 0L, and a present 0 is still copied
        /// by the merge.
        /// </summary>
        private long? _killerId;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"killerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long killerId {
            get { return _killerId ?? default(long); }
            set { _killerId = value; }
        }
        public long getKillerId() {
            return _killerId ?? default(long);
        }
    	public void setKillerId(long value) {
    		_killerId=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool killerIdSpecified {
            get { return _killerId != null; }
            set {
                if (value == (_killerId == null))
                    _killerId = value ? this.killerId : (long?)null;
            }
        }
        private bool ShouldSerializekillerId() { return killerIdSpecified; }
        private void ResetkillerId() { killerIdSpecified = false; }
    
        /// <summary>
        /// Tag numbers jump from 12 to 16 here, so tags 13 to 15 are unused by this class. A new
        /// field must not take a tag that other code may still decode differently.
        /// </summary>
        private int? _atkSpeed;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"atkSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int atkSpeed {
            get { return _atkSpeed ?? default(int); }
            set { _atkSpeed = value; }
        }
        public int getAtkSpeed() {
            return _atkSpeed ?? default(int);
        }
    	public void setAtkSpeed(int value) {
    		_atkSpeed=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool atkSpeedSpecified {
            get { return _atkSpeed != null; }
            set {
                if (value == (_atkSpeed == null))
                    _atkSpeed = value ? this.atkSpeed : (int?)null;
            }
        }
        private bool ShouldSerializeatkSpeed() { return atkSpeedSpecified; }
        private void ResetatkSpeed() { atkSpeedSpecified = false; }
    
        /// <summary>
        /// canMove reads false when absent, so a monster that never received this field looks
        /// unable to move unless canMoveSpecified is checked.
        /// </summary>
        private bool? _canMove;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"canMove", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool canMove {
            get { return _canMove ?? default(bool); }
            set { _canMove = value; }
        }
        public bool getCanMove() {
            return _canMove ?? default(bool);
        }
    	public void setCanMove(bool value) {
    		_canMove=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool canMoveSpecified {
            get { return _canMove != null; }
            set {
                if (value == (_canMove == null))
                    _canMove = value ? this.canMove : (bool?)null;
            }
        }
        private bool ShouldSerializecanMove() { return canMoveSpecified; }
        private void ResetcanMove() { canMoveSpecified = false; }
    
        /// <summary>
        /// canCastSkill has the same absent-equals-false reading as canMove.
        /// </summary>
        private bool? _canCastSkill;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"canCastSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool canCastSkill {
            get { return _canCastSkill ?? default(bool); }
            set { _canCastSkill = value; }
        }
        public bool getCanCastSkill() {
            return _canCastSkill ?? default(bool);
        }
    	public void setCanCastSkill(bool value) {
    		_canCastSkill=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool canCastSkillSpecified {
            get { return _canCastSkill != null; }
            set {
                if (value == (_canCastSkill == null))
                    _canCastSkill = value ? this.canCastSkill : (bool?)null;
            }
        }
        private bool ShouldSerializecanCastSkill() { return canCastSkillSpecified; }
        private void ResetcanCastSkill() { canCastSkillSpecified = false; }
    
        /// <summary>
        /// Tag 21 follows 18, so tags 19 and 20 are not declared in this class.
        /// </summary>
        private int? _combat;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combat {
            get { return _combat ?? default(int); }
            set { _combat = value; }
        }
        public int getCombat() {
            return _combat ?? default(int);
        }
    	public void setCombat(int value) {
    		_combat=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool combatSpecified {
            get { return _combat != null; }
            set {
                if (value == (_combat == null))
                    _combat = value ? this.combat : (int?)null;
            }
        }
        private bool ShouldSerializecombat() { return combatSpecified; }
        private void Resetcombat() { combatSpecified = false; }
    
        /// <summary>
        /// sn is an optional int. Like every scalar here, it is overwritten only when the update
        /// carries it.
        /// </summary>
        private int? _sn;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sn {
            get { return _sn ?? default(int); }
            set { _sn = value; }
        }
        public int getSn() {
            return _sn ?? default(int);
        }
    	public void setSn(int value) {
    		_sn=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool snSpecified {
            get { return _sn != null; }
            set {
                if (value == (_sn == null))
                    _sn = value ? this.sn : (int?)null;
            }
        }
        private bool ShouldSerializesn() { return snSpecified; }
        private void Resetsn() { snSpecified = false; }
    
        /// <summary>
        /// birthSn uses tag 24, so tag 23 is not declared here.
        /// </summary>
        private int? _birthSn;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"birthSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int birthSn {
            get { return _birthSn ?? default(int); }
            set { _birthSn = value; }
        }
        public int getBirthSn() {
            return _birthSn ?? default(int);
        }
    	public void setBirthSn(int value) {
    		_birthSn=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool birthSnSpecified {
            get { return _birthSn != null; }
            set {
                if (value == (_birthSn == null))
                    _birthSn = value ? this.birthSn : (int?)null;
            }
        }
        private bool ShouldSerializebirthSn() { return birthSnSpecified; }
        private void ResetbirthSn() { birthSnSpecified = false; }
    
        /// <summary>
        /// force is an optional int merged like the others.
        /// </summary>
        private int? _force;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int force {
            get { return _force ?? default(int); }
            set { _force = value; }
        }
        public int getForce() {
            return _force ?? default(int);
        }
    	public void setForce(int value) {
    		_force=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool forceSpecified {
            get { return _force != null; }
            set {
                if (value == (_force == null))
                    _force = value ? this.force : (int?)null;
            }
        }
        private bool ShouldSerializeforce() { return forceSpecified; }
        private void Resetforce() { forceSpecified = false; }
    
        /// <summary>
        /// battlePosition is an optional int with tag 26.
        /// </summary>
        private int? _battlePosition;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"battlePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battlePosition {
            get { return _battlePosition ?? default(int); }
            set { _battlePosition = value; }
        }
        public int getBattlePosition() {
            return _battlePosition ?? default(int);
        }
    	public void setBattlePosition(int value) {
    		_battlePosition=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool battlePositionSpecified {
            get { return _battlePosition != null; }
            set {
                if (value == (_battlePosition == null))
                    _battlePosition = value ? this.battlePosition : (int?)null;
            }
        }
        private bool ShouldSerializebattlePosition() { return battlePositionSpecified; }
        private void ResetbattlePosition() { battlePositionSpecified = false; }
    
        /// <summary>
        /// The nested message keeps its own null as the presence marker. There is no
        /// ShouldSerialize hook for it, and DefaultValue(null) marks null as the default.
        /// </summary>
        private global::msg.DUnitProp _prop;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::msg.DUnitProp prop {
            // Returns null when absent, unlike the scalar properties. Callers must null-check
            // before reading nested fields.
            get { return _prop; }
            set { _prop = value; }
        }
        public global::msg.DUnitProp getProp() {
            return _prop;
        }
    	public void setProp(global::msg.DUnitProp value) {
    		_prop=value;
    	}
    
        /// <summary>
        /// A null string means absent. Unlike the value types, an empty string is a real present
        /// value.
        /// </summary>
        private string _skill;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skill {
            // Reads as "" when absent, so "" is returned both for "not sent" and for "sent empty".
            // skillSpecified tells the two apart.
            get { return _skill ?? ""; }
            set { _skill = value; }
        }
        public string getSkill() {
            return _skill ?? "";
        }
    	public void setSkill(string value) {
    		_skill=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skillSpecified {
            get { return _skill != null; }
            set {
                if (value == (_skill == null))
                    _skill = value ? this.skill : (string)null;
            }
        }
        private bool ShouldSerializeskill() { return skillSpecified; }
        private void Resetskill() { skillSpecified = false; }
    
        /// <summary>
        /// fightType is the highest tag (29) and the last field checked by UpdateDStageMonster. A
        /// new field needs both a member here and a matching branch in the merge, or updates will
        /// drop it.
        /// </summary>
        private int? _fightType;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"fightType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fightType {
            get { return _fightType ?? default(int); }
            set { _fightType = value; }
        }
        public int getFightType() {
            return _fightType ?? default(int);
        }
    	public void setFightType(int value) {
    		_fightType=value;
    	}
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fightTypeSpecified {
            get { return _fightType != null; }
            set {
                if (value == (_fightType == null))
                    _fightType = value ? this.fightType : (int?)null;
            }
        }
        private bool ShouldSerializefightType() { return fightTypeSpecified; }
        private void ResetfightType() { fightTypeSpecified = false; }
    }
}
