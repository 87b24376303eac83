/*
 * Drives the arena main panel: it opens, requests arena data from the server, answers server
 * replies and keeps the displayed stats and challenge cooldown current. The static LoadDataFromSrv
 * shows the panel and sends four load requests. Awake subscribes to two notifications and
 * registers four protocol handlers, and OnDestroy removes exactly those, so every registration
 * lasts only as long as the panel. Each handler rejects a non-zero status, deserializes a protobuf
 * payload, stores it in the shared DataCenter coliseum data and usually opens a modal panel that
 * reads that stored data. Update recomputes the cooldown every frame, and the challenge button
 * reads the result.
 */
using System;
using System.Collections.Generic;
using Cmd;
using UnityEngine;


//竞技场界面
public class ColiseumPanelLogic : MonoBehaviour
{
    /// <summary>
    /// Receives the player's own defense queues and owns the click that opens the defense queue
    /// editor.
    /// </summary>
    public DefenseQueuePanelLogic DfQueueLogic;//防守队伍
    public GameObject ChallengeTargetsNode;//挑战自己的3支队伍，用于展开对应的三个按钮
    public UILabel MyRankLabel;//当前排名
    public UILabel WinNum;//获胜场次
    public UILabel FightCapty;//最近平均战力
    public UILabel EveryHourLabel;//每小时获得
    public UILabel CanGetLabel;//可领取
    public UILabel CdTime;//挑战冷却时间
    public UILabel ChallengeNum;//今日剩余挑战次数
    public UITexture HourTexture;//每小时图标
    public UITexture TotalTexture;//锦囊
    public GameObject CDNode;

    public GameObject BackBtn;
    public GameObject BtnRule;//规则
    public GameObject RankBtn;//排行榜
    public GameObject BattleReportBtn;//战报
    public GameObject GetAwardBtn;// 领取
    public GameObject ChangeTargetBtn;//更换对手
    public GameObject StoreBtn;//商店
    public GameObject ChallengeBtn;//挑战

    public UILabel EmptyNoticeLabel;//顶部文本
    public UILabel LeftChallengeNumLabel;
    public UILabel ChangeChallengeLabel;
    public UILabel ChallengeStoreLabel;
    public UILabel ChallengeCooldownTimeLabel;
    public List<UILabel> TeamLabels;
    public List<UILabel> FightCapacityLabels;
    public List<UILabel> EverageFightCapacityLabels;
    public List<UILabel> RankLabels;
    public UILabel DefenceTeamLabel;
    public UILabel ClickToModifyTeamLabel;
    public UILabel GetRewardBtnLabel;
    public UILabel CurrentRankTotallLabel;
    public UILabel CurrentRewardTotallLabel;
    public UILabel PersonalInfoLabel;
    public UILabel PersonalWinCountLabel;
    public UILabel PersonalEverageFightCapacityLabels;
    public UILabel PersonalRankLabel;
    public UILabel FightRuleBtnLabel;
    public UILabel FightRankBtnLabel;
    
    public UILabel TitleLabel;
    public UILabel ChallengeBtnLabel;
    /// <summary>
    /// Remaining cooldown, rewritten every frame by OnRefreshChallengeCd; a positive value blocks
    /// OnChallengeBtnClick.
    /// </summary>
    float ChallengeTimeCounter;//挑战冷却剩余时间

