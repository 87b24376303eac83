/*
 * Starts battles for each level mode in response to NotificationMG events, and runs the paid reset
 * of a story level. Every start path calls _PrepareLevelData to check bag space and energy and to
 * build the dictionary handed to GameStateMG. It then adds mode-specific enemy or team data,
 * switches to LEVEL_STATE and posts ChallengeAppointedLevel. Story levels work differently: the
 * LevelInfo selected through Select_Level is sent as CP_ENTER_TOWER, and the state switch waits
 * for the server reply. A reset keeps the level, cost and callback in fields, asks the player to
 * confirm, sends CP_TOWER_RESET, and finishes when Level_Select_Reset_Level is broadcast.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelLogic
{
    /// <summary>
    /// Set by Select_Level and read by OnStartOneLevel, SendLevelEnterRequest,
    /// OnLevelEnterTimeReset and the enter callback. A level must therefore be selected before
    /// Start_Level_Btn fires. A broadcast with a null level clears it.
    /// </summary>
    LevelInfo currentLvSel;

    /// <summary>
    /// Holds the prepared data for the story level waiting on the CP_ENTER_TOWER reply. It is a
    /// field because the state switch happens in the callback, not in SendLevelEnterRequest.
    /// </summary>
    private Dictionary<int, object> oneLevelData;

    public LevelLogic()
    {
    }

    /// <summary>
    /// Subscribes the start and selection handlers. Dispose removes each of these ten listeners
    /// again.
    /// </summary>
    public void Init()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Start_Level_Btn, OnStartOneLevel);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Start_Challenge_Level_Btn, _OnStartChallengeLevel);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Start_Arena_Level_Btn, _OnStartArenaLevel);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Start_Yuan_Zheng_Level_Btn, _OnStartYuanzhengLevel);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Friend_Challange_Start, _OnStartFriendChallangeLevel);
        // arcade
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Arcade_Level, _OnStartArcadeLevel);
        // guild normal
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Start_Guild_Normal_Level, _OnStartGuildNormalLevel);
        // world boss
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Start_World_Boss_Level_Btn, _OnStartWorldBossLevel);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Deputy_Level_Btn, OnDeputyOneLevel);       
        Singleton<NotificationMG>.Ins.AddListener<LevelInfo, GameObject>(AllEvent.Select_Level,OnSelectLevel);
    }

    public void Dispose()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Start_Level_Btn, OnStartOneLevel);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Start_Challenge_Level_Btn, _OnStartChallengeLevel);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Start_Arena_Level_Btn, _OnStartArenaLevel);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Arcade_Level, _OnStartArcadeLevel);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Start_Guild_Normal_Level, _OnStartGuildNormalLevel);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Start_World_Boss_Level_Btn, _OnStartWorldBossLevel);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Start_Yuan_Zheng_Level_Btn, _OnStartYuanzhengLevel);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Friend_Challange_Start, _OnStartFriendChallangeLevel);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Deputy_Level_Btn, OnDeputyOneLevel);
        Singleton<NotificationMG>.Ins.RemoveListener<LevelInfo,GameObject>(AllEvent.Select_Level, OnSelectLevel);

    }

    void OnSelectLevel(LevelInfo lvinfo,GameObject go)
    {
        this.currentLvSel = lvinfo;
    }

    private void _OnStartWorldBossLevel()
    {
        int level = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.toweridx;
        Dictionary<int, object> prepared = _PrepareLevelData(level);
        // A null result means a bag or energy check in _PrepareLevelData failed, so nothing is
        // started.
        if (prepared == null) return;

        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, prepared);
        EventMG.GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, level);
    }
    /// <summary>
    /// Guild and arcade levels need no enemy or team data beyond what _PrepareLevelData builds.
    /// </summary>
    private void _OnStartGuildNormalLevel(int level)
    {
        Dictionary<int, object> prepared = _PrepareLevelData(level);
        if (prepared == null) return;

        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, prepared);
        EventMG.GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, level);
    }
    private void _OnStartArcadeLevel(int levelConfig)
    {
        Dictionary<int, object> prepared = _PrepareLevelData(levelConfig);
        if (prepared == null) return;

        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, prepared);
        EventMG.GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, levelConfig);
    }
    private void _OnStartChallengeLevel()
    {
        // The challenge battle always uses this fixed level config and takes its enemies from the
        // currently loaded enemy player.
        int level = 130011001;
        Dictionary<int, object> prepared = _PrepareLevelData(level);
        if (prepared == null) return;
        List<RoleData> roleDataList = new List<RoleData>();
        roleDataList = Singleton<DataCenter>.Ins.enemyPlayer.choosedRole;   
        // _PrepareLevelData never sets ENEMY_ROLE, so Add succeeds here. A second Add of the same
        // key would throw ArgumentException.
        prepared.Add((int)LevelPreparedDataKey.ENEMY_ROLE, roleDataList.ToArray());
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, prepared);
        EventMG.GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, level);
    }

    /// <summary>
    /// Arena battles use entry 0 of ArenaMG's enemy and self teams, read only after InitTeamData.
    /// ALLY_ROLE already holds the player's roles from _PrepareLevelData, so it is replaced through
    /// the indexer, where Add would throw.
    /// </summary>
    private void _OnStartArenaLevel()
    {
        int level = 130017001;
        Dictionary<int, object> prepared = _PrepareLevelData(level);
        if (prepared == null) return;

        // replace ally team with arena team data before enter
        Singleton<ArenaMG>.Ins.InitTeamData();

        // replace enemy team with challenge list from ArenaLogic
        prepared.Add((int)LevelPreparedDataKey.ENEMY_ROLE, Singleton<ArenaMG>.Ins.m_EnemyTeam[0].ToArray());

        // replace ally team
        prepared[(int)LevelPreparedDataKey.ALLY_ROLE] = Singleton<ArenaMG>.Ins.m_SelfTeam[0].ToArray();

        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, prepared);
        EventMG.GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, level);
    }

    private void _OnStartYuanzhengLevel(int _levelId)
    {
        int level = _levelId;
        Dictionary<int, object> prepared = _PrepareLevelData(level);
        if (prepared == null) return;

        // Keeps only the enemy heroes whose remaining hp is above 0. If none qualify, an empty
        // enemy array is stored.
        List<RoleData> roleDataList = selectAliveEnemyHero(Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer.choosedRole);
        prepared.Add((int)LevelPreparedDataKey.ENEMY_ROLE, roleDataList.ToArray());

        // Both YuanzhengMG calls get the dictionary after ENEMY_ROLE is added, so they see the
        // final enemy list before the state switch.
        Singleton<YuanzhengMG>.Ins.setRoleDataHp(prepared, true);
        Singleton<YuanzhengMG>.Ins.InitTeamData(prepared);

        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, prepared);
        EventMG.GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, level);
    }

    private void _OnStartFriendChallangeLevel(int _levelId)
    {
        int level = _levelId;
        Dictionary<int, object> prepared = _PrepareLevelData(level);
        if (prepared == null) return;

        List<RoleData> roleDataList = new List<RoleData>();
        roleDataList = Singleton<DataCenter>.Ins.enemyPlayer.choosedRole;
        prepared.Add((int)LevelPreparedDataKey.ENEMY_ROLE, roleDataList.ToArray());

        // FriendMG receives the prepared dictionary after ENEMY_ROLE is added and before it
        // reaches GameStateMG.
        Singleton<FriendMG>.Ins.InitTeamData(prepared);

        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, prepared);
        EventMG.GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, level);
    }

    /// <summary>
    /// Looks up each hero's hp by config id through YuanzhengMG. For example, enemies with hp 120,
    /// 0 and 35 give a two-element list in their original order.
    /// </summary>
    private List<RoleData> selectAliveEnemyHero(List<RoleData> _roleDatas)
    {
        List<RoleData> roleDataList = new List<RoleData>();
        foreach (RoleData roleData in _roleDatas)
        {
            if (Singleton<YuanzhengMG>.Ins.getEnemyHeroHpById(roleData._ConfigId) > 0)
                roleDataList.Add(roleData);
        }
        return roleDataList;
    }

    public void OnDeputyOneLevel()
    {
    }

    public void OnStartOneLevel()
    {
        // Checks energy against the selected level's cost and returns without sending when it is
        // short. _PrepareLevelData checks again inside SendLevelEnterRequest.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(
            ResourceType.ENERGY, Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLvSel.ConfigId).ItemNum))
        {
            return;
        }

        SendLevelEnterRequest();
    }

    /// <summary>
    /// On a successful reset, zeroes the try count, counts the reset, and sends the enter request
    /// again for the same selected level.
    /// </summary>
    void OnLevelEnterTimeReset(bool issucc)
    {
        if (issucc)
        {
            currentLvSel.TriedTime = 0;
            currentLvSel.ResetTime += 1;

            SendLevelEnterRequest();
        }
    }

    void SendLevelEnterRequest()
    {
        int cfgId = currentLvSel.ConfigId;

        // Empties the previous dictionary before replacing it. If preparation fails the field
        // stays null and no request is sent.
        if (oneLevelData != null) oneLevelData.Clear();
        oneLevelData = _PrepareLevelData(cfgId);

        if (oneLevelData == null) return;


        // The callback unregisters itself when it runs, so it is registered again for each
        // request.
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_ENTER_TOWER, CP_ENTER_TOWER_CallBack);

        var req = new Cmd.TowerIdx_Request();
        req.toweridx = cfgId;

        //PreventCheat
        Singleton<PreventCheat>.Ins.Reset();

        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_ENTER_TOWER, req);
        // ChallengeAppointedLevel is posted as the request goes out, before the server has
        // accepted the level.
        EventMG.GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, cfgId);
    }

    public void CP_ENTER_TOWER_CallBack(object _Data)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_ENTER_TOWER, CP_ENTER_TOWER_CallBack);

        // The first element of the event data is the server status; 0 means the level was entered.
        ushort status = (ushort)EventData.First(_Data);

        if (status == 0)
        {
            // Only story levels (normal, elite, legend) below the topmost level are remembered as last
            // entered; all other cases reset it to 0.
            if (currentLvSel.ConfigId != Singleton<DataCenter>.Ins.m_LevelData.topestLevelConfigId &&
                (Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLvSel.ConfigId).Type == (int)LevelMode.Normal ||
                Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLvSel.ConfigId).Type == (int)LevelMode.Elite ||
                Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLvSel.ConfigId).Type == (int)LevelMode.Legend))
            {
                Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID = currentLvSel.ConfigId;
            }
            else
            {
                Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID = 0;
            }

            Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, oneLevelData);

            //level up data

            MercenaryGroupLvUpLogic.beforeCurrentEnergy = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY);

            // Broadcasts an energy change of minus 30 percent of the level's energy cost, rounded
            // to a whole number: ItemNum 10 gives 10 * 0.3 = 3, sent as -3. The energy before this
            // change was stored just above for MercenaryGroupLvUpLogic.
            int levelEnergy = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLvSel.ConfigId).ItemNum;
            int newValue = (int)UnityUtility.Round((float)levelEnergy*0.3f ,0) ;
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Energy_Change, -newValue);
        }
        else if (status == 11081)
        {
            //活力不足
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100084));
        }
        else
        {
            Debug.LogError("Enter Level Server Return Error " + status);
        }
    }

    /// <summary>
    /// Returns null, without building anything, when the bag check (amount 0) or the energy check
    /// for the level's ItemNum fails. Otherwise it returns a new dictionary with LEVEL_CONFIG,
    /// ALLY_ROLE and LEVEL_MODE entries.
    /// </summary>
    Dictionary<int, object> _PrepareLevelData(int cfgid)
    {
        var levelConfig =
            Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(cfgid);

        // check storage
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController
            .GetResourceIsEnoughOrNotAndPopBox(ResourceType.BAG, 0))
        {
            return null;
        }

        // check necessary resource
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController
            .GetResourceIsEnoughOrNotAndPopBox(ResourceType.ENERGY,
            levelConfig.ItemNum))
        {
            return null;
        }

        var dataContainer =
            new Dictionary<int, object>();

        // add level config
        dataContainer.Add((int)LevelPreparedDataKey.LEVEL_CONFIG, levelConfig);

        // add ally roles
        int expectedRoleCount = (int)levelConfig.RoleNum;

        List<RoleData> allyRoleDatas = new List<RoleData>();

        List<RoleData> choosedRoleData=null;
        LevelConfig lvConfig=Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(cfgid);
        // The level type decides whose chosen-role list is used. Yuanzheng, Arena and Arcade
        // levels have their own lists, and every other type uses the player's.
        switch (lvConfig.Type)
        {
            case (int)LevelMode.Yuanzheng:
                choosedRoleData = Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole;
                break;
            case (int)LevelMode.Arena:
                choosedRoleData = Singleton<DataCenter>.Ins.m_ChallengeData.choosedRole;
                break;
            case (int)LevelMode.Arcade:
                choosedRoleData = Singleton<ArcadeMG>.Ins.m_ArcadeData.choosedRole;
                break;
            default:
                choosedRoleData = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole;
                break;
        }

        // Takes at most RoleNum roles in list order, or fewer if fewer were chosen: RoleNum 5 with
        // 3 chosen gives 3 allies, and with 7 chosen gives the first 5. Each one is resolved to
        // the player's own RoleData through m_RoleDatas by config id, whichever list it came from.
        for (int i = 0; i < expectedRoleCount; ++i)
        {
			if(choosedRoleData.Count > i)
			{
	            allyRoleDatas.Add(
					Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[
	                choosedRoleData[i]._ConfigId]
	            );
			}
        }
        dataContainer.Add((int)LevelPreparedDataKey.ALLY_ROLE,allyRoleDatas.ToArray());
        dataContainer.Add((int)LevelPreparedDataKey.LEVEL_MODE, (LevelMode)(levelConfig.Type));
        return dataContainer;
    }

    /// <summary>
    /// levelToReset, cost and _deleReset carry one reset flow from resetOneLevel through
    /// confirmation to the server result. A second resetOneLevel call before the result overwrites
    /// them.
    /// </summary>
    int levelToReset;

    int cost;

    System.Action<bool> _deleReset;

    public void resetOneLevel(int levelId, System.Action<bool> deleReset)
    {
        levelToReset = levelId;
        LevelInfo levelInfo = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[levelToReset];

        LevelConfig cfg = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelToReset);
        // The cost doubles with each earlier reset: ResetCost 10 with ResetTime 2 gives 10 * 2^2 =
        // 40 tokens, which is shown in the confirmation alert.
        cost = (int)(cfg.ResetCost * System.Math.Pow(2, levelInfo.ResetTime));

        _deleReset = deleReset;

        // Subscribed before the alert so the result broadcast reaches _OnResetResult. Cancelling
        // removes the subscription again.
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Level_Select_Reset_Level, _OnResetResult);

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert,
			GameAlertType.kPopWithCombatEventData,MsgAlertType.kMsgSecondAlert,
			new CombatEventData(210000046,cost.ToString(),false, false), _OnResetBtnClicked, _OnRestCancelled);
    }

    private  void _OnRestCancelled()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Level_Select_Reset_Level, _OnResetResult);
    }

    void _OnResetBtnClicked()
    {
        LevelInfo levelInfo = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[levelToReset];

        LevelConfig cfg = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelToReset);

        // The cost is recomputed at confirm time from the current ResetTime. The request is sent
        // only if the player holds that many tokens.
        cost = (int)(cfg.ResetCost * System.Math.Pow(2, levelInfo.ResetTime));

        if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, cost))
        {
            {
                var req = new Cmd.TowerIdx_Request();
                req.toweridx = levelToReset;
                // CP_TOWER_RESET_Handler broadcasts the outcome on Level_Select_Reset_Level,
                // except for its two listed tower indexes, which go to Brave_Maze_Reset.
                BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_TOWER_RESET, req);
            }
        }
    }

    void _OnResetResult(bool issucc)
    {

        // Unsubscribes first so each flow handles one result. On success the local LevelInfo
        // mirrors the reset, and the token count drops by the cost computed at confirm time.
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Level_Select_Reset_Level, _OnResetResult);

        if (issucc)
        {
            LevelInfo levelInfo = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[levelToReset];
            levelInfo.TriedTime = 0;
            levelInfo.ResetTime++;
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -cost);
        }
        // The caller's callback runs once with the outcome, success or failure, and is then
        // cleared.
        if (_deleReset != null)
        {
            _deleReset(issucc);
            _deleReset = null;
        }
    }
}
