// Stand-in for the Tapjoy ad SDK: the event types its callbacks carry, and the tutorial-finished report, which goes nowhere.
public class TapjoyEvent
{
}

public class TapjoyEventRequest
{
}

public static class TapjoyMg
{
    public static void FinishTutorial()
    {
    }
}
