/// <summary>
/// Message table ids of the world boss alerts.
/// </summary>
public class UiText
{
    public enum ID
    {
        WORLDBOSS_CHALL = 210300021,        // no ranking yet
        WORLDBOSS_ALLCLEARED = 210300022,   // the boss is already beaten
        WORLDBOSS_ALLUSED = 210300023,      // no challenges left
    }
}
