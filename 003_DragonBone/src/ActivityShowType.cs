/// <summary>
/// Values start at 1, so a default 0 matches no display type.
/// </summary>
public enum ActivityShowType
{
    RechargePackage = 1,        //充值礼包
    NewServerReward = 2,        //新服活动
    LeaderBoard     = 3,        //排行榜
    Exchange        = 4,        //兑换码
    LimitStore      = 5,        //限时商店
};
