/*
 * Carries a list of chat strings as a protobuf message and lets one instance take over another's
 * list. The list property has no setter, so callers fill it through the getter.
 */
namespace msg {

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCGetChatHistoryResult")]
	public class SCGetChatHistoryResult : Utils.msg_base {
		public SCGetChatHistoryResult() {}
		        
		private readonly global::System.Collections.Generic.List<string> _contents = new global::System.Collections.Generic.List<string>();
		public void UpdateSCGetChatHistoryResult(SCGetChatHistoryResult target) {
			        // An empty source list leaves this list unchanged, so Update can replace the
			        // contents but never clear them.
			        if(target.contents.Count > 0) {
			_contents.Clear();
			for(int n=0;n<target.contents.Count;n++) {
				_contents.Add(target.contents[n]);
			}
		}
		    }
		[global::ProtoBuf.ProtoMember(1, Name=@"contents", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> contents {
			get { return _contents; }
		}
		    
		public override int _msgid() { return MsgDef.SCGetChatHistoryResult; }
	}

}
