namespace msg
{
    /// <summary>
    /// One object of the stage (SCStageEnterResult.obj, SCStageObjectInfoChange.obj). Its fields
    /// are not declared here: on decode they stay in msg_base's unknown fields, readable by tag,
    /// and are written back as they came.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DStageObject")]
    public class DStageObject : global::Utils.msg_base
    {
        /// <summary>
        /// Merges target into this record the way protobuf merges a message: target's fields are
        /// read over this one's, so a field target has replaces ours and repeated fields append.
        /// </summary>
        public void UpdateDStageObject(DStageObject target)
        {
            global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream();
            global::ProtoBuf.Serializer.Serialize(ms, target);
            ms.Position = 0;
            global::ProtoBuf.Serializer.Merge(ms, this);
        }
    }

    /// <summary>
    /// One tile of a random map (MsgStage.cs, tiles). Fields kept as unknown fields, as in
    /// DStageObject. Messages share tiles by reference, so it needs no merge.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DRandomTile")]
    public class DRandomTile : global::Utils.msg_base
    {
    }
}
