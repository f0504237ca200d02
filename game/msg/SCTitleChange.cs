/*
 * Describes a title change as a required type and DTitle, a repeated DItemProp list and an
 * optional combat value kept in a nullable backing field. UpdateSCTitleChange merges another
 * instance field by field and keeps current values wherever target leaves a part null, empty or
 * unset. combatSpecified, ShouldSerializecombat and Resetcombat follow protobuf-net's
 * member-presence conventions, so combat is written only when set.
 */
#pragma warning disable 1591, 0612, 3021

namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCTitleChange")]
  public class SCTitleChange : Utils.msg_base
  {
    public SCTitleChange() {}
    public void UpdateSCTitleChange(SCTitleChange target)
    {
      this._type = target.type;
      // A null target title keeps the current one. Otherwise the existing DTitle is updated in
      // place, and it is created first when absent.
      if (target.title != null)
      {
        if (this._title == null)
        {
          this._title = new global::msg.DTitle();
        }
        this._title.UpdateDTitle(target.title);
      }
      // Only a non-empty target list replaces prop, and its DItemProp objects are shared, not
      // cloned.
      if (target.prop.Count > 0)
      {
        _prop.Clear();
        for (int i = 0; i < target.prop.Count; ++i)
        {
          _prop.Add(target.prop[i]);
        }
      }
      // combat is copied only when target has it set, so an unset target combat leaves this one
      // unchanged.
      if (target.combatSpecified)
      {
        this._combat = (int?)target.combat;
      }
    }
    private int _type;
    private DTitle _title;
    private int? _combat;
    private readonly global::System.Collections.Generic.List<global::msg.DItemProp> _prop = new global::System.Collections.Generic.List<global::msg.DItemProp>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    public int getType()
    {
      return _type;
    }
    public void setType(int value)
    {
      _type = value;
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DTitle title
    {
      get { return _title; }
      set { _title = value; }
    }
    public DTitle getTitle()
    {
      return _title;
    }
    public void setTitle(DTitle value)
    {
      _title = value;
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DItemProp> prop
    {
      get { return _prop; }
    }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int combat
    {
      // Reads 0 when unset, so combatSpecified is needed to tell an absent combat from an explicit
      // 0.
      get { return _combat ?? default(int); }
      set { _combat = value; }
    }
    public int getCombat()
    {
      return _combat ?? default(int);
    }
    public void setCombat(int value)
    {
      _combat = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool combatSpecified
    {
      get { return _combat != null; }
      // Acts only when the requested state differs from the current one. Setting true on a null
      // field stores combat's fallback of 0, and setting false clears the field.
      set { if (value == (_combat == null)) _combat = value ? combat : (int?)null; }
    }
    private bool ShouldSerializecombat() { return combatSpecified; }
    private void Resetcombat() { combatSpecified = false; }
    public override int _msgid()
    {
        return MsgDef.SCTitleChange;
    }
  }
  
}

#pragma warning restore 1591, 0612, 3021
