
public class ChargeData
{
    public int ID;
    public string RechargeIconAtlas; //充值项图标图集
    public string RechargeIconName; //充值项图标
    public string RechargeName; //充值项名称
    public string RechargeDesc; //充值项描述
    public string CurrencyAtlas; //货币图集
    public string CurrencyIcon;	//货币图标
    public string ShowPrice;	//显示的价格
    /// <summary>
    /// Real-money price, kept apart from the display string ShowPrice.
    /// </summary>
    public float RMBPrice; //充值项价格（元）
    public int TokenNum; //货币数量
    /// <summary>
    /// -1 means unlimited purchases.
    /// </summary>
    public int PurchaseTimes; //可购买次数（-1为不限次）
    public int GoldNumber; //金币数量
    public string IDString; //货币描述
    public int MonthCardDay; //月卡计算天数
    public bool IsFirstCharge; //检测是否单独计算首充
    public string Currency; //评论货币
}
