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

        // The names the serializer and the game code use for the same four teams: the main team,
        // the expedition (Yuanzheng) team, the challenge/arena team and the arcade (ProGrd) team.
        Tower = TEAM_TYPE_NORMAL, TEAM_REPORT = TEAM_TYPE_NORMAL, TeamType_Normal = TEAM_TYPE_NORMAL,
        TT_NORMAL = TEAM_TYPE_NORMAL, TT_Main = TEAM_TYPE_NORMAL, CT_MAIN = TEAM_TYPE_NORMAL,
        TEAM_NORMAL = TEAM_TYPE_NORMAL, kTeamTypeDefault = TEAM_TYPE_NORMAL,
        TEAM_TYPE_INFO = TEAM_TYPE_NORMAL,
        FRIEND = TEAM_TYPE_NORMAL, Friend = TEAM_TYPE_DEFEND, Firend_Team = TEAM_TYPE_NORMAL,
        FRIEND_TEAM = TEAM_TYPE_NORMAL, Offensive = TEAM_TYPE_NORMAL,
        Evil = TEAM_TYPE_EXPEDITION, tTypeUnknown = TEAM_TYPE_EXPEDITION, tOutTeamHero = TEAM_TYPE_EXPEDITION, TEAM_ARENA = TEAM_TYPE_EXPEDITION, TeamType_Yuanzheng = TEAM_TYPE_EXPEDITION,
        CT_YUANZHENG = TEAM_TYPE_EXPEDITION, TEAM_WAR = TEAM_TYPE_EXPEDITION, kTeamTypeLegion = TEAM_TYPE_EXPEDITION,
        Trials = TEAM_TYPE_DEFEND, TP_TEST3 = TEAM_TYPE_DEFEND, TEAM_CHALLENGE = TEAM_TYPE_DEFEND, TeamType_Challenge = TEAM_TYPE_DEFEND,
        CT_TOWERPVP = TEAM_TYPE_DEFEND, kTeamTypeChallenge = TEAM_TYPE_DEFEND, ARENA = TEAM_TYPE_DEFEND,
        TT_ARENA = TEAM_TYPE_DEFEND, ArenaGroup = TEAM_TYPE_DEFEND, DefenseTeam = TEAM_TYPE_NORMAL,
        Fairyland = TEAM_TYPE_PROVING, TEAM_OTHER_SINGLE = TEAM_TYPE_PROVING, TeamType_ARCADE = TEAM_TYPE_PROVING,
        CT_PETARENA = TEAM_TYPE_PROVING,

    }
    /// <summary>
    /// Ranking lists, by the client's 0-based slot; the request sends the slot plus one.
    /// </summary>
    public enum AllRankingType
    {
        _ERT_Arena = 0,
        _ERT_VIP = 1,
        _ERT_Power = 2,
        _ERT_Level = 3,
        _ERT_MAX = 4,
    }

    /// <summary>
    /// Ids of the system messages that the client shows as popups.
    /// </summary>
    public enum SystemMessageId
    {
        BATTLE_TEAM_NUM_FULL = 1,
        BATTLE_TEAM_SAME_HERO_IN_TEAM = 2,
        BATTLE_SELECT_HERO_ATLEAST = 3,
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
        RED_POINT_TYPE_BLESSING = 1,
        // The serializer's and the game code's names for it (the prayer button's dot).
        CHONGBAI = RED_POINT_TYPE_BLESSING,
        RPT_LIFE = RED_POINT_TYPE_BLESSING,
        // Raised inside the client only (MainSceneNotice); the serializer writes no other value.
        NewActivity = 2
    } 
}
