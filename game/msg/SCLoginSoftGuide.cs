/*
 * Carries eight optional boolean flags on protobuf tags 1 through 8, each stored as bool? so that
 * a message can tell false apart from absent. The getters and get methods read an absent flag as
 * false, the Specified properties expose presence, and the ShouldSerialize methods tie the writing
 * of each flag to that presence. UpdateSCLoginSoftGuide merges flags from another message, and
 * _msgid returns the MsgDef identifier for this type.
 */
namespace msg{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCLoginSoftGuide")]
  public class SCLoginSoftGuide : Utils.msg_base 
  { 
    public SCLoginSoftGuide() {}
    
    /// <summary>
    /// Copies each flag that target has present, including ones that are explicitly false, and
    /// leaves absent flags alone. For example, if this has loginPrice true and target has only
    /// loginPrice false, the result has loginPrice false and every other flag unchanged.
    /// </summary>
    public void UpdateSCLoginSoftGuide(SCLoginSoftGuide target) {
    	if (target.loginPriceSpecified) {
    		_loginPrice = target.loginPrice;
    	}
    	if (target.questDailySpecified) {
    		_questDaily = target.questDaily;
    	}
    	if (target.relationSpecified) {
    		_relation = target.relation;
    	}
    	if (target.lotterySpecified) {
    		_lottery = target.lottery;
    	}
    	if (target.monthCardPerSpecified) {
    		_monthCardPer = target.monthCardPer;
    	}
    	if (target.levelPriceSpecified) {
    		_levelPrice = target.levelPrice;
    	}
    	if (target.vipPriceSpecified) {
    		_vipPrice = target.vipPrice;
    	}
    	if (target.firstChargePriceSpecified) {
    		_firstChargePrice = target.firstChargePrice;
    	}
    }
    /// <summary>
    /// Null is the absent state. Once a setter runs, the flag stays present until its Specified
    /// property is set to false or its Reset method runs.
    /// </summary>
    private bool? _loginPrice;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loginPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool loginPrice
    {
      // An absent flag reads as false here, so callers that must tell absent from false need to
      // check loginPriceSpecified.
      get { return _loginPrice ?? false; }
      set { _loginPrice = value; }
    }

