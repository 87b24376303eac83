/// <summary>
/// Copies one actor's profession, equipment, level cap and class-change fields out of the actor
/// config table; the parameterless constructor leaves everything at defaults.
/// </summary>
public class RoleActorData
{
    public int configID;
    public string ProfessionName;
    public int EquipType;
    public int WeaponEquip1;
    public int WeaponEquip2;
    public int FashionType;
    public int MaxLevel;
    public int ClassChange1;
    public int ClassChangeItem1;
    public int ClassChange2;
    public int ClassChangeItem2;

    public RoleActorData()
    {
    }

    public RoleActorData(int actorConfigId)
    {
        // Id 0 skips the lookup, so the object stays fully default, configID included.
        if (actorConfigId == 0)
            return;

        configID = actorConfigId;
        ActorConfig data = Singleton<ConfigMG>.Ins.m_ActorTable.GetConfigByKey(configID);

        // configID is already set at this point, so a missing row leaves an object with an id but
        // default fields.
        if (data == null)
        {
            DebugEx.Warn("ActorTable Has error");
            return;
        }

        ProfessionName = data.ProfessionName;
        EquipType = data.EquipType;
        WeaponEquip1 = data.WeaponEquip1;
        WeaponEquip2 = data.WeaponEquip2;
        FashionType = data.FashionType;
        MaxLevel = data.MaxLevel;
        ClassChange1 = data.ClassChange1;
        ClassChangeItem1 = data.ClassChangeItem1;
        ClassChange2 = data.ClassChange2;
        ClassChangeItem2 = data.ClassChangeItem2;

    }
}
