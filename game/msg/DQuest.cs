namespace msg
{
    /// <summary>
    /// One quest of the player (the quest messages, ids 2001-2010, NetMessage.cs). Its fields are
    /// not declared here: on decode they stay in msg_base's unknown fields, readable by tag, and
    /// are written back as they came.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DQuest")]
    public class DQuest : global::Utils.msg_base
    {
        /// <summary>
        /// Merges target into this record the way protobuf merges a message: target's fields are
        /// read over this one's, so a field target has replaces ours and repeated fields append.
        /// </summary>
        public void UpdateDQuest(DQuest target)
        {
            global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream();
            global::ProtoBuf.Serializer.Serialize(ms, target);
            ms.Position = 0;
            global::ProtoBuf.Serializer.Merge(ms, this);
        }
    }
}
