/*
 * Defines three protobuf-net message contracts for skill upgrades: a request carrying one combo
 * serial number, a reply carrying a result code and an optional skill, and a push carrying a list
 * of skills. Each class keeps its data in private fields behind both properties and get/set
 * methods. Each class also has an Update method that merges another instance into this one. _msgid
 * returns the MsgDef constant for each class.
 */
using System;
using System.Collections.Generic;
using Utils;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSSkillUpgrade")]
public class CSSkillUpgrade : Utils.msg_base
  {

    public CSSkillUpgrade() {}
    
    /// <summary>
    /// Copies comboSn unconditionally, because a required int has no unset state that could be
    /// kept.
    /// </summary>
    public void UpdateCSSkillUpgrade(CSSkillUpgrade target)
    {
        _comboSn = target.comboSn;
    }
    private int _comboSn;
    /// <summary>
    /// Tag 1 and IsRequired, so protobuf-net always writes this field, even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"comboSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int comboSn
    {
        get { return _comboSn; }
        set { _comboSn = value; }
    }
    public int getComboSn()
    {
        return _comboSn;
    }
    public void setComboSn(int value)
    {
        _comboSn = value;
    }
    public override int _msgid()
    {
        return MsgDef.CSSkillUpgrade;
    }
  }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCSkillUpgradeResult")]
public class SCSkillUpgradeResult : Utils.msg_base
  {

    public SCSkillUpgradeResult() {}
    
    /// <summary>
    /// result is always overwritten, but skill is merged rather than replaced. When target has no
    /// skill, the current one stays. Otherwise the existing DSkill is reused, or one is created on
    /// first use, and is passed to UpdateDSkill, so the _skill object itself stays the same.
    /// </summary>
    public void UpdateSCSkillUpgradeResult(SCSkillUpgradeResult target)
    {
        _result = target.result;
        if(target.skill != null)
        {
            if(_skill == null)
            {
                _skill = new DSkill();
            }
            _skill.UpdateDSkill(target.skill);
        }
    }
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
        get { return _result; }
        set { _result = value; }
    }
    public int getResult()
    {
        return _result;
    }
    public void setResult(int value)
    {
        _result = value;
    }
    private DSkill _skill = null;
    /// <summary>
    /// Optional with a null default, so a reply without a skill leaves tag 2 out of the encoded
    /// message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DSkill skill
    {
        get { return _skill; }
        set { _skill = value; }
    }
    public DSkill getSkill()
    {
        return _skill;
    }
    public void setSkill(DSkill value)
    {
        _skill = value;
    }
    public override int _msgid()
    {
        return MsgDef.SCSkillUpgradeResult;
    }
  }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCSkillUpdate")]
public class SCSkillUpdate : Utils.msg_base
  {

    public SCSkillUpdate() {}
    /// <summary>
    /// Readonly with no setter, so protobuf-net appends decoded DSkill entries to this same list
    /// through the getter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<msg.DSkill> _skills = new global::System.Collections.Generic.List<msg.DSkill>();
    [global::ProtoBuf.ProtoMember(1, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<msg.DSkill> skills
    {
        get { return _skills; }
    }
    
        /// <summary>
        /// Replaces the list only when target has items, so an empty target leaves the current list
        /// as it is and this method can never clear it. Items are added by reference, so both
        /// messages then share the same DSkill objects.
        /// </summary>
        public void UpdateSCSkillUpdate(SCSkillUpdate target)
    {
        if(target.skills.Count > 0)
        {
            _skills.Clear();
            for(int i = 0; i < target.skills.Count; ++i)
            {
                _skills.Add(target.skills[i]);
            }
        }
    }
    public override int _msgid()
    {
        return MsgDef.SCSkillUpdate;
    }
  }
}
