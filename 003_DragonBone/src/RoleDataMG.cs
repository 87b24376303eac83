using System;

/// <summary>
/// Builds RoleData records for the player's heroes and for NPCs from the actor config tables.
/// </summary>
public class RoleDataMG
{
    public RoleDataMG()
    {
    }

    public static RoleData GetRoleDataForPlayer(int configId, int level)
    {
        RoleData data = new RoleData();
        data.heroID = configId;
        data._Level = level;
        data.SetCommonDataByConfigId(configId, true);
        return data;
    }

    public RoleData GetRoleDataForNPC(int configId)
    {
        return GetRoleDataForNPC(configId, 1);
    }

    public RoleData GetRoleDataForNPC(int configId, int level)
    {
        RoleData data = new RoleData();
        data._Level = level;
        data.SetCommonDataByConfigId(configId, false);
        return data;
    }

    /// <summary>
    /// Key of the ActorAdvanced row of a hero at an evolve star: for id 100100005 at star 3 it is
    /// 100800503, for 100109010 at star 7 it is 100851007 (the key RoleEvolvePanelLogic builds).
    /// </summary>
    public static int GetActorAdvancedIdByEvolveStar(int configId, int star)
    {
        return 100800000 + (Math.Max(configId - 100109000, 0) + Math.Min(configId - 100100000, 500)) * 100 + star;
    }

    /// <summary>
    /// The halo under a hero follows its quality colour (QualityCol 2 blue, 3 purple, 4 orange).
    /// </summary>
    public static HeroUnderHaloColour GetEffectUnderHaloColour(RoleData role)
    {
        AdvancedNewConfig config;
        if (!Singleton<ConfigMG>.Ins.m_AdvancedNewTable.GetConfig().TryGetValue(role.GetQuality(), out config)
            || config.QualityCol < 2 || config.QualityCol > 4)
            return HeroUnderHaloColour.Default;
        return (HeroUnderHaloColour)(config.QualityCol - 1);
    }
}
