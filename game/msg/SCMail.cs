/*
 * Declares five mail reply message types as protobuf contracts with no declared members. The only
 * behaviour each adds to msg_base is its _msgid override, which returns the matching MsgDef
 * constant.
 */
namespace msg
{
    // Replies that MsgParser maps and no other code reads. Their fields are not declared here:
    // on decode the body stays in msg_base's unknown fields, readable by tag.
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCMailList")]
    public class SCMailList : global::Utils.msg_base
    {
        public override int _msgid()
        {
            // Each of the five overrides names a different MsgDef constant, so renaming a class
            // should leave its returned constant unchanged.
            return MsgDef.SCMailList;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCMailNewRemind")]
    public class SCMailNewRemind : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCMailNewRemind;
        }
    }

    /// <summary>
    /// As with its siblings, the contract Name equals the class name, so the protobuf type name and
    /// the C# class name stay in step.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPickupItemMailResult")]
    public class SCPickupItemMailResult : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCPickupItemMailResult;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCMailSetBright")]
    public class SCMailSetBright : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCMailSetBright;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCMailRemove")]
    public class SCMailRemove : global::Utils.msg_base
    {
        public override int _msgid()
        {
            return MsgDef.SCMailRemove;
        }
    }
}
