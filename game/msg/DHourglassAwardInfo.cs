/*
 * Holds one hourglass award entry as a protobuf-net contract of four required 32-bit integers,
 * tagged 1 to 4 as AwardExp, AwardGene, costType and cost. Each field can be reached through its
 * property or through a matching get/set method pair, and both touch the same backing field.
 * UpdateDHourglassAwardInfo overwrites all four values from another instance.
 */
#pragma warning disable 1591, 0612, 3021

namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DHourglassAwardInfo")]
  public class DHourglassAwardInfo : Utils.msg_base
  {
    public DHourglassAwardInfo() {}
    /// <summary>
    /// Copies every field whatever its value, so zeros in target replace existing values, and a
    /// null target throws NullReferenceException.
    /// </summary>
    public void UpdateDHourglassAwardInfo(DHourglassAwardInfo target)
    {
      this._AwardExp = target.AwardExp;
      this._AwardGene = target.AwardGene;
      this._costType = target.costType;
      this._cost = target.cost;
    }
    private int _AwardExp;
    private int _AwardGene;
    private int _costType;
    private int _cost;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative value takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AwardExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AwardExp
    {
      get { return _AwardExp; }
      set { _AwardExp = value; }
    }
    public int getAwardExp()
    {
      return _AwardExp;
    }
    public void setAwardExp(int value)
    {
      _AwardExp = value;
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AwardGene", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AwardGene
    {
      get { return _AwardGene; }
      set { _AwardGene = value; }
    }
    public int getAwardGene()
    {
      return _AwardGene;
    }
    public void setAwardGene(int value)
    {
      _AwardGene = value;
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"costType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int costType
    {
      get { return _costType; }
      set { _costType = value; }
    }
    public int getCostType()
    {
      return _costType;
    }
    public void setCostType(int value)
    {
      _costType = value;
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cost
    {
      get { return _cost; }
      set { _cost = value; }
    }
    public int getCost()
    {
      return _cost;
    }
    public void setCost(int value)
    {
      _cost = value;
    }
  }
  
}

#pragma warning restore 1591, 0612, 3021
