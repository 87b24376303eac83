/// <summary>
/// 商品类型枚举
/// </summary>
public enum StoreItemType
{
    None = 0,
    Gold,   //金币
    Consume,    //钻石
    Gem,    //宝石
    Weapon,     //武器
    Dress = 5,  //（词典）时装
    ColisumeCurrencyExchenge,  //竞技场货币兑换
    /// <summary>
    /// Dress is fixed at 5 (Weapon takes 4); ColisumeCurrencyExchenge becomes 6 and Count 7.
    /// </summary>
    Count   //计数
};
