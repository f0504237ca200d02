/*
 * Holds one relationship entry with a numeric id, a name and an online flag, as a protobuf-net
 * contract in which each field can be absent rather than just zero. Each value lives in a nullable
 * backing field where null means unset. The getters and get methods substitute 0, "" or false for
 * an unset field, and the Specified properties report or toggle presence. UpdateDRelationshipInfo
 * merges another instance into this one, field by field.
 */
namespace msg{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DRelationshipInfo")]
  public class DRelationshipInfo : Utils.msg_base { 
    public DRelationshipInfo() {}
    
    /// <summary>
    /// Copies only the fields that target has set, so unset fields in target never erase values
    /// here. For example, a target with only isOnline = false set changes _isOnline alone and keeps
    /// the current id and name.
    /// </summary>
    public void UpdateDRelationshipInfo(DRelationshipInfo target) {
    	if (target.humanIdSpecified) {
    		_humanId = target.humanId;
    	}
    	if (target.humanNameSpecified) {
    		_humanName = target.humanName;
    	}
    	if (target.isOnlineSpecified) {
    		_isOnline = target.isOnline;
    	}
    }
    /// <summary>
    /// Null marks the id as never set or cleared, and that state keeps it out of serialized output.
    /// </summary>
    private long? _humanId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long humanId
    {
      get { return _humanId ?? default(long); }
      set { _humanId = value; }
    }

	public long getHumanId(){
		return _humanId ?? default(long);
	}
	public void setHumanId(long value){
		_humanId = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool humanIdSpecified
   {
     get { return _humanId != null; }
     // Acts only when the request changes presence. Setting true on an unset id stores the getter
     // default 0, setting false on a set id stores null, and any other call does nothing.
     set { if (value == (_humanId==null)) _humanId = value ? this.humanId : (long?)null; }
   }
   private bool ShouldSerializehumanId() { return humanIdSpecified; }
   private void ResethumanId() { humanIdSpecified = false; }
  
    private string _humanName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"humanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string humanName
    {
      get { return _humanName ?? ""; }
      // Assigning null here or through setHumanName makes the name unset again, while an empty
      // string still counts as set.
      set { _humanName = value; }
    }

	public string getHumanName(){
		return _humanName ?? "";
	}
	public void setHumanName(string value){
		_humanName = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool humanNameSpecified
   {
     get { return _humanName != null; }
     set { if (value == (_humanName==null)) _humanName = value ? this.humanName : (string)null; }
   }
   private bool ShouldSerializehumanName() { return humanNameSpecified; }
   private void ResethumanName() { humanNameSpecified = false; }
  
    private bool? _isOnline;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isOnline
    {
      get { return _isOnline ?? false; }
      set { _isOnline = value; }
    }

	public bool getIsOnline(){
		return _isOnline ?? false;
	}
	public void setIsOnline(bool value){
		_isOnline = value;
	}

   [global::System.Xml.Serialization.XmlIgnore]
   [global::System.ComponentModel.Browsable(false)]
   public bool isOnlineSpecified
   {
     get { return _isOnline != null; }
     set { if (value == (_isOnline==null)) _isOnline = value ? this.isOnline : (bool?)null; }
   }
   private bool ShouldSerializeisOnline() { return isOnlineSpecified; }
   private void ResetisOnline() { isOnlineSpecified = false; }
  } 


}
