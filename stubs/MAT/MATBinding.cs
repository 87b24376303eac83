// Stand-in for the MAT (MobileAppTracking) SDK (MATBinding, MATEvent): ids and events are taken and nothing is reported.
public class MATEvent
{
    public string advertiserRefId;
    public string currencyCode;
    public string contentId;
    public string contentType;
    public double revenue;

    public MATEvent(string name)
    {
    }
}

public static class MATBinding
{
    public static void SetUserId(string userId)
    {
    }

    public static void SetFacebookUserId(string facebookUserId)
    {
    }

    public static void MeasureEvent(MATEvent tracking)
    {
    }
}
