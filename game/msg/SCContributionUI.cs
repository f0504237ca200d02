/*
 * Carries two required amounts as a protobuf message whose id comes from MsgDef.SCContributionUI.
 * Both are plain ints with no presence tracking, so an amount never set is simply 0 and is still
 * encoded.
 */
using System;
using System.Xml.Serialization;

namespace msg
{
[Serializable]
[ProtoBuf.ProtoContract(Name = @"SCContributionUI")]
    public class SCContributionUI : Utils.msg_base
  {
        
    public SCContributionUI(){
    }
    
    /// <summary>
    /// Copies both amounts unconditionally, so zeros in target overwrite this instance's values; a
    /// null target throws.
    /// </summary>
    public void UpdateSCContributionUI(SCContributionUI target) {
      this._totalAmount = target.totalAmount;
      this._currentAmount = target.currentAmount;
    }
    
    private int _totalAmount;
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"totalAmount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int totalAmount
    {
      get { return _totalAmount; }
      set { _totalAmount = value; }
    }
    
    public int getTotalAmount(){
      return _totalAmount;
    }
    
    public void setTotalAmount(int value){
      _totalAmount = value;
    }
    private int _currentAmount;
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currentAmount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int currentAmount
    {
      get { return _currentAmount; }
      set { _currentAmount = value; }
    }
    
    public int getCurrentAmount(){
      return _currentAmount;
    }
    
    public void setCurrentAmount(int value){
      _currentAmount = value;
    }

    /// <summary>
    /// Reports this message's id for code that dispatches on msg_base.
    /// </summary>
    public override int _msgid(){ return MsgDef.SCContributionUI; }

  }
}
