using ProtoBuf;

namespace Cmd
{
    /// <summary>
    /// Values are sent as varints of the listed numbers, so changing a Value breaks agreement with
    /// the peer, while renaming a member does not.
    /// </summary>
    [ProtoContract(Name = @"AShopType")]
    public enum AShopType
    {

        [ProtoEnum(Name = @"ASHOP_TYPE_ARENA", Value = 0)]
        ASHOP_TYPE_ARENA = 0,

        [ProtoEnum(Name = @"ASHOP_TYPE_EXPEDITION", Value = 1)]
        ASHOP_TYPE_EXPEDITION = 1,

        [ProtoEnum(Name = @"ASHOP_TYPE_PROGRD", Value = 2)]
        ASHOP_TYPE_PROGRD = 2,

        [ProtoEnum(Name = @"ASHOP_TYPE_JUEDOU", Value = 3)]
        ASHOP_TYPE_JUEDOU = 3,

        [ProtoEnum(Name = @"ASHOP_TYPE_GUILD", Value = 4)]
        ASHOP_TYPE_GUILD = 4,

    }

    /// <summary>
    /// TEAM_TYPE_NORMAL is 0, so it is also what a zero default decodes to.
    /// </summary>
    [ProtoContract(Name = @"TeamType")]
    public enum TeamType
    {

        [ProtoEnum(Name = @"TEAM_TYPE_NORMAL", Value = 0)]
        TEAM_TYPE_NORMAL = 0,

        [ProtoEnum(Name = @"TEAM_TYPE_EXPEDITION", Value = 1)]
        TEAM_TYPE_EXPEDITION = 1,

        [ProtoEnum(Name = @"TEAM_TYPE_DEFEND", Value = 2)]
        TEAM_TYPE_DEFEND = 2,

        [ProtoEnum(Name = @"TEAM_TYPE_PROVING", Value = 3)]
        TEAM_TYPE_PROVING = 3,

    }
}

namespace ClientProtocol
{
    /// <summary>
    /// This enum has no member for 0, so a zero received or a default field holds a value that is
    /// not a named member.
    /// </summary>
    [ProtoContract(Name = @"RedPointType")]
    public enum RedPointType
    {
        [ProtoEnum(Name = @"RED_POINT_TYPE_BLESSING", Value = 1)]
        RED_POINT_TYPE_BLESSING = 1
    } 
}
