/*
 * Defines protobuf-net message contracts for XiLian, pet composing, pet skill study and pet
 * fostering. Every scalar field here is optional. Each is stored as an int? where null means
 * unset; its int property reads 0 when unset. A companion Specified flag plus ShouldSerialize and
 * Reset methods let protobuf-net skip unset fields. Update methods merge another instance into
 * this one: scalars are copied only when set in the source, and lists are replaced only when the
 * source has items. DPetFosterItem travels inside the list of SCGetPetFosterInfo, and every other
 * class returns its MsgDef constant from _msgid.
 */
using System;
using System.Collections.Generic;
using Utils;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSXiLianPet")]
public class CSXiLianPet : Utils.msg_base
  {

    public CSXiLianPet() {}
    
    /// <summary>
    /// Copies only the fields that target has set. An unset petSn or itemSn in target leaves this
    /// message's value untouched, so a merge can set fields but never unset them.
    /// </summary>
    public void UpdateCSXiLianPet(CSXiLianPet target)
    {
        if(target.petSnSpecified)
        {
           _petSn = target.petSn;
        }
        if(target.itemSnSpecified)
        {
           _itemSn = target.itemSn;
        }
    }
    /// <summary>
    /// null means never set. The petSn property hides this by returning 0, so only petSnSpecified
    /// tells an explicit 0 apart from an unset field.
    /// </summary>
    private int? _petSn;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"petSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int petSn
    {
        get { return _petSn ?? default(int); }
        // Any assignment, 0 included, marks the field as set, so it will be serialized.
        set { _petSn = value; }
    }
    public int getPetSn()
    {
        return _petSn ?? default(int);
    }
    public void setPetSn(int value)
    {
        _petSn = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool petSnSpecified
    {
        get { return _petSn != null; }
        // Acts only when the flag actually changes. Setting it true on an unset field stores the
        // getter's fallback, which turns it into an explicit 0. Setting it false drops the value.
        // Example: with _petSn null, petSnSpecified = true leaves _petSn at 0 and tag 1 is then
        // written.
        set
        {
            bool useValue = value;
            bool hasValue = _petSn != null;
            if (useValue != hasValue)
            {
                _petSn = useValue ? petSn : (int?) null;
            }
        }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializepetSn and ResetpetSn by naming convention. They decide
    /// whether tag 1 is written and clear it, and both go through petSnSpecified.
    /// </summary>
    private bool ShouldSerializepetSn() { return petSnSpecified; }
    private void ResetpetSn() { petSnSpecified = false; }
    
    /// <summary>
    /// Same optional pattern as _petSn, for tag 2.
    /// </summary>
    private int? _itemSn;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemSn
    {
        get { return _itemSn ?? default(int); }
        set { _itemSn = value; }
    }
    public int getItemSn()
    {
        return _itemSn ?? default(int);
    }
    public void setItemSn(int value)
    {
        _itemSn = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool itemSnSpecified
    {
        get { return _itemSn != null; }
        set
        {
            bool useValue = value;
            bool hasValue = _itemSn != null;
            if (useValue != hasValue)
            {
                _itemSn = useValue ? itemSn : (int?) null;
            }
        }
    }
    private bool ShouldSerializeitemSn() { return itemSnSpecified; }
    private void ResetitemSn() { itemSnSpecified = false; }
    
    public override int _msgid()
    {
        return MsgDef.CSXiLianPet;
    }
  }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSComposePet")]
public class CSComposePet : Utils.msg_base
  {

    public CSComposePet() {}
    /// <summary>
    /// Tag 1, a repeated int. The field is readonly, so decoded serials are appended to this
    /// instance's list through the getter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _petSnList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"petSnList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> petSnList
    {
        get { return _petSnList; }
    }
    
        /// <summary>
        /// Replaces the whole list only when target has items. Example: current [3, 5] with target
        /// [7] becomes [7], while target [] leaves [3, 5]. Ints are copied by value, so the two
        /// lists stay independent.
        /// </summary>
        public void UpdateCSComposePet(CSComposePet target)
    {
        if(target.petSnList.Count > 0)
        {
            _petSnList.Clear();
            for(int i = 0; i < target.petSnList.Count; ++i)
            {
                _petSnList.Add(target.petSnList[i]);
            }
        }
    }
    public override int _msgid()
    {
        return MsgDef.CSComposePet;
    }
  }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSStudyPetSkill")]
public class CSStudyPetSkill : Utils.msg_base
  {

    public CSStudyPetSkill() {}
    
    /// <summary>
    /// Same merge rule as CSXiLianPet: each field set in target overwrites this one, and unset
    /// fields keep their current values.
    /// </summary>
    public void UpdateCSStudyPetSkill(CSStudyPetSkill target)
    {
        if(target.petSnSpecified)
        {
           _petSn = target.petSn;
        }
        if(target.skillSnSpecified)
        {
           _skillSn = target.skillSn;
        }
    }
    /// <summary>
    /// Tag 1. It reads 0 when unset, so check petSnSpecified before trusting a 0.
    /// </summary>
    private int? _petSn;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"petSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int petSn
    {
        get { return _petSn ?? default(int); }
        set { _petSn = value; }
    }
    public int getPetSn()
    {
        return _petSn ?? default(int);
    }
    public void setPetSn(int value)
    {
        _petSn = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool petSnSpecified
    {
        get { return _petSn != null; }
        set
        {
            bool useValue = value;
            bool hasValue = _petSn != null;
            if (useValue != hasValue)
            {
                _petSn = useValue ? petSn : (int?) null;
            }
        }
    }
    private bool ShouldSerializepetSn() { return petSnSpecified; }
    private void ResetpetSn() { petSnSpecified = false; }
    
    /// <summary>
    /// Tag 2, with the same nullable pattern. An unset skillSn also reads as 0.
    /// </summary>
    private int? _skillSn;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillSn
    {
        get { return _skillSn ?? default(int); }
        set { _skillSn = value; }
    }
    public int getSkillSn()
    {
        return _skillSn ?? default(int);
    }
    public void setSkillSn(int value)
    {
        _skillSn = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool skillSnSpecified
    {
        get { return _skillSn != null; }
        set
        {
            bool useValue = value;
            bool hasValue = _skillSn != null;
            if (useValue != hasValue)
            {
                _skillSn = useValue ? skillSn : (int?) null;
            }
        }
    }
    private bool ShouldSerializeskillSn() { return skillSnSpecified; }
    private void ResetskillSn() { skillSnSpecified = false; }
    
    public override int _msgid()
    {
        return MsgDef.CSStudyPetSkill;
    }
  }

/// <summary>
/// Element type of the petFosterItemList of SCGetPetFosterInfo. It does not override _msgid.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DPetFosterItem")]
public class DPetFosterItem : Utils.msg_base
  {

    public DPetFosterItem() {}
    
    /// <summary>
    /// Merges itemSn and remainUseTime independently. Each is copied only when target has it set.
    /// </summary>
    public void UpdateDPetFosterItem(DPetFosterItem target)
    {
        if(target.itemSnSpecified)
        {
           _itemSn = target.itemSn;
        }
        if(target.remainUseTimeSpecified)
        {
           _remainUseTime = target.remainUseTime;
        }
    }
    private int? _itemSn;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemSn
    {
        get { return _itemSn ?? default(int); }
        set { _itemSn = value; }
    }
    public int getItemSn()
    {
        return _itemSn ?? default(int);
    }
    public void setItemSn(int value)
    {
        _itemSn = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool itemSnSpecified
    {
        get { return _itemSn != null; }
        set
        {
            bool useValue = value;
            bool hasValue = _itemSn != null;
            if (useValue != hasValue)
            {
                _itemSn = useValue ? itemSn : (int?) null;
            }
        }
    }
    private bool ShouldSerializeitemSn() { return itemSnSpecified; }
    private void ResetitemSn() { itemSnSpecified = false; }
    
    /// <summary>
    /// Tag 2. An unset remainUseTime reads 0, just like an explicit zero, so remainUseTimeSpecified
    /// is the only way to tell them apart.
    /// </summary>
    private int? _remainUseTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remainUseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remainUseTime
    {
        get { return _remainUseTime ?? default(int); }
        set { _remainUseTime = value; }
    }
    public int getRemainUseTime()
    {
        return _remainUseTime ?? default(int);
    }
    public void setRemainUseTime(int value)
    {
        _remainUseTime = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool remainUseTimeSpecified
    {
        get { return _remainUseTime != null; }
        set
        {
            bool useValue = value;
            bool hasValue = _remainUseTime != null;
            if (useValue != hasValue)
            {
                _remainUseTime = useValue ? remainUseTime : (int?) null;
            }
        }
    }
    private bool ShouldSerializeremainUseTime() { return remainUseTimeSpecified; }
    private void ResetremainUseTime() { remainUseTimeSpecified = false; }
    
  }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetPetFosterInfo")]
public class CSGetPetFosterInfo : Utils.msg_base
  {

    public CSGetPetFosterInfo() {}
    
        /// <summary>
        /// The message has no fields, so there is nothing to merge and it carries only its message
        /// id.
        /// </summary>
        public void UpdateCSGetPetFosterInfo(CSGetPetFosterInfo target)
    {
    }
    public override int _msgid()
    {
        return MsgDef.CSGetPetFosterInfo;
    }
  }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetPetFosterInfo")]
public class SCGetPetFosterInfo : Utils.msg_base
  {

    public SCGetPetFosterInfo() {}
    /// <summary>
    /// Readonly list at tag 1. protobuf-net fills it through the getter, one DPetFosterItem per
    /// repeated entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<msg.DPetFosterItem> _petFosterItemList = new global::System.Collections.Generic.List<msg.DPetFosterItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"petFosterItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<msg.DPetFosterItem> petFosterItemList
    {
        get { return _petFosterItemList; }
    }
    
        /// <summary>
        /// Replaces the list only when target has items, so an empty reply cannot clear it. Entries
        /// are added by reference, so a change to one DPetFosterItem shows up in both messages.
        /// </summary>
        public void UpdateSCGetPetFosterInfo(SCGetPetFosterInfo target)
    {
        if(target.petFosterItemList.Count > 0)
        {
            _petFosterItemList.Clear();
            for(int i = 0; i < target.petFosterItemList.Count; ++i)
            {
                _petFosterItemList.Add(target.petFosterItemList[i]);
            }
        }
    }
    public override int _msgid()
    {
        return MsgDef.SCGetPetFosterInfo;
    }
  }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFosterPet")]
public class CSFosterPet : Utils.msg_base
  {

    public CSFosterPet() {}
    
    /// <summary>
    /// Merges the three optional fields independently. Example: a target with only type set to 2
    /// changes _type alone and keeps the current petSn and itemSn.
    /// </summary>
    public void UpdateCSFosterPet(CSFosterPet target)
    {
        if(target.petSnSpecified)
        {
           _petSn = target.petSn;
        }
        if(target.itemSnSpecified)
        {
           _itemSn = target.itemSn;
        }
        if(target.typeSpecified)
        {
           _type = target.type;
        }
    }
    private int? _petSn;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"petSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int petSn
    {
        get { return _petSn ?? default(int); }
        set { _petSn = value; }
    }
    public int getPetSn()
    {
        return _petSn ?? default(int);
    }
    public void setPetSn(int value)
    {
        _petSn = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool petSnSpecified
    {
        get { return _petSn != null; }
        set
        {
            bool useValue = value;
            bool hasValue = _petSn != null;
            if (useValue != hasValue)
            {
                _petSn = useValue ? petSn : (int?) null;
            }
        }
    }
    private bool ShouldSerializepetSn() { return petSnSpecified; }
    private void ResetpetSn() { petSnSpecified = false; }
    
    /// <summary>
    /// Tag 2, the same nullable pattern as _petSn.
    /// </summary>
    private int? _itemSn;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemSn
    {
        get { return _itemSn ?? default(int); }
        set { _itemSn = value; }
    }
    public int getItemSn()
    {
        return _itemSn ?? default(int);
    }
    public void setItemSn(int value)
    {
        _itemSn = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool itemSnSpecified
    {
        get { return _itemSn != null; }
        set
        {
            bool useValue = value;
            bool hasValue = _itemSn != null;
            if (useValue != hasValue)
            {
                _itemSn = useValue ? itemSn : (int?) null;
            }
        }
    }
    private bool ShouldSerializeitemSn() { return itemSnSpecified; }
    private void ResetitemSn() { itemSnSpecified = false; }
    
    /// <summary>
    /// Tag 3. getType and the type property both return 0 when the field is unset.
    /// </summary>
    private int? _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
        get { return _type ?? default(int); }
        set { _type = value; }
    }
    public int getType()
    {
        return _type ?? default(int);
    }
    public void setType(int value)
    {
        _type = value;
    }
    /// <summary>
    /// Setting true on an unset type stores 0, and setting false clears it. Nothing changes when
    /// the flag already matches.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool typeSpecified
    {
        get { return _type != null; }
        set
        {
            bool useValue = value;
            bool hasValue = _type != null;
            if (useValue != hasValue)
            {
                _type = useValue ? type : (int?) null;
            }
        }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
    
    /// <summary>
    /// Returns the MsgDef constant for CSFosterPet, like the other message classes here.
    /// </summary>
    public override int _msgid()
    {
        return MsgDef.CSFosterPet;
    }
  }
}