	public bool getLoginPrice(){
		return _loginPrice ?? false;
	}
	public void setLoginPrice(bool value){
		_loginPrice = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool loginPriceSpecified
   {
     get { return _loginPrice != null; }
     // Setting true on an absent flag stores the getter's false, so the flag becomes present with
     // the value false. Setting false drops the flag back to null.
     set { if (value == (_loginPrice==null)) _loginPrice = value ? this.loginPrice : (bool?)null; }
   }
   /// <summary>
   /// Serializers that follow the ShouldSerialize naming pattern call this method to skip writing
   /// absent flags.
   /// </summary>
   private bool ShouldSerializeloginPrice() { return loginPriceSpecified; }
   /// <summary>
   /// Returns the flag to absent through the Specified setter.
   /// </summary>
   private void ResetloginPrice() { loginPriceSpecified = false; }
  
    /// <summary>
    /// Tag 2 on the wire. The tag number, not the name, identifies the field to the other side, so
    /// it can only change if both sides change together.
    /// </summary>
    private bool? _questDaily;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"questDaily", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool questDaily
    {
      get { return _questDaily ?? false; }
      set { _questDaily = value; }
    }

	public bool getQuestDaily(){
		return _questDaily ?? false;
	}
	public void setQuestDaily(bool value){
		_questDaily = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool questDailySpecified
   {
     get { return _questDaily != null; }
     // Setting false while the flag is already absent leaves it null, and setting true while it is
     // present keeps the stored value.
     set { if (value == (_questDaily==null)) _questDaily = value ? this.questDaily : (bool?)null; }
   }
   private bool ShouldSerializequestDaily() { return questDailySpecified; }
   private void ResetquestDaily() { questDailySpecified = false; }
  
    private bool? _relation;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"relation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool relation
    {
      get { return _relation ?? false; }
      set { _relation = value; }
    }

	/// <summary>
	/// Matches the property getter, so both return false when the flag is absent.
	/// </summary>
	public bool getRelation(){
		return _relation ?? false;
	}
	public void setRelation(bool value){
		_relation = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool relationSpecified
   {
     get { return _relation != null; }
     set { if (value == (_relation==null)) _relation = value ? this.relation : (bool?)null; }
   }
   private bool ShouldSerializerelation() { return relationSpecified; }
   private void Resetrelation() { relationSpecified = false; }
  
    /// <summary>
    /// Tag 4, following the same nullable presence rules as the flags before it.
    /// </summary>
    private bool? _lottery;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lottery", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool lottery
    {
      get { return _lottery ?? false; }
      set { _lottery = value; }
    }

	public bool getLottery(){
		return _lottery ?? false;
	}
	public void setLottery(bool value){
		_lottery = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool lotterySpecified
   {
     get { return _lottery != null; }
     set { if (value == (_lottery==null)) _lottery = value ? this.lottery : (bool?)null; }
   }
   private bool ShouldSerializelottery() { return lotterySpecified; }
   private void Resetlottery() { lotterySpecified = false; }
  
    /// <summary>
    /// Tag 5. When it is absent, UpdateSCLoginSoftGuide keeps whatever value this instance already
    /// holds.
    /// </summary>
    private bool? _monthCardPer;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"monthCardPer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool monthCardPer
    {
      get { return _monthCardPer ?? false; }
      set { _monthCardPer = value; }
    }

	public bool getMonthCardPer(){
		return _monthCardPer ?? false;
	}
	/// <summary>
	/// Always makes the flag present, even when the value passed is false.
	/// </summary>
	public void setMonthCardPer(bool value){
		_monthCardPer = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool monthCardPerSpecified
   {
     get { return _monthCardPer != null; }
     set { if (value == (_monthCardPer==null)) _monthCardPer = value ? this.monthCardPer : (bool?)null; }
   }
   private bool ShouldSerializemonthCardPer() { return monthCardPerSpecified; }
   private void ResetmonthCardPer() { monthCardPerSpecified = false; }
  
    /// <summary>
    /// Tag 6. A stored false is still sent on the wire, because ShouldSerialize checks presence and
    /// not the value.
    /// </summary>
    private bool? _levelPrice;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"levelPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool levelPrice
    {
      get { return _levelPrice ?? false; }
      set { _levelPrice = value; }
    }

	public bool getLevelPrice(){
		return _levelPrice ?? false;
	}
	public void setLevelPrice(bool value){
		_levelPrice = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool levelPriceSpecified
   {
     get { return _levelPrice != null; }
     set { if (value == (_levelPrice==null)) _levelPrice = value ? this.levelPrice : (bool?)null; }
   }
   private bool ShouldSerializelevelPrice() { return levelPriceSpecified; }
   private void ResetlevelPrice() { levelPriceSpecified = false; }
  
    /// <summary>
    /// Tag 7, read as false by getVipPrice and vipPrice until a value is assigned.
    /// </summary>
    private bool? _vipPrice;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"vipPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool vipPrice
    {
      get { return _vipPrice ?? false; }
      set { _vipPrice = value; }
    }

	public bool getVipPrice(){
		return _vipPrice ?? false;
	}
	public void setVipPrice(bool value){
		_vipPrice = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool vipPriceSpecified
   {
     get { return _vipPrice != null; }
     set { if (value == (_vipPrice==null)) _vipPrice = value ? this.vipPrice : (bool?)null; }
   }
   private bool ShouldSerializevipPrice() { return vipPriceSpecified; }
   private void ResetvipPrice() { vipPriceSpecified = false; }
  
    /// <summary>
    /// Tag 8, the highest tag in this contract, with the same absent-or-set handling as the others.
    /// </summary>
    private bool? _firstChargePrice;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"firstChargePrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool firstChargePrice
    {
      get { return _firstChargePrice ?? false; }
      set { _firstChargePrice = value; }
    }

	public bool getFirstChargePrice(){
		return _firstChargePrice ?? false;
	}
	public void setFirstChargePrice(bool value){
		_firstChargePrice = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool firstChargePriceSpecified
   {
     get { return _firstChargePrice != null; }
     set { if (value == (_firstChargePrice==null)) _firstChargePrice = value ? this.firstChargePrice : (bool?)null; }
   }
   private bool ShouldSerializefirstChargePrice() { return firstChargePriceSpecified; }
   private void ResetfirstChargePrice() { firstChargePriceSpecified = false; }
  
    /// <summary>
    /// Returns the MsgDef constant for this message type. It carries no ProtoMember attribute, so
    /// it is not part of the serialized contract.
    /// </summary>
    public override int _msgid() { return MsgDef.SCLoginSoftGuide; }
  }


}
