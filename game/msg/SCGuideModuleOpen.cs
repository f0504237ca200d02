/*
 * Carries a list of integer module serial numbers under protobuf tag 1, and
 * UpdateSCGuideModuleOpen replaces this list with the target's whenever the target's list is
 * non-empty.
 */
namespace msg{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGuideModuleOpen")]
  public class SCGuideModuleOpen : Utils.msg_base 
  { 
    public SCGuideModuleOpen() {}
    
    public void UpdateSCGuideModuleOpen(SCGuideModuleOpen target) {
    	// An empty target list leaves the current entries, so [4, 7] stays [4, 7], while a target
    	// of [9] turns it into [9].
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
  
    public override int _msgid() { return MsgDef.SCGuideModuleOpen; }
  }


}
