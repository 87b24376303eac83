/// <summary>
/// Holds analytics event ids sent before login; the value is shorter than the field name and is
/// what gets reported.
/// </summary>
public class AllDataEyeEent
{
    public AllDataEyeEent() { }

    public static string BEGIN_LOGIN_EVENT_GET_SRVLIST_FINISH = "GET_SRVLIST_FINISH";
}


#region 数据眼管理
/**
 * 数据眼管理类
 */
public class DataEyeMG : Singleton<DataEyeMG>
{
    /// <summary>
    /// 应用初始化
    /// </summary>
    /// <param name="appId">应用标识</param>
    /// <param name="channelId">渠道标识</param>
    public static void initWithAppIdAndChannelId(string appId, string channelId)
    {
        // Must run before any account, payment or event call below, since those go through the
        // same analytics agent.
        DCAgent.getInstance().initWithAppIdAndChannelId(appId, channelId);
    }

    /// <summary>
    /// 进程退出或被杀时调用
    /// </summary>
    public static void onKillProcessOrExit()
    {
        // Called from the quit path in Main so pending analytics data can be handled before the
        // process ends.
        DCAgent.onKillProcessOrExit();
    }

    /// <summary>
    /// 账号登录帐号
    /// </summary>
    /// <param name="accountId">账号名称</param>
    public static void DCAccountLogin(string accountId)
    {
        DCAccount.login(accountId);
    }

    /// <summary>
    /// 账号登入
    /// </summary>
    /// <param name="accountId">账号ID</param>
    /// <param name="gameServer">服务器</param>
    public static void DCAccountLogin(string accountId, string gameServer)
    {
        // Overload that also records the game server the account logged into.
        DCAccount.login(accountId, gameServer);
    }

    /// <summary>
    /// 设置账号类型
    /// </summary>
    /// <param name="accountType"></param>
    public static void DCAccountSetAccountType(DCAccountType accountType)
    {
        DCAccount.setAccountType(accountType);
    }

    /// <summary>
    /// 虚拟币支付成功
    /// </summary>
    /// <param name="orderId"></param>
    /// <param name="currencyAmount"></param>
    /// <param name="currencyType"></param>
    /// <param name="paymentType"></param>
    public static void DCVirtualCurrencyPaymentSuccess(string orderId, double currencyAmount, string currencyType, string paymentType)
    {
        // The amount is a double, so fractional currency values pass through unchanged.
        DCVirtualCurrency.paymentSuccess(orderId, currencyAmount, currencyType, paymentType);
    }

    /// <summary>
    /// 应用在登陆服务器前的事件
    /// </summary>
    /// <param name="eventId">事件ID</param>
    /// <param name="dictionary">自定义参数集合</param>
    /// <param name="duration">事件发生的持续时间,单位(秒)</param>
    public static void DCEventOnEventBeforeLogin(string eventId, System.Collections.Generic.Dictionary<string, string> dictionary = null, long duration = 0)
    {
        // Dictionary defaults to null and duration to 0 seconds, so callers may pass only an event
        // id.
        DCEvent.onEventBeforeLogin(eventId, dictionary, duration);
    }

}
#endregion
