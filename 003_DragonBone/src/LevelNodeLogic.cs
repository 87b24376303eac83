/*
 * Drives one level-map node: it derives the config id for the current difficulty, reads that
 * level's state and switches backgrounds, star sprites, the label and the linked chain between
 * locked, unlocked and YuanZheng looks. Clicking an ordinary unlocked node opens the level
 * information panel; YuanZheng nodes instead send a chest result or start a chain of server
 * requests. That chain goes own team, enemy role, enemy team, a queue-editing panel, enemy items,
 * then enter-tower, each reply handler unsubscribing before the next step starts. A HOTween
 * sequence, killed on destroy, can shrink the node and regrow it unlocked.
 */
using UnityEngine;

using Net;

using Holoville.HOTween;

using Cmd;


public class LevelNodeLogic : MonoBehaviour 
{
    /// <summary>
    /// Base id for Normal difficulty; Elite and Legend ids are derived from it by adding 1000 and
    /// 2000, so it must stay the Normal id after any difficulty switch.
    /// </summary>
    public int  NormalLevelConfigID = 0; // 普通模式的configid
    /// <summary>
    /// The id used for lookups, requests and broadcasts; Awake copies the Normal id in and the
    /// update methods rewrite it per difficulty. Zero makes both update methods return early.
    /// </summary>
    public int CurrentLevelConfigId = 0;

    public UILabel  LabelLevel;
    public UISprite BGUnlocked;
    public UISprite BGNormal;
    public UISprite BGElite;
    public UISprite BGLegend;


	public LevelChainLinker refLinkNormal; // 关联的连线脚本

    public bool IsBoss;

   
    public LevelDifficultType DifficultType;

    /// <summary>
    /// The first Rank sprites get the filled star name and the rest the other name;
    /// SetLevelNodeLocked stops hiding them at the first null entry.
    /// </summary>
    public UISprite[] SpritesRank = new UISprite[3];
    
    /// <summary>
    /// Level state from DataCenter for CurrentLevelConfigId; null until an update method finds the
    /// id, and OnClick ignores clicks until then.
    /// </summary>
    private LevelInfo   _levelInfo;

    /// <summary>
    /// Current scale sequence; replaced when the shrink sequence hands over to the grow sequence,
    /// and killed in OnDestroy so no tween outlives the node.
    /// </summary>
    private Sequence    seq;
    /// <summary>
    /// Copied from ShouldUnlockAnim before that flag is cleared, so the node is drawn locked once
    /// before the unlock animation; _FinishChainAnim resets it.
    /// </summary>
    private bool _NeedLocked;

    void Awake()
    {
        // Awake runs before any update call, so the node starts on the Normal id; a zero here
        // disables both update methods.
        CurrentLevelConfigId = NormalLevelConfigID;
    }

    #region CLICK

    /// <summary>
    /// Checks run in order: missing or locked info ignores the click, a YuanZheng boss node and a
    /// YuanZheng node each consume it, and only other node types open the information panel.
    /// </summary>
    void OnClick()
    {
        if (_levelInfo == null)
        {
            return;
        }

        if (_levelInfo.isLocked)
        {
            return;
        }

        if (canOpenChest())
        {
            return;
        }

        if (canGoToLevel())
        {
            return;
        }

        GameObject levelInformPanel = UiFactory.Ins.ShowModalUI(
            UiPrefabName.LevelInforPanel, false, UIEffectType.None);

        LevelInforPanelLogic levelInforPanelLogic = levelInformPanel.GetComponent<LevelInforPanelLogic>();

        // Passes both the difficulty-adjusted id and the difficulty so the panel shows the variant
        // this node currently displays.
        levelInforPanelLogic.SetLevelConfigId(CurrentLevelConfigId, DifficultType);
    }

    void OnDestroy()
    {
        if (seq != null)
        {
            seq.Kill();
        }
    }

    #endregion

    #region 圆征节点点击

    /// <summary>
    /// 圆征点开宝箱事件
    /// </summary>
    /// <returns></returns>
    bool canOpenChest()
    {
        // Returns true for every YuanZheng_BOSS node so OnClick stops; only an unpassed, unlocked
        // boss node sends the chest request. Other types return false and fall through.
        int nodeType = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(CurrentLevelConfigId).Type;
        if ( nodeType == (int)LevelType.YuanZheng_BOSS)
        {
            if (_levelInfo.isPassed || _levelInfo.isLocked)
            {
                return true;
            }
            else
            {
                openYuanzhengChest();
                return true;
            }
        }
        return false;
    }   

