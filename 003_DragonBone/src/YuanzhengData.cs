using System.Collections.Generic;
using Cmd;

/// <summary>
/// Expedition (yuanzheng) state: whether the player is in it, the tower reached and resets left
/// (CP_TOWER_LOAD_EXPEDITION reply), the chosen heroes, the opponent of the current tower and
/// both sides' hero HP carried from tower to tower.
/// </summary>
public class YuanzhengData
{
    /// <summary>
    /// 出征中
    /// </summary>
    public bool isInYuanzheng = false;

    public int currentTowerIdx;

    public int leftResetCount;

    /// <summary>
    /// 出征前选中的role信息
    /// </summary>
    public List<RoleData> choosedRole = new List<RoleData>();

    public PlayerData m_ChallengePlayer;

    public SimpleRoleInfo m_SimpleRoleInfo;

    public HeroIdxList_Request mHeroIdxList_Request;

    public int myFightCapacity;

    /// <summary>
    /// 敌方出战英雄
    /// </summary>
    public List<int> enemyPlayList = new List<int>();

    /// <summary>
    /// 我方hp数据
    /// </summary>
    public List<HeroHpInfo> myHeroData = new List<HeroHpInfo>();

    /// <summary>
    /// 敌方hp数据
    /// </summary>
    public List<HeroHpInfo> enemyHeroData = new List<HeroHpInfo>();
}
