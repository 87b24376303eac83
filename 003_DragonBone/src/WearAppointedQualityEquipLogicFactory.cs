/// <summary>
/// Factory whose Create returns a new WearAppointedQualityEquipLogic on each call.
/// </summary>
public class WearAppointedQualityEquipLogicFactory : EventLogicFactory
{
    public override EventLogic Create()
    {
        return new WearAppointedQualityEquipLogic();
    }
}
