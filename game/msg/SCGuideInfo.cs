namespace msg
{
    // Replies that MsgParser maps and no other code reads. Their fields are not declared here:
    // on decode the body stays in msg_base's unknown fields, readable by tag.
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCGuideInfo")]
    public class SCGuideInfo : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCGuideInfo;
        }
    }
}
