/*
 * Defines a protobuf-net message carrying one int, index, readable through the property or the
 * get/set methods, and reporting its message id through _msgid.
 */
#pragma warning disable 1591, 0612, 3021

namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSAcquireAward")]
  public class CSAcquireAward : Utils.msg_base
  {
    public CSAcquireAward() {}
    /// <summary>
    /// Copies only index from target into this instance; a null target throws a
    /// NullReferenceException.
    /// </summary>
    public void UpdateCSAcquireAward(CSAcquireAward target)
    {
      this._index = target.index;
    }
    private int _index;
    /// <summary>
    /// Required, so index is always sent, including 0. The default value cannot mean "nothing
    /// chosen".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    public int getIndex()
    {
      return _index;
    }
    public void setIndex(int value)
    {
      _index = value;
    }
    public override int _msgid()
    {
        // The returned id comes from MsgDef.
        return MsgDef.CSAcquireAward;
    }
  }
  
}

#pragma warning restore 1591, 0612, 3021
