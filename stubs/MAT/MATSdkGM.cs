// Stand-in for the MAT (MobileAppTracking) SDK as the game calls it: ids and events are taken and nothing is reported.
public static class MATSdkGM
{
    public static void SetUserId(string userId)
    {
    }

    public static void SetFacebookUserId(string facebookUserId)
    {
    }

    public static void MeasurePurchaseEvent(string orderId, string currency, string productId, string productName, double revenue)
    {
    }

    public static void MeasureTutorialCompleteEvent(string tutorialId)
    {
    }
}
