/*
 * Defines protobuf-net message contracts, each deriving from Utils.msg_base and overriding _msgid
 * to return the MsgDef constant that shares its class name. Each UpdateX method copies field
 * values from another instance of the same type into this one, and each getX/setX pair reads or
 * writes the same backing field as the matching property. Required fields are plain backing
 * fields. Optional int fields use a nullable backing field with a numSpecified switch, so that an
 * absent value can be told apart from an explicit zero.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
  /// <summary>
  /// The ProtoContract Name fixes the contract name independently of the CLR class name, so
  /// renaming the class does not change it; the single member is a required int at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestQuestEnd")]
  public class CSTestQuestEnd : Utils.msg_base
  {
        

    private int _quest;
    /// <summary>
    /// IsRequired = true makes protobuf-net write the field even when it holds 0. TwosComplement is
    /// plain varint encoding, so negative values take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quest
    {
      get { return _quest; }
      set { _quest = value; }
    }
    /// <summary>
    /// Copies unconditionally, overwriting whatever this instance held; a null target throws
    /// NullReferenceException when target.quest is read.
    /// </summary>
    public void UpdateCSTestQuestEnd(CSTestQuestEnd target)
    {
        this._quest = target.quest;
    } 
        /// <summary>
        /// These accessors bypass the property but touch the same field, so either route gives
        /// identical results.
        /// </summary>
        public int getQuest() { return this._quest; }
        public void setQuest(int value) { this._quest = value; }
        /// <summary>
        /// The value is whatever MsgDef.CSTestQuestEnd holds; each class in this file follows the
        /// same pattern with its own constant.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.CSTestQuestEnd;
        }
  }

  /// <summary>
  /// This contract declares no members, so protobuf-net serializes it to an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestResetRepProess")]
  public class CSTestResetRepProess : Utils.msg_base
  {
        

    /// <summary>
    /// There is nothing to copy and target is never dereferenced, so even a null argument is
    /// accepted without error.
    /// </summary>
    public void UpdateCSTestResetRepProess(CSTestResetRepProess target)
    {
    } 
        public override int _msgid()
        {
            return MsgDef.CSTestResetRepProess;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestResetTower")]
  public class CSTestResetTower : Utils.msg_base
  {
        

    public void UpdateCSTestResetTower(CSTestResetTower target)
    {
    } 
        public override int _msgid()
        {
            return MsgDef.CSTestResetTower;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestTowerEnterLayer")]
  public class CSTestTowerEnterLayer : Utils.msg_base
  {
        

    private int _layer;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int layer
    {
      get { return _layer; }
      set { _layer = value; }
    }
    public void UpdateCSTestTowerEnterLayer(CSTestTowerEnterLayer target)
    {
        this._layer = target.layer;
    } 
        public int getLayer() { return this._layer; }
        public void setLayer(int value) { this._layer = value; }
        public override int _msgid()
        {
            return MsgDef.CSTestTowerEnterLayer;
        }
  }

  /// <summary>
  /// Carries two required fields, a string at tag 1 and an int at tag 2; tag numbers, not
  /// declaration order, decide how the wire data is matched.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestGeneralJJ")]
  public class CSTestGeneralJJ : Utils.msg_base
  {
        

    private string _sn;
    /// <summary>
    /// DataFormat.Default for a string means length-prefixed UTF-8 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sn
    {
      get { return _sn; }
      set { _sn = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Both fields are overwritten. The string is copied by reference, and because strings are
    /// immutable, a later reassignment of target.sn does not affect this instance.
    /// </summary>
    public void UpdateCSTestGeneralJJ(CSTestGeneralJJ target)
    {
        this._sn = target.sn;
        this._level = target.level;
    } 
        public string getSn() { return this._sn; }
        public void setSn(string value) { this._sn = value; }
        public int getLevel() { return this._level; }
        public void setLevel(int value) { this._level = value; }
        public override int _msgid()
        {
            return MsgDef.CSTestGeneralJJ;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestSkillAll")]
  public class CSTestSkillAll : Utils.msg_base
  {
        

    private string _sn;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sn
    {
      get { return _sn; }
      set { _sn = value; }
    }
    public void UpdateCSTestSkillAll(CSTestSkillAll target)
    {
        this._sn = target.sn;
    } 
        public string getSn() { return this._sn; }
        public void setSn(string value) { this._sn = value; }
        public override int _msgid()
        {
            return MsgDef.CSTestSkillAll;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestEnterRep")]
  public class CSTestEnterRep : Utils.msg_base
  {
        

    /// <summary>
    /// Unlike the string sn fields above, sn here is an int encoded as a varint.
    /// </summary>
    private int _sn;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sn
    {
      get { return _sn; }
      set { _sn = value; }
    }
    public void UpdateCSTestEnterRep(CSTestEnterRep target)
    {
        this._sn = target.sn;
    } 
        public int getSn() { return this._sn; }
        public void setSn(int value) { this._sn = value; }
        public override int _msgid()
        {
            return MsgDef.CSTestEnterRep;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestVIPLevel")]
  public class CSTestVIPLevel : Utils.msg_base
  {
        

    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    public void UpdateCSTestVIPLevel(CSTestVIPLevel target)
    {
        this._level = target.level;
    } 
        public int getLevel() { return this._level; }
        public void setLevel(int value) { this._level = value; }
        public override int _msgid()
        {
            return MsgDef.CSTestVIPLevel;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestGiveAllGeneral")]
  public class CSTestGiveAllGeneral : Utils.msg_base
  {
        

    public void UpdateCSTestGiveAllGeneral(CSTestGiveAllGeneral target)
    {
    } 
        public override int _msgid()
        {
            return MsgDef.CSTestGiveAllGeneral;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestAddAllItem")]
  public class CSTestAddAllItem : Utils.msg_base
  {
        

    public void UpdateCSTestAddAllItem(CSTestAddAllItem target)
    {
    } 
        public override int _msgid()
        {
            return MsgDef.CSTestAddAllItem;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestAddSearchedItem")]
  public class CSTestAddSearchedItem : Utils.msg_base
  {
        

    /// <summary>
    /// name is required at tag 1, while num at tag 2 is optional and follows the nullable pattern.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Null here means the field is absent and will not be serialized, which differs from holding
    /// 0.
    /// </summary>
    private int? _num = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      // Returns 0 when the value is absent, so reading num alone cannot distinguish "not sent"
      // from "sent as 0"; check numSpecified for that.
      get { return _num ?? 0; }
      set { _num = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numSpecified
    {
      get { return _num != null; }
      // Acts only when the requested state differs from the current one. For example, setting true
      // while _num is null stores this.num, which is 0, so the field becomes present with value 0.
      // Setting false while a value is held resets _num to null. Setting the state that already
      // holds changes nothing.
      set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize{member} and Reset{member} by name, so num is written only
    /// while numSpecified is true.
    /// </summary>
    private bool ShouldSerializenum() { return numSpecified; }
    private void Resetnum() { numSpecified = false; }
    /// <summary>
    /// name is always overwritten, but num is taken only when target carries it; otherwise any
    /// existing _num is kept, so the method merges rather than replaces.
    /// </summary>
    public void UpdateCSTestAddSearchedItem(CSTestAddSearchedItem target)
    {
        this._name = target.name;
        if(target.numSpecified)
        {
            this._num = target.num;
        }
    } 
        public string getName() { return this._name; }
        public void setName(string value) { this._name = value; }
        /// <summary>
        /// Mirrors the property getter, including the 0 default for an absent value.
        /// </summary>
        public int getNum() { return this._num ?? 0; }
        /// <summary>
        /// Any call, even with 0, marks num as present, so it will be serialized afterwards.
        /// </summary>
        public void setNum(int value) { this._num = value; }
        public override int _msgid()
        {
            return MsgDef.CSTestAddSearchedItem;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestHomeNameSearchAtk")]
  public class CSTestHomeNameSearchAtk : Utils.msg_base
  {
        

    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    public void UpdateCSTestHomeNameSearchAtk(CSTestHomeNameSearchAtk target)
    {
        this._name = target.name;
    } 
        public string getName() { return this._name; }
        public void setName(string value) { this._name = value; }
        public override int _msgid()
        {
            return MsgDef.CSTestHomeNameSearchAtk;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestWulinEnd")]
  public class CSTestWulinEnd : Utils.msg_base
  {
        

    public void UpdateCSTestWulinEnd(CSTestWulinEnd target)
    {
    } 
        public override int _msgid()
        {
            return MsgDef.CSTestWulinEnd;
        }
  }

  /// <summary>
  /// The same optional-int pattern as CSTestAddSearchedItem, here with num at tag 1 as the only
  /// member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestFriendNum")]
  public class CSTestFriendNum : Utils.msg_base
  {
        

    private int? _num = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num ?? 0; }
      set { _num = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numSpecified
    {
      get { return _num != null; }
      // When num is absent, setting numSpecified true stores 0; setting it false discards the
      // stored value.
      set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
    }
    private bool ShouldSerializenum() { return numSpecified; }
    private void Resetnum() { numSpecified = false; }
    /// <summary>
    /// If target has no num, this instance is left untouched, including any value it already held.
    /// </summary>
    public void UpdateCSTestFriendNum(CSTestFriendNum target)
    {
        if(target.numSpecified)
        {
            this._num = target.num;
        }
    } 
        public int getNum() { return this._num ?? 0; }
        public void setNum(int value) { this._num = value; }
        public override int _msgid()
        {
            return MsgDef.CSTestFriendNum;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestResourceFinish")]
  public class CSTestResourceFinish : Utils.msg_base
  {
        

    public void UpdateCSTestResourceFinish(CSTestResourceFinish target)
    {
    } 
        public override int _msgid()
        {
            return MsgDef.CSTestResourceFinish;
        }
  }

  /// <summary>
  /// index is required and is written even when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestAtkMapPointByNum")]
  public class CSTestAtkMapPointByNum : Utils.msg_base
  {
        

    private int _index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    public void UpdateCSTestAtkMapPointByNum(CSTestAtkMapPointByNum target)
    {
        this._index = target.index;
    } 
        public int getIndex() { return this._index; }
        public void setIndex(int value) { this._index = value; }
        public override int _msgid()
        {
            return MsgDef.CSTestAtkMapPointByNum;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestWhoIsMyMother")]
  public class CSTestWhoIsMyMother : Utils.msg_base
  {
        

    public void UpdateCSTestWhoIsMyMother(CSTestWhoIsMyMother target)
    {
    } 
        public override int _msgid()
        {
            return MsgDef.CSTestWhoIsMyMother;
        }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestTreasureKeyNum")]
  public class CSTestTreasureKeyNum : Utils.msg_base
  {
        

    /// <summary>
    /// Starts as null, so a freshly created message omits num until it is assigned.
    /// </summary>
    private int? _num = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num ?? 0; }
      set { _num = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numSpecified
    {
      get { return _num != null; }
      // Follows the same rule as the other numSpecified setters: it acts only on a real change of
      // state, turning a missing value into 0 or clearing a present one.
      set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
    }
    private bool ShouldSerializenum() { return numSpecified; }
    private void Resetnum() { numSpecified = false; }
    /// <summary>
    /// Copies num only when target has it set, so the update never clears a value this instance
    /// already holds.
    /// </summary>
    public void UpdateCSTestTreasureKeyNum(CSTestTreasureKeyNum target)
    {
        if(target.numSpecified)
        {
            this._num = target.num;
        }
    } 
        /// <summary>
        /// Returns 0 for an absent value, matching the num getter.
        /// </summary>
        public int getNum() { return this._num ?? 0; }
        public void setNum(int value) { this._num = value; }
        public override int _msgid()
        {
            return MsgDef.CSTestTreasureKeyNum;
        }
  }

}
