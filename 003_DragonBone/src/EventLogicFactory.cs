/// <summary>
/// Base of the tracker factories: GameEventMG finds "GameEventType name + LogicFactory" by name and
/// calls Create.
/// </summary>
public abstract class EventLogicFactory
{
	public abstract EventLogic Create();
}
