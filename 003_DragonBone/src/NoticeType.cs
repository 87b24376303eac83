/// <summary>
/// 通知类型枚举
/// </summary>
public enum NoticeType
{
    /// <summary>
    /// Values are not contiguous and must match the server's notice codes.
    /// </summary>
    Achieve = 3,//成就
    Quest= 102,// 秘境探险
    Log = 105,// 日志
    hireHero = 106,//招募英雄
    VipAward = 107,//领取VIP福利
    GetEnergy = 108,//领取体力
    HeadIconUnlock = 109,//解锁头像
}
