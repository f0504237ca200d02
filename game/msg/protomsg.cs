/*
 * Declares protobuf-net contracts for enums carried in messages. Each ProtoContract gives the enum
 * its contract name, and each ProtoEnum ties a member's contract name to an integer Value. In
 * every member here, that Value equals the C# value. The integer is what goes on the wire, so
 * changing a number breaks agreement with any peer built on the same contract, even if the name is
 * kept. The file holds no methods or state.
 */
namespace msg
{
	/// <summary>
	/// Has a single member with value 1, so default(EstageCommonType), which is 0, names no member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EstageCommonType")]
    public enum EstageCommonType
    {
            
            [global::ProtoBuf.ProtoEnum(Name=@"common", Value=1)]
            common = 1
    }
        
    /// <summary>
    /// Numbers run from 0 to 21, but no member has 18, so DESTROYABLE is 19 and XIAKE is 20. A new
    /// member should take an unused number rather than shift existing ones, because the serialized
    /// integer, not the name, identifies the member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EWorldObjectType")]
    public enum EWorldObjectType
    {
            
            /// <summary>
            /// HUMAN is 0, which is also default(EWorldObjectType), so a field of this type that
            /// was never assigned reads as HUMAN.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"HUMAN", Value=0)]
            HUMAN = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"MONSTER", Value=1)]
            MONSTER = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"DROP", Value=2)]
            DROP = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"DOT", Value=3)]
            DOT = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"BULLET", Value=4)]
            BULLET = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"NPC", Value=5)]
            NPC = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"PICK", Value=6)]
            PICK = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"TRIGGER", Value=7)]
            TRIGGER = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"COMMON", Value=8)]
            COMMON = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"GENERAL", Value=9)]
            GENERAL = 9,
            [global::ProtoBuf.ProtoEnum(Name=@"COMPETE", Value=10)]
            COMPETE = 10,
            [global::ProtoBuf.ProtoEnum(Name=@"MIRRORHUMAN", Value=11)]
            MIRRORHUMAN = 11,
            [global::ProtoBuf.ProtoEnum(Name=@"VIRTUAL", Value=12)]
            VIRTUAL = 12,
            [global::ProtoBuf.ProtoEnum(Name=@"COMPANION", Value=13)]
            COMPANION = 13,
            [global::ProtoBuf.ProtoEnum(Name=@"BOX", Value=14)]
            BOX = 14,
            [global::ProtoBuf.ProtoEnum(Name=@"TRANSFER", Value=15)]
            TRANSFER = 15,
            [global::ProtoBuf.ProtoEnum(Name=@"TREASURE", Value=16)]
            TREASURE = 16,
            [global::ProtoBuf.ProtoEnum(Name=@"ESCORT", Value=17)]
            ESCORT = 17,
            [global::ProtoBuf.ProtoEnum(Name=@"DESTROYABLE", Value=19)]
            DESTROYABLE = 19,
            [global::ProtoBuf.ProtoEnum(Name=@"XIAKE", Value=20)]
            XIAKE = 20,
            [global::ProtoBuf.ProtoEnum(Name=@"CHONGWU", Value=21)]
            CHONGWU = 21
    }
    
    /// <summary>
    /// Members start at 1, so a zero value, such as an unassigned field, matches none of FRIEND,
    /// BLACKLIST or ENEMY.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ERelationshipType")]
    public enum ERelationshipType
    {
            
            [global::ProtoBuf.ProtoEnum(Name=@"FRIEND", Value=1)]
            FRIEND = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"BLACKLIST", Value=2)]
            BLACKLIST = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"ENEMY", Value=3)]
            ENEMY = 3
    }

    /// <summary>
    /// Like the relationship types, this enum starts at 1 and has no zero member. Its three values
    /// 1 to 3 are distinct from ERelationshipType even though both share those numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ESyncRelationshipType")]
    public enum ESyncRelationshipType
    {
            
            [global::ProtoBuf.ProtoEnum(Name=@"ALL", Value=1)]
            ALL = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"ADD", Value=2)]
            ADD = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"DEL", Value=3)]
            DEL = 3
    }
    
    /// <summary>
    /// RUN_1 to RUN_10 take values 1 to 10, and RUSH and the four directions continue at 11 to 15.
    /// Together they fill 1 to 15 with no gap and no zero member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EMoveType")]
    public enum EMoveType
    {
            
            [global::ProtoBuf.ProtoEnum(Name=@"RUN_1", Value=1)]
            RUN_1 = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"RUN_2", Value=2)]
            RUN_2 = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"RUN_3", Value=3)]
            RUN_3 = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"RUN_4", Value=4)]
            RUN_4 = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"RUN_5", Value=5)]
            RUN_5 = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"RUN_6", Value=6)]
            RUN_6 = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"RUN_7", Value=7)]
            RUN_7 = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"RUN_8", Value=8)]
            RUN_8 = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"RUN_9", Value=9)]
            RUN_9 = 9,
            [global::ProtoBuf.ProtoEnum(Name=@"RUN_10", Value=10)]
            RUN_10 = 10,
            [global::ProtoBuf.ProtoEnum(Name=@"RUSH", Value=11)]
            RUSH = 11,
            [global::ProtoBuf.ProtoEnum(Name=@"LEFT", Value=12)]
            LEFT = 12,
            [global::ProtoBuf.ProtoEnum(Name=@"RIGHT", Value=13)]
            RIGHT = 13,
            [global::ProtoBuf.ProtoEnum(Name=@"FORWARD", Value=14)]
            FORWARD = 14,
            [global::ProtoBuf.ProtoEnum(Name=@"BACK", Value=15)]
            BACK = 15
    }
}