    /// <summary>
    /// 是否进入战斗
    /// </summary>
    /// <returns></returns>
    bool canGoToLevel()
    {
        // Same shape as canOpenChest for YuanZheng nodes: passed or locked nodes swallow the
        // click, otherwise the server request chain starts.
        int nodeType = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(CurrentLevelConfigId).Type;
        if (nodeType == (int)LevelType.YuanZheng)
        {
            if (_levelInfo.isPassed || _levelInfo.isLocked)
            {
                return true;
            }
            else
            {
                getYuanzhengOutFightTeam();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 请求玩家上阵的团队信息
    /// </summary>
    void getYuanzhengOutFightTeam()
    {
        // The spinner stays up across the role and team requests and is hidden in
        // getEnemyTeamInfoSuccess. The reply to this own-team request is not read; it only
        // triggers the next step.
        MoreMessageSpin.Ins.Show();

        Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, getYuanzhengOutFightTeamResponse);
        Cmd.GetTeam_Request getUserTeam = new GetTeam_Request();
        getUserTeam.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
        getUserTeam.type = TeamType.tTypeUnknown;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_GET_TEAM, getUserTeam);
    }

    void getYuanzhengOutFightTeamResponse(object data)
    {
        // Every step of the chain listens on the same event, so each handler removes itself before
        // the next step subscribes; otherwise one reply would run several handlers.
        Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, getYuanzhengOutFightTeamResponse);
        getEnemyRoleInfo();
    }

