namespace msg
{
    // Replies that MsgParser maps and no other code reads. Their fields are not declared here:
    // on decode the body stays in msg_base's unknown fields, readable by tag.
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCQueryCharactersResult")]
    public class SCQueryCharactersResult : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCQueryCharactersResult;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCCharacterCreateResult")]
    public class SCCharacterCreateResult : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCCharacterCreateResult;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCCharacterDeleteResult")]
    public class SCCharacterDeleteResult : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCCharacterDeleteResult;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCCharacterLoginResult")]
    public class SCCharacterLoginResult : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCCharacterLoginResult;
        }
    }
}
