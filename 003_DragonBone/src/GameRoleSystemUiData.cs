/*
 * Keeps the hero roster and team layout for the role system: hired heroes, four team setups for
 * different modes, and the unlock costs for the twelve recruit slots. Initialize must run first;
 * it builds these containers and reads the slot costs from the settings table. AddHireHero and
 * RemoveHireHero keep mHireHeroList in step with the player's role map and the combat actor map in
 * the DataCenter singleton, both keyed by heroID. GetHero_ResponseByHeroId searches the server
 * hero list held in mAllheroList.
 */
using System.Collections.Generic;
using Cmd;
using UnityEngine;

public class RoleUiData
{
    public string           ani_name;
    public int              LV;
    public int              heroID;
}

public class OutFightTeam
{
    public int      sit1_heroID;
    public int      sit2_heroID;
    public int      sit3_heroID;
    public int      sit4_heroID;
}

public class RoleGridInfo
{
    public int      OpenLockMoney;
    public bool     IsOpenLock;
}

//游戏角色系统数据管理
public class GameRoleSystemUiData
{
    /// <summary>
    /// 城镇界面的主脚本的引用
    /// </summary>
    public MainSceneUiScript       mainscene;

    public List<RoleData>          mHireHeroList;  //玩家雇佣的英雄LIST，无论上阵与否，需要存储
    public Vector3[]               mRoleGridDictionary;
    public GameObject[]            m_OutFightDictionary;
    public OutFightTeam            mOutFightTeam;
    public OutFightTeam            mYuanzhengOutFightTeam;
    public OutFightTeam            mArenaOutFightTeam;
    public OutFightTeam            mArcadeOutFightTeam;
    public Cmd.HeroList_Response   mAllheroList;

    private string[]               RoleGridD;
    public List<RoleGridInfo>      mRoleGridInfoList;
    public int                     hasOpenLockNum;         //已开启格子数
    public bool[]                  mOutFightGrid = new bool[4];  //英雄上阵格子数

    public HeroType                selectHeroType;    //UIHireHero中当前选中的英雄类别
    public int                     CurrentSelectHero;  //缓存英雄出战框选中的英雄

    #region 函数
    /// <summary>
    /// 初始化相关信息
    /// </summary>
    public void Initialize()
    {
        mRoleGridInfoList = new List<RoleGridInfo>();
        mAllheroList      = new Cmd.HeroList_Response();
        mOutFightTeam = new OutFightTeam();
        mYuanzhengOutFightTeam = new OutFightTeam();
        mArenaOutFightTeam = new OutFightTeam();
        mArcadeOutFightTeam = new OutFightTeam();

        mRoleGridDictionary = new Vector3[12];
        mHireHeroList = new List<RoleData>();
        m_OutFightDictionary = new GameObject[4];
        mHireHeroList.Clear();
        mOutFightGrid[0] = true;
        mOutFightGrid[1] = true;
        mOutFightGrid[2] = true;
        mOutFightGrid[3] = true;
        mRoleGridInfoList.Clear();

        RoleGridD = new string[12];
        // Reads settings keys UnlockRecruit1 to UnlockRecruit12; keys absent from the table are
        // skipped, so mRoleGridInfoList can be shorter than 12, and its index then no longer
        // matches the slot number.
        for (int i = 0; i < 12; i++)
        {
            RoleGridD[i] = "UnlockRecruit" + (i + 1);
            if (Singleton<ConfigMG>.Ins.m_SettingTable.GetConfig().ContainsKey(RoleGridD[i]))
            {
                SettingConfig settinglv1 = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(RoleGridD[i]);
                RoleGridInfo gridInfo = new RoleGridInfo();
                // The value is parsed with int.Parse, which throws on text that is not a whole
                // number; a cost of 0 marks the slot as open from the start.
                gridInfo.OpenLockMoney = int.Parse(settinglv1.Value);
                if (gridInfo.OpenLockMoney == 0)
                {
                    gridInfo.IsOpenLock = true;
                }
                else
                {
                    gridInfo.IsOpenLock = false;
                }
                mRoleGridInfoList.Add(gridInfo);
            }
        }
    }

    /// <summary>
    /// 根据heroid 找到对应的hero_response
    /// </summary>
    /// <param name="heroId"></param>
    /// <returns></returns>
    public Cmd.Hero_Response GetHero_ResponseByHeroId(int heroId)
    {
        // Linear scan comparing herotid; returns the first match, or null when no hero has that
        // id.
        foreach (var v in mAllheroList.list)
        {
            if (v.herotid == heroId)
            {
                return v;
            }
        }
        return null;
    }

    /// <summary>
    /// 加入新雇佣英雄
    /// </summary>
    public void AddHireHero(RoleData role)
    {
        mHireHeroList.Add(role);

        Cmd.Hero_Response hero_res=new Cmd.Hero_Response();
        hero_res.advlv = role.GetEvoloveStar();
        hero_res.herotid = role._ConfigId;
        hero_res.herolv = role._Level;
        // The indexer adds or overwrites, so hiring a role whose heroID is already present
        // replaces the earlier entries in both maps while mHireHeroList gets a second item. Needs
        // m_PlayerData and m_CombatData to be set on DataCenter.
        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[role.heroID] = role;
        ActorData actorData = new ActorData(role);
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[role.heroID] = actorData;
    }
    /// <summary>
    ///  删除雇佣英雄
    /// </summary>
    /// <param name="typeGear">移除索引</param>
    public void RemoveHireHero(int typeGear)
    {
        // typeGear is a position in mHireHeroList, not a hero id; an index outside the list throws
        // ArgumentOutOfRangeException before anything is removed. The id read here is then used to
        // drop the hero from both maps, and keys that are absent are skipped.
        int heroId = mHireHeroList[typeGear].heroID;
        mHireHeroList.RemoveAt(typeGear);
        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(heroId))
        {
            Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Remove(heroId);
        }
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(heroId))
        {
            Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Remove(heroId);
        }
    }
    #endregion
}