    // 圆征第一步,取得敌人的角色信息
    void getEnemyRoleInfo()
    {
        Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, getYuanzhengEnemyRoleInfoSuccess);
        // Enemy index is taken from the config id: for example 130019005 gives (130019005 -
        // 130019001) / 2 = 2, the third entry of enemyPlayList.
        int index = (CurrentLevelConfigId - 130019001) / 2;
        int enemyId = Singleton<DataCenter>.Ins.m_YuanzhengData.enemyPlayList[index];
        Cmd.RoleList_Request req = new RoleList_Request();
        req.uids.Add(enemyId);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_GET_ROLES, req);
    }

    void getYuanzhengEnemyRoleInfoSuccess(object _Obj)
    {
        Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, getYuanzhengEnemyRoleInfoSuccess);

        ushort retErrCode = (ushort)EventData.First(_Obj); // 第一个参数为返回错误码

        if (retErrCode != 0)
        {
            return;
        }
        byte[] byteData = (byte[])EventData.Second(_Obj); // 第二个参数为返回的数据包字节数组

        byte[] reqData = (byte[])EventData.Third(_Obj);

        if (byteData != null)
        {
            RoleInfo_List response = ProtoBuf.SerializerFunc.Deserialize<RoleInfo_List>(byteData);
            // Only the first role is kept since the loop breaks after one assignment; an empty
            // list leaves the stored role info unchanged and the chain still continues.
            foreach (SimpleRoleInfo info in response.list)
            {
                Singleton<DataCenter>.Ins.m_YuanzhengData.m_SimpleRoleInfo = info;
                break;
            }
            getEnemyTeamInfo();
        }
    }

    /// <summary>
    /// 圆征的第二步，获取敌人上阵队伍
    /// </summary>
    void getEnemyTeamInfo()
    {
        Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, getEnemyTeamInfoSuccess);
        // Recomputes the same index as getEnemyRoleInfo, so both requests target the same enemy
        // uid.
        int index = (CurrentLevelConfigId - 130019001) / 2;
        int enemyId = Singleton<DataCenter>.Ins.m_YuanzhengData.enemyPlayList[index];
        Cmd.GetTeam_Request req = new GetTeam_Request();
        req.uid = enemyId;
        req.type = TeamType.tOutTeamHero;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TEAM_HEROS, req);
    }

    void getEnemyTeamInfoSuccess(object _Obj)
    {
        MoreMessageSpin.Ins.Hide();

        Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, getEnemyTeamInfoSuccess);

        ushort retErrCode = (ushort)EventData.First(_Obj); // 第一个参数为返回错误码

        if (retErrCode != 0)
        {
            return;
        }

        byte[] byteData = (byte[])EventData.Second(_Obj); // 第二个参数为返回的数据包字节数组

        byte[] reqData = (byte[])EventData.Third(_Obj);

        if (byteData != null)
        {
            // The enemy uid is read back from the echoed request bytes, and the name comes from
            // the role info stored by the previous step, so that step must run first.
            RoleUid_Request reqResult = ProtoBuf.SerializerFunc.Deserialize<RoleUid_Request>(reqData);
            HeroList_Response response = ProtoBuf.SerializerFunc.Deserialize<HeroList_Response>(byteData);

            PlayerData playerData = new PlayerData();

            //加入敌人信息
            HeroIdxList_Request heroIdxs = new HeroIdxList_Request();
            playerData.PlayerId = reqResult.uid;
            playerData.PlayerName = System.Text.Encoding.Default.GetString(Singleton<DataCenter>.Ins.m_YuanzhengData.m_SimpleRoleInfo.rolename);

            // Null heroes are skipped; each other hero becomes a RoleData with level, icon,
            // quality, evolve stars and four talent skills, plus an id entry used later to fetch
            // its items.
            foreach (Hero_Response resp in response.list)
            {
                if (resp == null)
                {
                    continue;
                }

                RoleData data = RoleDataMG.GetRoleDataForPlayer(resp.herotid, resp.herolv);

                data._Level = resp.herolv;
                data._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(resp.herotid).ImageIcon;
                data.heroID = resp.herotid;
                data.SetQuality(resp.quality, true);
                data.expQuality = resp.qualexp;
                data.SetEvoloveStar(resp.advlv);
                data._skillDatas.SetTalentSkillLevel(resp.tid_1, resp.lev_1);
                data._skillDatas.SetTalentSkillLevel(resp.tid_2, resp.lev_2);
                data._skillDatas.SetTalentSkillLevel(resp.tid_3, resp.lev_3);
                data._skillDatas.SetTalentSkillLevel(resp.tid_4, resp.lev_4);
                playerData.choosedRole.Add(data);

                HeroIdx_Request heroReq = new HeroIdx_Request();
                heroReq.uid = playerData.PlayerId;
                heroReq.herotid = resp.herotid;
                heroIdxs.list.Add(heroReq);

            }

            // Stored in DataCenter so getEnemyItemsInfo, which runs later from the panel callback,
            // can read them.
            Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer = playerData;
            Singleton<DataCenter>.Ins.m_YuanzhengData.mHeroIdxList_Request = heroIdxs;

            GameObject editRoleQueue = UiFactory.Ins.ShowModalUI(
            UiPrefabName.EditYuanzhengRoleQueue, false, UIEffectType.None);

            EditYuanzhengRoleQueue levelWindow = editRoleQueue.GetComponent<EditYuanzhengRoleQueue>();

            // The chain pauses here and resumes only when the queue panel invokes mCallback.
            levelWindow.mCallback = getEnemyItemsInfo;
            levelWindow._levelInfo = _levelInfo;
        }
    }

    /// <summary>
    /// 获取敌人装备信息
    /// </summary>
    void getEnemyItemsInfo()
    {
        // Sends the hero id list built in getEnemyTeamInfoSuccess, so that step must have
        // completed; the spinner is shown again for this request.
        HeroIdxList_Request req = Singleton<DataCenter>.Ins.m_YuanzhengData.mHeroIdxList_Request;
        MoreMessageSpin.Ins.Show();

        Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, getEnemyItemsInfoSuccess);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ARENA_ITEMS, req);

    }

    void getEnemyItemsInfoSuccess(object _Obj)
    {
        MoreMessageSpin.Ins.Hide();
        Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, getEnemyItemsInfoSuccess);

        ushort retErrCode = (ushort)EventData.First(_Obj); // 第一个参数为返回错误码

        if (retErrCode != 0)
        {
            return;
        }

        byte[] byteData = (byte[])EventData.Second(_Obj); // 第二个参数为返回的数据包字节数组

        byte[] reqData = (byte[])EventData.Third(_Obj);

        if (byteData != null)
        {
            ItemList_Response response = ProtoBuf.SerializerFunc.Deserialize<ItemList_Response>(byteData);

            // Each enemy role collects every item whose herotid matches its heroID, then has
            // equipment and attributes recomputed; a role with no match still goes through both
            // calls with its existing list.
            foreach (RoleData data in Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer.choosedRole)
            {
                foreach (ItemData_Response itemData in response.list)
                {
                    if (data.heroID == itemData.herotid)
                    {
                        data.equipList.list.Add(itemData);
                    }
                }

                Singleton<GlobalMG>.Ins.m_PlayDataController.InitHeroEquipment(data, data.equipList);
                data.CalculateHeroAttribute(data.equipList);
            }

            // The tower is entered only after every role has had its equipment applied.
            sendEnterTowerRequest();
        }
    }

    void sendEnterTowerRequest()
    {
        // Uses EventMG.ProtocolEvent keyed by the protocol rather than the NotificationMG event of
        // the earlier steps; the handler removes itself on reply.
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_ENTER_TOWER, sendEnterTowerResponse);
        TowerIdx_Request request = new TowerIdx_Request();
        request.toweridx = _levelInfo.ConfigId;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_ENTER_TOWER, request);
    }

    void sendEnterTowerResponse(object _Data)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_ENTER_TOWER, sendEnterTowerResponse);
        // Any nonzero code ends here, so the level is not started.
        ushort errCode = (ushort)EventData.First(_Data);
        if (errCode == 0)
        {
            EnterLevel();
        }
    }

    private void EnterLevel()
    {
        // Final step of the chain; listeners receive the node's current config id.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_Yuan_Zheng_Level_Btn, CurrentLevelConfigId);
    }

    #endregion

    #region 状态设置

    /// <summary>
    /// All backgrounds are hidden first so one difficulty background remains; the switch expects
    /// the sprite for the current difficulty to be assigned.
    /// </summary>
    private void SetNodeUnlocked()
    {
        if (BGUnlocked != null)
        { 
            BGUnlocked.gameObject.SetActive(false);
        }
        if (BGNormal != null)
        {
            BGNormal.gameObject.SetActive(false);
        }
        if (BGElite !=null)
        {
            BGElite.gameObject.SetActive(false);
        }
        if (BGLegend != null)
        {
            BGLegend.gameObject.SetActive(false);
        }

        switch (DifficultType)
        {
            case LevelDifficultType.Normal:
                BGNormal.gameObject.SetActive(true);
                break;
            case LevelDifficultType.Elite:
                BGElite.gameObject.SetActive(true);
                break;
            case LevelDifficultType.Legend:
                BGLegend.gameObject.SetActive(true);
                break;
        }

        int count = 0;

        foreach (UISprite sprite in SpritesRank)
        {
            sprite.gameObject.SetActive(true);

			//增加星星个数
            if (count < _levelInfo.Rank)
            {
				sprite.spriteName = "ui_level_003";
            }
            else
            {
				sprite.spriteName = "ui_level_004";
            }
            count++;
        }

        // The label is re-shown and pushed to z -9, keeping its x and y.
        LabelLevel.gameObject.SetActive(true);

        //大楼层中心
        LabelLevel.gameObject.transform.localPosition = new Vector3(LabelLevel.gameObject.transform.localPosition.x,
            LabelLevel.gameObject.transform.localPosition.y, -9.0f);

        // The label shows LevelNum from the content table at CurrentLevelConfigId + 400000, e.g.
        // id 101001 reads key 501001.
        if (LabelLevel != null)
        { 
            //是 NodeNum
            LabelLevel.text = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(CurrentLevelConfigId + 400000).LevelNum.ToString();
        }

        // A node with no chain linker plays its unlock effects here: the flag is cleared first so
        // they happen once, the topmost id is updated, and the method returns without touching any
        // chain.
        if (refLinkNormal == null && _levelInfo.isPassed && _levelInfo.ShouldUnlockChainAnim)
        {
            _levelInfo.ShouldUnlockChainAnim = false;
            Singleton<DataCenter>.Ins.m_LevelData.UpdateTopestLevelConfigId(DifficultType);

            // Normal shows the floor-unlocked panel for the floor two transform levels up and
            // queues an alert; Elite and Legend ask all floors to reposition only when the level
            // after that difficulty's topmost id is open.
            if (DifficultType == LevelDifficultType.Normal)
            {
                GameObject levelFloorUnlockedInformPanel = UiFactory.Ins.ShowModelessUI(
                UiPrefabName.NewLevelFloorUnlockedInformPanel, true, UIEffectType.None);

                NewLevelFloorUnlockedInformPanelLogic newLogic = levelFloorUnlockedInformPanel.GetComponent<NewLevelFloorUnlockedInformPanelLogic>();

                newLogic.SetData(transform.parent.parent.GetComponent<LevelFloorLogic>().FloorConfigId); 

                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                       ProvisoAlertType.kProvisoNoneAlert,
                       GameAlertType.kPopWithCombatEventData,
                       MsgAlertType.kNone,
                      new CombatEventData(210100080,// remain this floor 本层关卡
							"本层关卡",

                            false, false));
            }
            else if (DifficultType == LevelDifficultType.Elite && Singleton<DataCenter>.Ins.m_LevelData.isLevelOpen(Singleton<DataCenter>.Ins.m_LevelData.topestEliteLevelConfigId + 1))
            {
                // all level floors need repositon
                Singleton<NotificationMG>.Ins.Broadcast(
                    AllEvent.Reposition_Level_Floors,
                    DifficultType);
            }
            else if (DifficultType == LevelDifficultType.Legend && Singleton<DataCenter>.Ins.m_LevelData.isLevelOpen(Singleton<DataCenter>.Ins.m_LevelData.topestLegendLevelConfigId + 1))
            {
                // all level floors need repositon
                Singleton<NotificationMG>.Ins.Broadcast(
                    AllEvent.Reposition_Level_Floors,
                    DifficultType);
            }
            return;
        }

        if (refLinkNormal == null)
        {
            return;
        }

        // With a linker, a passed node with the pending flag plays the trigger animation once and
        // updates the topmost id, a passed node without it draws the plain line, and an unpassed
        // node clears the paths.
        if (_levelInfo.isPassed)
        {
            if (_levelInfo.ShouldUnlockChainAnim)
            {
                // Play Chain Unchained animation
                refLinkNormal.clearPaths();
                refLinkNormal.ShowTriggerAnimation();
                _levelInfo.ShouldUnlockChainAnim = false;
                Singleton<DataCenter>.Ins.m_LevelData.UpdateTopestLevelConfigId(DifficultType);
            }
            else
            {

                refLinkNormal.ShowLineNormalLine();
            }   
        }
        else
        {
            refLinkNormal.clearPaths();
        }
    }

    /// <summary>
    /// Shows only the locked background and hides the label and stars; this visual part runs even
    /// when _levelInfo is null, and only the chain clearing needs it.
    /// </summary>
    private void SetLevelNodeLocked()
    {
        if (BGUnlocked != null)
        {
            BGUnlocked.gameObject.SetActive(true);
        }
        if (BGNormal != null)
        {
            BGNormal.gameObject.SetActive(false);
        }
        if (BGElite != null)
        {
            BGElite.gameObject.SetActive(false);
        }
        if (BGLegend != null)
        {
            BGLegend.gameObject.SetActive(false);
        }

        //上锁的layer隐藏副本
        LabelLevel.gameObject.SetActive(false);
        foreach (UISprite sprite in SpritesRank)
        {
            if (sprite == null)
            {
                // Stops at the first unassigned slot, so sprites after a null entry keep their
                // state.
                break;
            }
            sprite.gameObject.SetActive(false);
        }

        if ( _levelInfo == null)
        {
            return;
        }

        if (!_levelInfo.isPassed)
        {
            if (refLinkNormal != null)
            {
                refLinkNormal.clearPaths();
            }
        }

    }

    /// <summary>
    /// 目前选中的这一模块
    /// </summary>
    private void setYuanzhengLevelNodeCurrent()
    {
        // Shows the Normal background whatever the difficulty, then handles the chain as
        // SetNodeUnlocked does, except that the topmost level id is not updated.
        if (BGUnlocked != null)
        {
            BGUnlocked.gameObject.SetActive(false);
        }
        if (BGNormal != null)
        {
            BGNormal.gameObject.SetActive(false);
        }
        if (BGElite != null)
        {
            BGElite.gameObject.SetActive(false);
        }
        if (BGLegend != null)
        {
            BGLegend.gameObject.SetActive(false);
        }

        BGNormal.gameObject.SetActive(true);

        if (refLinkNormal == null)
        {
            return;
        }

        if (_levelInfo.isPassed)
        {
            if (_levelInfo.ShouldUnlockChainAnim)
            {
                // Play Chain Unchained animation
                refLinkNormal.clearPaths();
                refLinkNormal.ShowTriggerAnimation();
                _levelInfo.ShouldUnlockChainAnim = false;
            }
            else
            {
                refLinkNormal.ShowLineNormalLine();
            }
        }
        else
        {
            refLinkNormal.clearPaths();
        }

    }

    /// <summary>
    /// 未选中的模块
    /// </summary>
    private void setYuanzhengLevelNodeAfter()
    {
        // For passed YuanZheng nodes: plain YuanZheng nodes show both the Legend and Normal
        // backgrounds, boss nodes only Legend, and any other type ends with every background
        // hidden; the chain is left as it was.
        if (BGUnlocked != null)
        {
            BGUnlocked.gameObject.SetActive(false);
        }
        if (BGNormal != null)
        {
            BGNormal.gameObject.SetActive(false);
        }
        if (BGElite != null)
        {
            BGElite.gameObject.SetActive(false);
        }
        if (BGLegend != null)
        {
            BGLegend.gameObject.SetActive(false);
        }

        int nodeType = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(CurrentLevelConfigId).Type;
        if (nodeType == (int)LevelType.YuanZheng)
        {
            if (BGLegend != null)
            {
                BGLegend.gameObject.SetActive(true);
            }
            if (BGNormal !=null)
            {
                BGNormal.gameObject.SetActive(true);
            }
        }
        else if (nodeType == (int)LevelType.YuanZheng_BOSS)
        {
            if (BGLegend != null)
            {
                BGLegend.gameObject.SetActive(true);
            }
        }

        if (refLinkNormal == null)
        {
            return;
        }


    }

    #endregion

    #region 圆征宝箱opened

    void openYuanzhengChest()
    {
        //通知界面开宝箱
        // open chest request 特殊处理通关后如果满奖励宝箱
        Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.On_Open_Chest_Yuan_Zheng, openYuanzhengChestSuccessful);
        // The result always reports a win with zero appraise and count and no diamond opening,
        // tagged with the node's config id.
        TowerResult_Request result = new TowerResult_Request();
        result.appraise = 0;
        result.passtime = (int)System.DateTime.Now.ToFileTime();
        result.num = 0;
        Tower_Expedition_Result reslt = new Tower_Expedition_Result();
        reslt.toweridx = CurrentLevelConfigId;
        reslt.diamond_open = false;
        reslt.win = true;
        result.expedition_result = reslt;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_TOWER_RESULT, result);
    }

    void openYuanzhengChestSuccessful(object _data)
    {
        // The reply is not inspected; the handler only unsubscribes.
        Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.On_Open_Chest_Yuan_Zheng, openYuanzhengChestSuccessful);
    }

    #endregion

    #region 外部接口

    /// <summary>
    /// 修改层控内部数值
    /// </summary>
    public void UpdateLevelNode(LevelDifficultType levelDifficuly)
    {
        // Difficulty maps to an offset from NormalLevelConfigID: Normal +0, Elite +1000, Legend
        // +2000, e.g. 101001 becomes 102001 on Elite. Any other difficulty value keeps the
        // previous id.
        DifficultType = levelDifficuly;

        if (CurrentLevelConfigId == 0)
        {
            return;
        }

        //当前配置难度
        if (DifficultType == LevelDifficultType.Normal)
        {
            CurrentLevelConfigId = NormalLevelConfigID;
        }

        if (DifficultType == LevelDifficultType.Elite)
        {
            CurrentLevelConfigId = NormalLevelConfigID + 1000;
        }
        else if (DifficultType == LevelDifficultType.Legend)
        {
            CurrentLevelConfigId = NormalLevelConfigID + 2000;
        }

        // A missing id logs and returns, leaving _levelInfo and the visuals from the previous
        // call.
        if (!Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(CurrentLevelConfigId))
        {
            Debug.LogError("can not find level configid: " + CurrentLevelConfigId);
            return;
        }

        _levelInfo = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[CurrentLevelConfigId];

        _NeedLocked = _levelInfo.ShouldUnlockAnim;

        // A pending unlock animation is consumed here: the flag is cleared and the node drawn
        // locked even if the level is open.
        if (_levelInfo.isLocked || _NeedLocked)
        {
            _levelInfo.ShouldUnlockAnim = false;
            SetLevelNodeLocked();
        }
        else
        {
            SetNodeUnlocked();
        }
    }

    /// <summary>
    /// 修改层控内部数值
    /// </summary>
    /// <param name="levelDifficuly"></param>
    public void UpdateYuanzhengLevelNode(LevelDifficultType levelDifficuly)
    {
        // Same id mapping and lookup as UpdateLevelNode, but ShouldUnlockAnim is not cleared and
        // open nodes pick the YuanZheng look by whether they are passed.
        DifficultType = levelDifficuly;

        if (CurrentLevelConfigId == 0)
        {
            return;
        }

        //当前配置难度
        if (DifficultType == LevelDifficultType.Normal)
        {
            CurrentLevelConfigId = NormalLevelConfigID;
        }

        if (DifficultType == LevelDifficultType.Elite)
        {
            CurrentLevelConfigId = NormalLevelConfigID + 1000;
        }
        else if (DifficultType == LevelDifficultType.Legend)
        {
            CurrentLevelConfigId = NormalLevelConfigID + 2000;
        }

        if (!Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(CurrentLevelConfigId))
        {
            Debug.LogError("can not find level configid: " + CurrentLevelConfigId);
            return;
        }

        _levelInfo = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[CurrentLevelConfigId];

        _NeedLocked = _levelInfo.ShouldUnlockAnim;

        if (_levelInfo.isLocked )
        {
            SetLevelNodeLocked();
        }

        else if (!_levelInfo.isLocked)
        {
            if (_levelInfo.isPassed)
            {
                //战斗完成
                setYuanzhengLevelNodeAfter();
            }
            else
            {
                //正在选择
                setYuanzhengLevelNodeCurrent();
            }
        }
    }

    /// <summary>
    /// Plays the linker's trigger animation directly, without the passed and pending-flag checks
    /// used by SetNodeUnlocked.
    /// </summary>
    public void OnLevelPassed()
    {
        refLinkNormal.ShowTriggerAnimation();
    }


    #endregion

    #region 解锁动画

    /// <summary>
    /// Completes the unlock: clears _NeedLocked, draws the locked state, then starts the shrink
    /// sequence whose completion switches to the unlocked look.
    /// </summary>
    private void _FinishChainAnim()
    {
        _NeedLocked = false;
        SetLevelNodeLocked();
        StartHideUnlockBGAmin();
    }

    /// <summary>
    /// Five 0.1 s steps, 0.5 s in all: the first tween starts from scale 1,1 and the node squashes
    /// to near-zero width and height before StartShowUnlockedAnim runs via OnComplete.
    /// </summary>
    private void StartHideUnlockBGAmin()
    {
        seq = new Sequence(new SequenceParms().OnComplete(StartShowUnlockedAnim));
        seq.Append(HOTween.From(transform, 0.1f, "localScale", new Vector3(1.0f, 1.0f, 1f)));
        seq.Append(HOTween.To(transform, 0.1f, "localScale", new Vector3(1.0f, 1.4f, 1f)));
        seq.Append(HOTween.To(transform, 0.1f, "localScale", new Vector3(1.4f, 1.0f, 1f)));
        seq.Append(HOTween.To(transform, 0.1f, "localScale", new Vector3(0.01f, 1.0f, 1f)));
        seq.Append(HOTween.To(transform, 0.1f, "localScale", new Vector3(0.01f, 0.1f, 1f)));
        seq.Play();
    }

    /// <summary>
    /// Switches to the unlocked visuals while the node is still tiny, then grows it from 0.01
    /// through overshoot steps back to scale 1 in another 0.5 s; this sequence has no completion
    /// callback.
    /// </summary>
    private void StartShowUnlockedAnim()
    {
        SetNodeUnlocked();
        seq = new Sequence(new SequenceParms());
        seq.Append(HOTween.From(transform, 0.1f, "localScale", new Vector3(0.01f, 0.01f, 1f)));
        seq.Append(HOTween.To(transform, 0.1f, "localScale", new Vector3(1.4f, 1.0f, 1f)));
        seq.Append(HOTween.To(transform, 0.1f, "localScale", new Vector3(1.0f, 1.4f, 1f)));
        seq.Append(HOTween.To(transform, 0.1f, "localScale", new Vector3(0.8f, 1.0f, 1f)));
        seq.Append(HOTween.To(transform, 0.1f, "localScale", new Vector3(1.0f, 1.0f, 1f)));
        seq.Play();

    }

    #endregion
}
