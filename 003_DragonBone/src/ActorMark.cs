public class ActorMark
{
    /// <summary>
    /// 标记，透过标记获取actor的类型信息
    /// </summary>
    public ActorType _ActorType
    {
        get;
        set;
    }

    /// <summary>
    /// 是否是自身
    /// </summary>
    /// <returns></returns>
    public bool IsMajor()
    {
        return _ActorType == ActorType.Major;
    }

    /// <summary>
    /// 是否是玩家
    /// </summary>
    /// <returns></returns>
    public bool IsPlayer()
    {
        // Type values below 11 are players, 11 to 20 are monsters, and up to 22 counts as NPC, so
        // monsters also count as NPCs.
        return ((int)_ActorType < 11);
    }

    /// <summary>
    /// 是否是其他玩家
    /// </summary>
    /// <returns></returns>
    public bool IsOtherPlayer()
    {
        return _ActorType == ActorType.Other_Player;
    }

    /// <summary>
    /// 是否是怪物
    /// </summary>
    /// <returns></returns>
    public bool IsMonster()
    {
        return ((int)_ActorType >= 11) && ((int)_ActorType < 21);
    }

    /// <summary>
    /// 是否为NPC
    /// </summary>
    /// <returns></returns>
    public bool IsNPC()
    {
        return ((int)_ActorType >= 11) && ((int)_ActorType <= 22);
    }

    /// <summary>
    /// 是否是合法角色
    /// </summary>
    /// <returns></returns>
    public bool IsActor()
    {
        // Anything above 22 is not a combat actor; IsSameTeamActor uses this to return -1.
        return ((int)_ActorType <= 22);
    }

    /// <summary>
    /// 是否是场景特效的NPC，不参与计算
    /// </summary>
    /// <returns></returns>
    public bool IsSceneBuff()
    {
        return _ActorType == ActorType.NPC_For_SceneBuff;
    }
}