    /// <summary>
    /// Subscribing here rather than in Start puts the handlers in place as soon as the panel object
    /// is created.
    /// </summary>
    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.On_Get_Coliseum_Data, refreshUi);
        // 设置成功后更新界面
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.On_Set_Defense_Queue_Success, refreshDefenseQueue);

        // Protocol handlers registered here stay registered until OnDestroy removes them.
        init();
        
    }

    void Start()
    {
        UIEventListener.Get(BackBtn).onClick     = OnBackBtnClick;
        UIEventListener.Get(BtnRule).onClick     = OnRuleBtnClick;
        UIEventListener.Get(RankBtn).onClick     = OnRankBtnClick;
        UIEventListener.Get(BattleReportBtn).onClick     = OnBattleReportBtnClick;
        UIEventListener.Get(GetAwardBtn).onClick    = OnGetAwardBtnClick;
        UIEventListener.Get(ChangeTargetBtn).onClick    = OnChangeTargetBtnClick;
        UIEventListener.Get(StoreBtn).onClick    = OnStoreBtnClick;
        UIEventListener.Get(ChallengeBtn).onClick = OnChallengeBtnClick;
        // The hourly and total reward textures both show the icon of the same item config entry.
        ItemConfig iconItemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(120603004);
        TexTexture iconTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(iconItemConfig.IconName, iconItemConfig.IconAtlas);
        iconTex.setUITexture(HourTexture);
        iconTex.setUITexture(TotalTexture);

        SetLabelContent();
    }

    /// <summary>
    /// Fills only fixed localized captions; each entry of a label list gets the same text, and the
    /// data values are written elsewhere.
    /// </summary>
    void SetLabelContent()
    {
        EmptyNoticeLabel.text                           = Localization.Localize( "prefabs_33_01" );
        LeftChallengeNumLabel.text                      = Localization.Localize( "prefabs_33_02" );
        ChangeChallengeLabel.text                       = Localization.Localize( "prefabs_33_03" );
        ChallengeStoreLabel.text                        = Localization.Localize( "prefabs_33_04" );
        ChallengeCooldownTimeLabel.text                 = Localization.Localize( "prefabs_33_05" );
        DefenceTeamLabel.text                           = Localization.Localize( "prefabs_33_18" );
        ClickToModifyTeamLabel.text                     = Localization.Localize( "prefabs_33_19" );
        GetRewardBtnLabel.text                          = Localization.Localize( "prefabs_33_20" );
        CurrentRankTotallLabel.text                     = Localization.Localize( "prefabs_33_21" );
        CurrentRewardTotallLabel.text                   = Localization.Localize( "prefabs_33_22" );
        PersonalInfoLabel.text                          = Localization.Localize( "prefabs_33_23" );
        PersonalWinCountLabel.text                      = Localization.Localize( "prefabs_33_24" );
        PersonalRankLabel.text                          = Localization.Localize( "prefabs_33_25" );
        PersonalEverageFightCapacityLabels.text         = Localization.Localize( "prefabs_33_26" );
        FightRuleBtnLabel.text                          = Localization.Localize( "prefabs_33_27" );
        FightRankBtnLabel.text                          = Localization.Localize( "prefabs_33_28" );
        TitleLabel.text                                 = Localization.Localize( "prefabs_33_29" );
        ChallengeBtnLabel.text                          = Localization.instance.Get( "JueDouText_006" );
        foreach ( UILabel item in TeamLabels )
        {
            item.text = Localization.Localize( "prefabs_33_06" );
        }

        foreach ( UILabel item in FightCapacityLabels )
        {
            item.text = Localization.Localize( "prefabs_33_07" );
        }

        foreach ( UILabel item in EverageFightCapacityLabels )
        {
            item.text = Localization.Localize( "prefabs_33_12" );
        }

        foreach ( UILabel item in RankLabels )
        {
            item.text = Localization.Localize( "prefabs_33_13" );
        }
    }

    public void init()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_CHALLENGETEAM, LoadChallengeTeamFromSrv);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_FIGHTRECORD, LoadBattleReportFromSrv);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_ARENARANKING, LoadRankFromSrv);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_GET_ARENAGOLD, GetAwardFromSrv);
    }

    // 悬浮按钮“竞技”进入时调用，用于加载必要数据
    public static void LoadDataFromSrv()
    {
        // The panel is shown before the four requests are sent.
        UiFactory.Ins.ShowModalUI( UiPrefabName.ColiseumPanel );
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ARENAROLEINFO, null);             // 玩家数据（排名、获胜次数等）
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ARENAROLETEAM, null);             // 防守队列
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ATTACKTEAM, null);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_CHALLENGEOBJ, null);              // 挑战对象列表

    }

    /// <summary>
    /// Removes the same delegates added in Awake and init, so the singletons keep no handlers that
    /// point at a destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.On_Get_Coliseum_Data, refreshUi);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.On_Set_Defense_Queue_Success, refreshDefenseQueue);

        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_CHALLENGETEAM, LoadChallengeTeamFromSrv);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_FIGHTRECORD, LoadBattleReportFromSrv);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_ARENARANKING, LoadRankFromSrv);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_GET_ARENAGOLD, GetAwardFromSrv);
    }

    // 刷新界面 需要先从服务端获取 竞技场玩家数据（Cmd.ArenaPlayerData 和防守队列）
    void refreshUi()
    {
        // 刷新个人数据
        refreshSelfInfo();
        // 刷新防守队列
        refreshDefenseQueue();
    }

    #region 处理服务端的相应
    // 响应从服务端请求对方队伍信息
    void LoadChallengeTeamFromSrv( object _EventData )
    {
        // The first slot holds the status; any non-zero value is logged and the method returns
        // with DataCenter unchanged.
        uint state = (UInt16) EventData.First(_EventData);
        if (state != 0)
        {
            UnityEngine.Debug.LogError("on CP_LOAD_CHALLENGETEAM_Handler server return error: " + state);
            return;
        }

        // The second slot holds the opponent's three teams, and the third holds the request
        // carrying the challenge id and flag.
        byte[] selfTeamData = (byte[])EventData.Second(_EventData);
        byte[] HeroListdata = (byte[])EventData.Third(_EventData);

        var HeroListdatapt = ProtoBuf.SerializerFunc.Deserialize<Cmd.ChallengeLock_Request>(HeroListdata);
        var selfTeamDataPt = ProtoBuf.SerializerFunc.Deserialize<Cmd.ChallengeTeam_list>(selfTeamData);

        var data = new TargetColiseumData();

        // The three queues must exist before filling, because InitTargetDefenseQueue only adds to
        // queue.list.
        data.m_defenseQueues[0] = new ColiseumQueue();
        data.m_defenseQueues[1] = new ColiseumQueue();
        data.m_defenseQueues[2] = new ColiseumQueue();

        // list1, list2 and list3 map to queue indexes 0, 1 and 2.
        InitTargetDefenseQueue(ref data.m_defenseQueues[0], selfTeamDataPt.list1);
        InitTargetDefenseQueue(ref data.m_defenseQueues[1], selfTeamDataPt.list2);
        InitTargetDefenseQueue(ref data.m_defenseQueues[2], selfTeamDataPt.list3);
        // Null when the id is not in the cached challenge list; the null is stored as is.
        Cmd.ChallengeData Challenge = GetChallengeDataById(HeroListdatapt.chgeid);

        data.m_ChallengeData = Challenge;
        //查看对方信息 未占位
        Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[HeroListdatapt.chgeid] = data;
        // Flag 0 opens the read-only info panel; flag 1 also records the id as the current target
        // before opening the attack editor; any other flag only stores the data.
        if (HeroListdatapt.flag == 0)
        {
            ShowLookInfoPanel(HeroListdatapt.chgeid);
        }
        else if (HeroListdatapt.flag == 1)
        {
            Singleton<DataCenter>.Ins.m_ColiseumData.currentTargetId = HeroListdatapt.chgeid;
            ShowAttackQueueEditPanel(HeroListdatapt.chgeid);
        }
    }

    /// <summary>
    /// Null entries are skipped; every other hero becomes a RoleData with level, icon, quality,
    /// quality exp, evolve star and four talent skill levels, appended to queue.list.
    /// </summary>
    void InitTargetDefenseQueue( ref ColiseumQueue queue, List<Cmd.Hero_Response> list )
    {
        foreach (var item in list)
        {
            if (item == null)
                continue;

            RoleData roleData = RoleDataMG.GetRoleDataForPlayer(item.herotid, item.herolv);
            roleData._Level = item.herolv;
            roleData._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(item.herotid).ImageIcon;

            roleData.heroID = item.herotid;
            roleData.SetQuality(item.quality, true);
            roleData.expQuality = item.qualexp;
            roleData.SetEvoloveStar(item.advlv);
            roleData._skillDatas.SetTalentSkillLevel(item.tid_1, item.lev_1);
            roleData._skillDatas.SetTalentSkillLevel(item.tid_2, item.lev_2);
            roleData._skillDatas.SetTalentSkillLevel(item.tid_3, item.lev_3);
            roleData._skillDatas.SetTalentSkillLevel(item.tid_4, item.lev_4);

            queue.list.Add(roleData);
        }
    }

    //响应从服务端获取战报
    void LoadBattleReportFromSrv( object _EventData )
    {
        uint state = (UInt16)EventData.First(_EventData);
        if (state != 0)
        {
            UnityEngine.Debug.LogError("on CP_LOAD_FIGHTRECORD_Handler server return error: " + state);
            return;
        }

        byte[] data = (byte[])EventData.Second(_EventData);

        // 无战报可加载
        if (data == null)
        {
            ShowBattleReportPanel();
            return;
        }

        // 如果有战报
        var pt = ProtoBuf.SerializerFunc.Deserialize<Cmd.ArenaReport_List>(data);
        // Cached so ShowBattleReportPanel can read it.
        Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaReport_List = pt;
        ShowBattleReportPanel();
    }

    //从服务端获取玩家排名数据
    void LoadRankFromSrv( object _EventData )
    {
        uint state = (UInt16)EventData.First(_EventData);
        if (state != 0)
        {
            UnityEngine.Debug.LogError("on CP_LOAD_ARENARANKING_Handler server return error: " + state);
            return;
        }

        byte[] data = (byte[])EventData.Second(_EventData);

        var pt = ProtoBuf.SerializerFunc.Deserialize<Cmd.ArenaRank_List>(data);
        // Once this cache is set, OnRankBtnClick opens the ranking panel without asking the server
        // again.
        Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaRank_List = pt;

        ShowRankingPanel();
    }

    // 服务端相应领取奖励
    void GetAwardFromSrv( object _EventData )
    {
        uint state = (UInt16)EventData.First(_EventData);
        if (state != 0)
        {
            UnityEngine.Debug.LogError("on CP_GET_ARENAGOLD server return error: " + state);
            return;
        }

        byte[] data = (byte[])EventData.Second(_EventData);

        // A null payload leaves the label and stored gold untouched.
        if (data == null)
            return;

        var pt = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemList_Response>(data);
        Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(pt);

        // Zeroing the stored gold makes OnGetAwardBtnClick refuse another claim until fresh player
        // data arrives.
        CanGetLabel.text = "0";
        Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaPlayerData.totalgold = 0;
    }
    #endregion

    #region 刷新界面辅助函数

    //刷新自己信息
    void refreshSelfInfo()
    {
        // Does nothing until arena player data has been received.
        if ( Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaPlayerData == null )
        {
            return;
        }

        Cmd.ArenaPlayerData pt = Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaPlayerData;
        MyRankLabel.text = pt.rank.ToString();
        WinNum.text = pt.victory.ToString();
        FightCapty.text = pt.keepavgfc.ToString();
        String str = Localization.instance.Get( "JueDouText_002" );
        // The hourly amount is derived from the rank and inserted into a localized template.
        EveryHourLabel.text = String.Format( str, GetEveryHourAwardCount(pt.rank).ToString() );

        CanGetLabel.text = pt.totalgold.ToString();
    }

    // 刷新防守队列
    void refreshDefenseQueue()
    {
        // Called on refresh and after the defense queue is set; the click delegate is reassigned
        // on every call.
        DfQueueLogic.SetData(Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues);
        DfQueueLogic.gameObject.SetActive(true);
        DfQueueLogic.mClickDele = new System.Action( OnDfQueueClick );
    }



    // 刷新 CD 和挑战次数
    void OnRefreshChallengeCd()
    {
        if ( Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaPlayerData == null )
        {
            return;
        }

        // count is shown directly as the remaining challenges.
        ChallengeNum.text = Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaPlayerData.count.ToString();

        int maxCd = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("JueDouTiaoZhan").Value;
        
        ChallengeTimeCounter = maxCd - ((int)UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now) - Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaPlayerData.cdtime);

        if (ChallengeTimeCounter > 0.0f)
        {
            CdTime.text = UnityUtility.GetFormatedTimeCountStringNoHour(ChallengeTimeCounter);
            CDNode.SetActive( true );
        }
        else
        {
            CDNode.SetActive( false );
        }
    }

    /// <summary>
    /// 根据id查找数据库内相应数据
    /// </summary>
    Cmd.ChallengeData GetChallengeDataById( int id )
    {
        // Linear search that returns the first entry whose chgeid matches.
        foreach (var item in Singleton<DataCenter>.Ins.m_ColiseumData.m_Challenge_list.list)
        {
            if (item.chgeid == id)
                return item;
        }

        return null;
    }

    /// <summary>
    /// 取玩家的每小时可领取数
    /// </summary>
    /// <param name="rank"></param>
    /// <returns></returns>
    int GetEveryHourAwardCount( int rank )
    {
        if ( rank == 0 )//玩家无排名
        {
            return 0;
        }
        else if ( rank > 0 && rank <= Singleton<ConfigMG>.Ins.m_JueDouTable.GetConfigByKey(610000001).Ranking)
        {
            return GetHourCount(610000001, rank);
        }
        else if ( rank <= Singleton<ConfigMG>.Ins.m_JueDouTable.GetConfigByKey(610000002).Ranking)
        {
            return GetHourCount(610000002, rank);
        }
        else if ( rank <= Singleton<ConfigMG>.Ins.m_JueDouTable.GetConfigByKey(610000003).Ranking)
        {
            return GetHourCount(610000003, rank);
        }
        else if ( rank <= Singleton<ConfigMG>.Ins.m_JueDouTable.GetConfigByKey(610000004).Ranking)
        {
            return GetHourCount(610000004, rank);
        }
        else if ( rank <= Singleton<ConfigMG>.Ins.m_JueDouTable.GetConfigByKey(610000005).Ranking)
        {
            return GetHourCount(610000005, rank);
        }
        else if ( rank <= Singleton<ConfigMG>.Ins.m_JueDouTable.GetConfigByKey(610000006).Ranking)
        {
            return GetHourCount(610000006, rank);
        }
        else
        {
            return Singleton<ConfigMG>.Ins.m_JueDouTable.GetConfigByKey(610000007).Coefficient1;
        }
    }

    // 返回 玩家在 一些区间的的可获得
    int GetHourCount(int configID,int rank)
    {
        int firstRank = 0;
        int dev = 0;
        int countPerHour = 0;

        firstRank = Singleton<ConfigMG>.Ins.m_JueDouTable.GetConfigByKey(configID).Coefficient1;
        dev = Singleton<ConfigMG>.Ins.m_JueDouTable.GetConfigByKey(configID).Coefficient2;
        countPerHour = Singleton<ConfigMG>.Ins.m_JueDouTable.GetConfigByKey(configID).Coefficient3;

        int res = firstRank - (rank-countPerHour)/dev;
        return res;
    }
	#endregion

    #region open modal functions

    void ShowLookInfoPanel( int uid )
    {
        var comp = UiFactory.Ins.ShowModalUI(UiPrefabName.LookTargetCoilumeInfoPanel).GetComponent<LookTargetColiseumInfoLogic>();

        // Reads the entry that LoadChallengeTeamFromSrv has just stored under this id.
        comp.SetData(Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[uid]);
    }

    void ShowAttackQueueEditPanel( int uid )
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.AttackQueueEditPanel);
    }

    void ShowBattleReportPanel()
    {
        GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.BattleReportPanel);

        BattleReportPanelLogic logic = go.GetComponent<BattleReportPanelLogic>();

        // Passes the cached report list, which may be null, tagged as a coliseum report.
        logic.setBattleReportData(Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaReport_List, BATTLE_REPORT_TYPE.COLISEUM_REPORT);
    }

    void ShowRankingPanel()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.ColisuemRankPanel);
    }

    #endregion
    #region 控件响应处理函数
    void OnDfQueueClick()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.DefenseQueueEditPanel);
    }
    #endregion
    #region ui event handler
    void OnChallengeBtnClick( GameObject go )
    {
        // A positive counter raises an alert instead of opening the enemy panel.
        if ( ChallengeTimeCounter > 0.0f)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100115), null, null);
            return;
        }

        UiFactory.Ins.ShowModalUI(UiPrefabName.ColiseumEnemyPanel);
    }

    void OnStoreBtnClick( GameObject go )
    {
        GameObject storeObj = UiFactory.Ins.ShowModalUI(UiPrefabName.MainStorePanel);
        storeObj.GetComponent<MainStorePanelLogic>().setMainStoreData(StoreMode.ColiseumStore);
    }

    void OnChangeTargetBtnClick( GameObject go )
    {
        // Asks the server for the challenge target list again.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_CHALLENGEOBJ, null);
    }

    void OnGetAwardBtnClick( GameObject go )
    {
        // Zero or negative gold raises an alert and sends no request.
        if ( Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaPlayerData.totalgold <= 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100116), null, null);
            return;
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GET_ARENAGOLD, null);
    }

    void OnBattleReportBtnClick( GameObject go )
    {
        // Hides the report notice marker before requesting the reports.
        BattleReportBtn.transform.FindChild("Notice").gameObject.SetActive( false );

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_FIGHTRECORD, null);
    }

    void OnRankBtnClick( GameObject go )
    {
        if ( Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaRank_List != null )
        {
            ShowRankingPanel();
        }
        else
        {
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ARENARANKING, null);
        }
    }

    void OnRuleBtnClick( GameObject go )
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.ColiseumRulePanel);
    }

    void OnBackBtnClick( GameObject go )
    {
        // Destroying the panel triggers OnDestroy, which unregisters all of its handlers.
        GameObject.Destroy(this.gameObject);
    }
    #endregion

    void UpdateDefenseQueuePanel()
    {

    }

    /// <summary>
    /// Recomputes the cooldown and remaining challenge count every frame.
    /// </summary>
    void Update()
    {
        OnRefreshChallengeCd();
    }
}
