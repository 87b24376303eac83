/// <summary>
/// Factory whose Create returns a new WonLevelStarLogic on each call.
/// </summary>
public class WonLevelStarLogicFactory : EventLogicFactory
{
    public override EventLogic Create()
    {
        return new WonLevelStarLogic();
    }
}
