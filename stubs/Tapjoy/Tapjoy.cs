// Stand-in for the Tapjoy ad SDK (TapjoyEvent, TapjoyEventRequest): events are made and sent nowhere.
public class TapjoyEvent
{
    public TapjoyEvent(string eventName, string eventParameter)
    {
    }

    public void Send()
    {
    }
}

public class TapjoyEventRequest
{
}
