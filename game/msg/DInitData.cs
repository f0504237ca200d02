namespace msg
{
    /// <summary>
    /// The player's own character in SCInitData (tag 1). Its fields are not declared here: on
    /// decode they stay in msg_base's unknown fields, readable by tag, and are written back as
    /// they came.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DHuman")]
    public class DHuman : global::Utils.msg_base
    {
        /// <summary>
        /// Merges target into this record the way protobuf merges a message: target's fields are
        /// read over this one's, so a field target has replaces ours and repeated fields append.
        /// </summary>
        public void UpdateDHuman(DHuman target)
        {
            global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream();
            global::ProtoBuf.Serializer.Serialize(ms, target);
            ms.Position = 0;
            global::ProtoBuf.Serializer.Merge(ms, this);
        }
    }

    /// <summary>
    /// The stage the player is in, in SCInitData (tag 2). Fields kept as unknown fields, as in
    /// DHuman.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DInitDataStage")]
    public class DInitDataStage : global::Utils.msg_base
    {
        /// <summary>
        /// Merges target into this record the way protobuf merges a message: target's fields are
        /// read over this one's, so a field target has replaces ours and repeated fields append.
        /// </summary>
        public void UpdateDInitDataStage(DInitDataStage target)
        {
            global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream();
            global::ProtoBuf.Serializer.Serialize(ms, target);
            ms.Position = 0;
            global::ProtoBuf.Serializer.Merge(ms, this);
        }
    }

    /// <summary>
    /// One skill of the player (SCInitData.skills and skill_all.cs). Fields kept as unknown
    /// fields, as in DHuman.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DSkill")]
    public class DSkill : global::Utils.msg_base
    {
        /// <summary>
        /// Merges target into this record the way protobuf merges a message: target's fields are
        /// read over this one's, so a field target has replaces ours and repeated fields append.
        /// </summary>
        public void UpdateDSkill(DSkill target)
        {
            global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream();
            global::ProtoBuf.Serializer.Serialize(ms, target);
            ms.Position = 0;
            global::ProtoBuf.Serializer.Merge(ms, this);
        }
    }
}
