namespace msg
{
    // Replies that MsgParser maps and no other code reads. Their fields are not declared here:
    // on decode the body stays in msg_base's unknown fields, readable by tag.
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCStageObjectAppear")]
    public class SCStageObjectAppear : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCStageObjectAppear;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCStageObjectDisappear")]
    public class SCStageObjectDisappear : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCStageObjectDisappear;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCStagePullTo")]
    public class SCStagePullTo : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCStagePullTo;
        }
    }
}
