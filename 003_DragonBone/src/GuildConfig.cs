/// <summary>
/// Posts rise numerically with rank, from Member 1 to ChairMan 4, so a numeric comparison orders
/// them.
/// </summary>
public enum EGuildPost
{
    None = 0,
    Member = 1,
    Elite = 2,
    SecondaryChairMan = 3,
    ChairMan = 4,
};


/// <summary>
/// Power ids are explicit from 0 to 9, so they can index a per-power table.
/// </summary>
public enum EGuildPowerType
{
    // 成员审批
    MemberApproval = 0,

    // 成员开除
    MemberExpel = 1,

    // 成员的任命
    MemberPromote = 2,

    // 成员的罢免
    MemberDemotion = 3,

    // 退出公会
    QuitGuild = 4,

    // 解散公会
    DismissGuild = 5,

    // 编辑公告
    EditNotice = 6,

    // 升级公会
    UpgradeGuild = 7,

    // 发起升级活动
    UpgradeEvent = 8,

    // 转让会长
    TransferPower = 9,
};
