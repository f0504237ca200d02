/*
 * Carries integer module serial numbers as a repeated protobuf field with tag 1, exposed through a
 * get-only list, with a merge method and a MsgDef message id.
 */
namespace msg{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGuideModuleOpenNew")]
  public class SCGuideModuleOpenNew : Utils.msg_base 
  { 
    public SCGuideModuleOpenNew() {}
    
    /// <summary>
    /// Replacement is all or nothing: a non-empty target list overwrites every current entry in
    /// order, and an empty one changes nothing.
    /// </summary>
    public void UpdateSCGuideModuleOpenNew(SCGuideModuleOpenNew target) {
    	if (target.moduleSn.Count > 0) {
    		_moduleSn.Clear();
    		for(int i = 0; i < target.moduleSn.Count; i++) {
    			_moduleSn.Add(target.moduleSn[i]);
    		}
    	}
    }
    private readonly global::System.Collections.Generic.List<int> _moduleSn = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"moduleSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> moduleSn
    {
      get { return _moduleSn; }
    }
  
    public override int _msgid() { return MsgDef.SCGuideModuleOpenNew; }
  }


}
