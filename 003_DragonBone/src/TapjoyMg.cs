/// <summary>
/// Tapjoy管理: reports the player's progress to Tapjoy as events.
/// </summary>
public static class TapjoyMg
{
    /// <summary>
    /// 新手引导完成
    /// </summary>
    public static void FinishTutorial()
    {
        new TapjoyEvent("FinishTutorial", string.Empty).Send();
    }
}
