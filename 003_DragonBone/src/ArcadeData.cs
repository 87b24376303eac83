using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Holds hit points for both sides and the roles picked before a battle, ready to be carried into
/// the next stage.
/// </summary>
public class ArcadeData
{
    /// <summary>
    /// 出征前
    /// </summary>
    public bool isInArcade = false;

    /// <summary>
    /// 我方hp数据
    /// </summary>
    public List<HeroHpInfo> myHeroData = new List<HeroHpInfo>();

    /// <summary>
    /// 敌方hp数据
    /// </summary>
    public List<HeroHpInfo> enemyHeroData = new List<HeroHpInfo>();

    /// <summary>
    /// 出征前选中的role信息
    /// </summary>
    public List<RoleData> choosedRole = new List<RoleData>();
}
