/// <summary>
/// MAT(MobileAppTracking)管理: who the player is and the purchase and tutorial events.
/// </summary>
public static class MATSdkGM
{
    /// <summary>
    /// 设置玩家ID
    /// </summary>
    public static void SetUserId(string userId)
    {
        MATBinding.SetUserId(userId);
    }

    /// <summary>
    /// 设置Facebook玩家ID (empty when not signed in through Facebook)
    /// </summary>
    public static void SetFacebookUserId(string facebookUserId)
    {
        MATBinding.SetFacebookUserId(facebookUserId);
    }

    /// <summary>
    /// 购买事件: order id, currency, product and amount paid.
    /// </summary>
    public static void MeasurePurchaseEvent(string orderId, string currencyCode, string productId, string productName, double revenue)
    {
        MATEvent purchase = new MATEvent("purchase");
        purchase.advertiserRefId = orderId;
        purchase.currencyCode = currencyCode;
        purchase.contentId = productId;
        purchase.contentType = productName;
        purchase.revenue = revenue;
        MATBinding.MeasureEvent(purchase);
    }

    /// <summary>
    /// 新手引导完成事件, with the guide it ended on.
    /// </summary>
    public static void MeasureTutorialCompleteEvent(string guideId)
    {
        MATEvent tutorial = new MATEvent("tutorial_complete");
        tutorial.contentId = guideId;
        MATBinding.MeasureEvent(tutorial);
    }
}
