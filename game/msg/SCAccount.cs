namespace msg
{
    // Replies that MsgParser maps and no other code reads. Their fields are not declared here:
    // on decode the body stays in msg_base's unknown fields, readable by tag.
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCChangeModel")]
    public class SCChangeModel : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCChangeModel;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCAccountRandomName")]
    public class SCAccountRandomName : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCAccountRandomName;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCAccountLoginQueue")]
    public class SCAccountLoginQueue : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCAccountLoginQueue;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCKeyActivate")]
    public class SCKeyActivate : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCKeyActivate;
        }
    }
}
