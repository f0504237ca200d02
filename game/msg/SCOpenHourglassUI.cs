/*
 * Carries the data for opening the hourglass screen: a required current hour amount and a repeated
 * list of DHourglassAwardInfo entries, with the message id given by _msgid.
 * UpdateSCOpenHourglassUI merges another instance into this one.
 */
#pragma warning disable 1591, 0612, 3021

namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCOpenHourglassUI")]
  public class SCOpenHourglassUI : Utils.msg_base
  {
    public SCOpenHourglassUI() {}
    public void UpdateSCOpenHourglassUI(SCOpenHourglassUI target)
    {
      this._currentAmountOfHour = target.currentAmountOfHour;
      // The award list is replaced only when target has entries, so an empty target list keeps the
      // current awards. The same DHourglassAwardInfo objects are added rather than copies, so both
      // messages then share them.
      if (target.awards.Count > 0)
      {
        _awards.Clear();
        for (int i = 0; i < target.awards.Count; ++i)
        {
          _awards.Add(target.awards[i]);
        }
      }
    }
    private int _currentAmountOfHour;
    /// <summary>
    /// The list is readonly and its property has only a getter, so protobuf-net deserialization
    /// fills this existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DHourglassAwardInfo> _awards = new global::System.Collections.Generic.List<DHourglassAwardInfo>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"currentAmountOfHour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentAmountOfHour
    {
      get { return _currentAmountOfHour; }
      set { _currentAmountOfHour = value; }
    }
    public int getCurrentAmountOfHour()
    {
      return _currentAmountOfHour;
    }
    public void setCurrentAmountOfHour(int value)
    {
      _currentAmountOfHour = value;
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DHourglassAwardInfo> awards
    {
      get { return _awards; }
    }
    
    public override int _msgid()
    {
        return MsgDef.SCOpenHourglassUI;
    }
  }
  
}

#pragma warning restore 1591, 0612, 3021
