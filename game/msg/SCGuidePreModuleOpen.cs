/*
 * Carries integer module serial numbers as repeated protobuf tag 1, with a merge that swaps in the
 * target's list when it has entries and a MsgDef message id.
 */
namespace msg{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGuidePreModuleOpen")]
  public class SCGuidePreModuleOpen : Utils.msg_base 
  { 
    public SCGuidePreModuleOpen() {}
    
    public void UpdateSCGuidePreModuleOpen(SCGuidePreModuleOpen target) {
    	if (target.moduleSn.Count > 0) {
    		_moduleSn.Clear();
    		for(int i = 0; i < target.moduleSn.Count; i++) {
    			_moduleSn.Add(target.moduleSn[i]);
    		}
    	}
    }
    /// <summary>
    /// The list instance never changes, so callers fill or clear it in place through the moduleSn
    /// getter rather than assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _moduleSn = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"moduleSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> moduleSn
    {
      get { return _moduleSn; }
    }
  
    public override int _msgid() { return MsgDef.SCGuidePreModuleOpen; }
  }


}
