/*
 * Holds one pet's record as a protobuf message with five optional fields. Each field sits in a
 * nullable backing value where null means absent. The plain property reads an absent field as 0 or
 * false, and the matching Specified flag reports or changes presence. UpdateDPetInfo merges
 * another instance by copying only the fields present in it.
 */
using System;
using System.Xml.Serialization;

namespace msg
{
[Serializable]
[ProtoBuf.ProtoContract(Name = @"DPetInfo")]
    public class DPetInfo : Utils.msg_base
  {
        
    public DPetInfo(){
    }
    
    /// <summary>
    /// Partial merge: each field present in target is copied, and fields absent in target keep this
    /// instance's value. For example, a target with only level set to 5 turns {sn 3, level 1} into
    /// {sn 3, level 5}. A null target throws NullReferenceException at the first check.
    /// </summary>
    public void UpdateDPetInfo(DPetInfo target) {
      if(target.snSpecified){
        this._sn = target.sn;
      }
      if(target.levelSpecified){
        this._level = target.level;
      }
      if(target.bindStateSpecified){
        this._bindState = target.bindState;
      }
      if(target.battleStateSpecified){
        this._battleState = target.battleState;
      }
      if(target.scoreSpecified){
        this._score = target.score;
      }
    }
    
    /// <summary>
    /// Null means sn is absent; any assignment through sn or setSn makes it present, even assigning
    /// 0.
    /// </summary>
    private int? _sn;
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sn", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int sn
    {
      // An absent sn reads as 0, the same as a present 0, so use snSpecified to tell them apart.
      get { return _sn ?? default(int); }
      set { _sn = value; }
    }
    
    public int getSn(){
      return _sn ?? default(int);
    }
    
    public void setSn(int value){
      _sn = value;
    }
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool snSpecified
    {
      get { return _sn != null; }
      set
      {
        // Acts only when presence would change. True on an absent field stores the current value,
        // 0, and false on a present field clears it to null. True on a present field keeps its
        // value.
        if (value == (_sn == null))
          _sn = value ? sn : (int?)null;
      }
    }
    
    /// <summary>
    /// Serializers that follow the ShouldSerialize naming pattern use this to omit an absent sn
    /// instead of writing 0.
    /// </summary>
    private bool ShouldSerializesn(){ return snSpecified; }
    
    private void Resetsn(){ snSpecified = false; }
    
    private int? _level;
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    
    public int getLevel(){
      return _level ?? default(int);
    }
    
    public void setLevel(int value){
      _level = value;
    }
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified
    {
      get { return _level != null; }
      set
      {
        if (value == (_level == null))
          _level = value ? level : (int?)null;
      }
    }
    
    private bool ShouldSerializelevel(){ return levelSpecified; }
    
    private void Resetlevel(){ levelSpecified = false; }
    
    /// <summary>
    /// bindState and battleState repeat the pattern with bool?: absent reads as false, and setting
    /// Specified true on an absent flag makes it present as false.
    /// </summary>
    private bool? _bindState;
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bindState", DataFormat = ProtoBuf.DataFormat.Default)]
    public bool bindState
    {
      get { return _bindState ?? default(bool); }
      set { _bindState = value; }
    }
    
    public bool getBindState(){
      return _bindState ?? default(bool);
    }
    
    public void setBindState(bool value){
      _bindState = value;
    }
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bindStateSpecified
    {
      get { return _bindState != null; }
      set
      {
        if (value == (_bindState == null))
          _bindState = value ? bindState : (bool?)null;
      }
    }
    
    private bool ShouldSerializebindState(){ return bindStateSpecified; }
    
    private void ResetbindState(){ bindStateSpecified = false; }
    
    private bool? _battleState;
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleState", DataFormat = ProtoBuf.DataFormat.Default)]
    public bool battleState
    {
      get { return _battleState ?? default(bool); }
      set { _battleState = value; }
    }
    
    public bool getBattleState(){
      return _battleState ?? default(bool);
    }
    
    public void setBattleState(bool value){
      _battleState = value;
    }
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleStateSpecified
    {
      get { return _battleState != null; }
      set
      {
        if (value == (_battleState == null))
          _battleState = value ? battleState : (bool?)null;
      }
    }
    
    private bool ShouldSerializebattleState(){ return battleStateSpecified; }
    
    private void ResetbattleState(){ battleStateSpecified = false; }
    
    /// <summary>
    /// Tags 1 to 5 identify the fields on the wire, so renumbering any of them breaks reading of
    /// already encoded data.
    /// </summary>
    private int? _score;
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score ?? default(int); }
      set { _score = value; }
    }
    
    public int getScore(){
      return _score ?? default(int);
    }
    
    public void setScore(int value){
      _score = value;
    }
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreSpecified
    {
      get { return _score != null; }
      set
      {
        if (value == (_score == null))
          _score = value ? score : (int?)null;
      }
    }
    
    private bool ShouldSerializescore(){ return scoreSpecified; }
    
    private void Resetscore(){ scoreSpecified = false; }
  }
}
