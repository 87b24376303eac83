// Stand-in for the DataEye analytics SDK (DCAgent, DCAccount, DCEvent, DCVirtualCurrency): calls are taken and nothing is reported.
using System.Collections.Generic;

public class DCAgent
{
    static DCAgent instance;

    public static DCAgent getInstance()
    {
        if (instance == null) instance = new DCAgent();
        return instance;
    }

    public void initWithAppIdAndChannelId(string appId, string channelId)
    {
    }

    public static void onKillProcessOrExit()
    {
    }
}

public static class DCAccount
{
    public static void login(string accountId)
    {
    }

    public static void login(string accountId, string gameServer)
    {
    }

    public static void setAccountType(DCAccountType accountType)
    {
    }
}

public static class DCEvent
{
    public static void onEventBeforeLogin(string eventId, Dictionary<string, string> map, long duration)
    {
    }
}

public static class DCVirtualCurrency
{
    public static void paymentSuccess(string orderId, double currencyAmount, string currencyType, string paymentType)
    {
    }
}
