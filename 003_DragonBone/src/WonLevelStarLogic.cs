/// <summary>
/// Counts level stars: each PassAppointedLevel update adds the event's second value to m_Achieve,
/// reports the total, then calls Achieve.
/// </summary>
public class WonLevelStarLogic : EventLogic
{
    protected override void InterestingEvent()
    {
        _InterestingEvent = GameEventType.PassAppointedLevel;
    }

    public override void Update(object _Data)
    {
        int stars = (int)EventData.Second(_Data);
        m_Achieve += stars;
        m_UpdateCallback(new EventData(m_CallbackData, m_Achieve));
        Achieve();
    }
}
