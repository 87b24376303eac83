/*
 * Runs the arena challenge panel. Awake marks the player as inside the challenge and subscribes to
 * notification events, and Start wires the buttons, registers the rank protocol handler, asks the
 * main server for arena data and builds the recycled rank rows. When Load_Challenge_My_Info is
 * broadcast, the panel fills the player's stats, maps its three tabs to arena group indices around
 * the player's group, checks the tab for the player's own group, builds the reward icons and
 * starts the cooldown countdown. Activating a tab requests that group's ranking; the reply is
 * sorted, stored in the shared rank dictionary under its group and broadcast so the scroll list
 * redraws. Update refreshes the challenge count and ticks the countdown every frame, and a
 * challenge first loads the team before checking remaining attempts.
 */
using Cmd;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChallengePanelLogic : DataUpdatePanel
{
    #region UIMemberDefine
    [SerializeField]
    public GameObject LookInfoLayerPrefab;

    [SerializeField]
    public GameObject PlayersItemPrefab;

    [SerializeField]
    public GameObject BackBtn;

    [SerializeField]
    public GameObject RuleBtn;

    [SerializeField]
    public GameObject ChallengeAwardBtn;

    [SerializeField]
    public GameObject RightContent;

    [SerializeField]
    public GameObject BuyChallengeCountBtn;

    [SerializeField]
    public GameObject  Nodata1;
    
    [SerializeField]
    public GameObject  Nodata2;

    [SerializeField]
    public GameObject  ChallengeBtn;

    [SerializeField]
    public GameObject ChallengeStoreBtn;

    [SerializeField]
    public GameObject ReportBtn;

    [SerializeField]
    public UITexture GroupTypeIcon;

    [SerializeField]
    public UILabel TitleLaber;

    [SerializeField]
    public UILabel MyRank;

    [SerializeField]
    public UILabel MyWinNum;

    [SerializeField]
    public UILabel MyGroupType;

    [SerializeField]
    public UILabel MyScore;

    [SerializeField]
    public UILabel ChallengeCount;

    [SerializeField]
    public UILabel HonoursLaber;

    [SerializeField]
    public UILabel DayAwardTimeCounter;

    [SerializeField]
    public UILabel WeekAwardTimeCounter;

    [SerializeField]
    public GameObject RootActorView;

    [SerializeField]
    public UICheckbox checkBox1;

    [SerializeField]
    public UICheckbox checkBox2;

    [SerializeField]
    public UICheckbox checkBox3;

    [SerializeField]
    public UILabel EmptyNoticeLabel;

    [SerializeField]
    public UILabel GroupScoreLabel;

    [SerializeField]
    public UILabel ChallengeRuleLabel;

    [SerializeField]
    public UILabel SelfInfoLabel;

    [SerializeField]
    public UILabel GroupLabel;

    [SerializeField]
    public UILabel RankLabel;

    [SerializeField]
    public UILabel ScoreLabel;

    [SerializeField]
    public UILabel WinLabel;
    [SerializeField]
    public UILabel StoreBtnLabel;

    [SerializeField]
    public UILabel StoreLabel;
    [SerializeField]
    public UILabel ChallengeBtnLabel;

    [SerializeField]
    public UILabel ResidueChallenegCountLabel;

    [SerializeField]
    public UILabel CdLabel;

    [SerializeField]
    public GameObject WeekWinRewardNode;

    [SerializeField]
    public GameObject EachGroupFirstRewardNode;

    [SerializeField]
    public UILabel WeekWinRewardLabel;

    [SerializeField]
    public UILabel EachGroupFirstRewardLabel;

    [SerializeField]
    public UILabel CdLeftTimeLabel;

    #endregion


    /// <summary>
    /// Setting this stores the tag and checks the matching checkbox at once through
    /// SetDefaultCheckedTag; reading it returns the stored value, which is TagType1 until set.
    /// </summary>
    public  TagType DefaultSelectTagType
    {
        set
        {
            defaultSelectTagType = value;
            SetDefaultCheckedTag(value);
        }
        get
        {
            return defaultSelectTagType;
        }
    }
    private TagType defaultSelectTagType = TagType.TagType1;

    private GameObject m_ChallengeRankItemNode;
    private GameObject m_ChallengeRankItemPrefab;
    /// <summary>
    /// Scroll panel found in InitScoreRank; it recycles the six rank rows and asks
    /// ScrollItemDataChange to fill a row for a given data index.
    /// </summary>
    private UIDraggablePanelEx m_DraggablePanel;


    #region UnityFuction

    private void Awake()
    {
        // Shared flag on the challenge data, set while this panel exists and cleared again in
        // OnDestroy.
        Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge = true;
        LabelTextInit();
        ReportRedPointInit();
        // Each listener added here is removed in OnDestroy with a new delegate over the same
        // method and instance, which compares equal to the one added, so the pairs must stay
        // matched.
        Singleton<NotificationMG>.Ins.AddListener<Cmd.ItemList_Response>(AllEvent.Ranking_Get_Heros_Items, new Callback<Cmd.ItemList_Response>(OnRefreshUi));
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Load_Challenge_My_Info, new Callback(OnRefeshMyInfoUi));
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Load_Arena_Rank, new Callback<bool>(UpdateAllItems));
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Buy_Arena_Count, new Callback(OnRefreshChallengeCd));
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Battle_Report_Red_Point, new Callback<bool>(OnShowBattleReportRedPoint));
    }

    private void OnDestroy()
    {
        Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge = false;
        // The rank protocol handler is registered in Start rather than Awake, but removed here
        // with the other subscriptions.
        EventMG.ProtocolEvent.DelFunc((Net.NetProtocol.CP_LOAD_ARENARANK), OnLoadArenaRankSrvResponse);
        Singleton<NotificationMG>.Ins.RemoveListener<Cmd.ItemList_Response>(AllEvent.Ranking_Get_Heros_Items, new Callback<Cmd.ItemList_Response>(OnRefreshUi));
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Load_Challenge_My_Info, new Callback(OnRefeshMyInfoUi));
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Load_Arena_Rank, new Callback<bool>(UpdateAllItems));
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Buy_Arena_Count, new Callback(OnRefreshChallengeCd));
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Battle_Report_Red_Point, new Callback<bool>(OnShowBattleReportRedPoint));
    }

    private void Start()
    {
        EventMG.ProtocolEvent.AddFunc((Net.NetProtocol.CP_LOAD_ARENARANK), OnLoadArenaRankSrvResponse);
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(RuleBtn).onClick = OnRuleBtnClick;
        UIEventListener.Get(ChallengeAwardBtn).onClick = OnChallengeAwardBtnClick;
        UIEventListener.Get(BuyChallengeCountBtn).onClick = OnBuyChallengeCountBtnClick;
        UIEventListener.Get(ChallengeBtn).onClick = OnChallengeBtnClick;
        UIEventListener.Get(ChallengeStoreBtn).onClick = OnChallengeStoreBtnClick;
        UIEventListener.Get(ReportBtn).onClick = OnBattleReportBtnClick;
        // Requests arena data with an empty payload; the stats and tabs are filled only when
        // Load_Challenge_My_Info is later broadcast.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ARENA, null);
        // Must run before any Load_Arena_Rank broadcast, because UpdateAllItems and
        // ScrollItemDataChange use the scroll panel it finds.
        InitScoreRank();
        refreshHonours();
        // Registers refreshHonours with the base panel's data-update mechanism for this
        // gameObject, so the honour count follows later data changes as well as this first call.
        AddDataUpdateFunc(refreshHonours, gameObject);

        // Announces the arena panel as enabled; OnBackBtnClick posts the matching disable event.
        EventMG.SysEvent.PostEvent(
            SysEventType.UISys_EnableUI, PanelType.Jinjichang, 
            EventHandleType.Immediately, EventHandleType.InUpdate);

    }

    /// <summary>
    /// 设置挑战cd剩余时间
    /// </summary>
    void setCDLeftTime()
    {
        Setting1Table setting1Table = Singleton<ConfigMG>.Ins.m_Setting1Table;
        ArenaInfo arenaInfo = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo;
        int currentTime = Singleton<GlobalMG>.Ins.m_TimeMG.getCurrentTime();
        // Elapsed time since the stored cooldown start; with ChallengeCD 600, cdtime 1000 and now
        // 1450, pastSeconds is 450 and 150 seconds remain, while at now 1700 the cooldown is over
        // and the label is hidden.
        int pastSeconds = currentTime - arenaInfo.cdtime;
        int cdDown = setting1Table.GetConfigByKey("ChallengeCD").Value;
        if (cdDown > pastSeconds)
        {
            // Starts the per-frame countdown driven by refreshCDLeftTime from leftSeconds, and
            // shows the first value at once instead of waiting a second.
            isCounting = true;
            leftSeconds = (cdDown - pastSeconds);
            
            this.CdLeftTimeLabel.gameObject.SetActive(true);
            
            refreshCDLeftTimeLabel(cdDown - pastSeconds);
        }
        else
        {
            // Resets all countdown state so a finished cooldown cannot keep ticking from an
            // earlier run.
            isCounting = false;
            frameCountTime = 0;
            leftSeconds = 0;
            CdLeftTimeLabel.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 刷新挑战cd剩余时间lable和队伍cd小球
    /// </summary>
    /// <param name="showLeftTime"></param>
    void refreshCDLeftTimeLabel(int showLeftTime)
    {
        // RoleQuqueObj is only set once the team editor has been opened in OnChallenge, so the
        // editor's cooldown display is updated alongside this label.
        if(RoleQuqueObj!=null)
        {
            RoleQuqueObj.GetComponent<EditRoleQueue>().setFightCd(showLeftTime);
        }
        string showTime = UnityUtility.GetFormatedTimeCountStringNoHour(showLeftTime);
        this.CdLeftTimeLabel.text = string.Format(Localization.instance.Get("ArenaText_015"), showTime);
    }
    /// <summary>
    /// Countdown state shared by setCDLeftTime, refreshCDLeftTime and cancelCDAndFight: whether it
    /// runs, the fraction of a second gathered, and whole seconds left.
    /// </summary>
    private bool isCounting = false;
    private float frameCountTime = 0;
    private int leftSeconds = 0;
    /// <summary>
    /// 每帧刷新
    /// </summary>
    void refreshCDLeftTime()
    {
        if (!isCounting) return;
        // Accumulates frame time and removes one whole second per tick, keeping the remainder;
        // with 0.4s frames the sum goes 0.4, 0.8, 1.2, ticks once and keeps 0.2, so timing does
        // not drift.
        frameCountTime += Time.deltaTime;
        if (frameCountTime > 1)
        {
            frameCountTime--;
            leftSeconds--;
            // Clamped at zero so the label never shows a negative time before the countdown stops.
            refreshCDLeftTimeLabel(Math.Max(leftSeconds, 0));
            if (leftSeconds <= 0)
            {
                isCounting = false;
                frameCountTime = 0;
                leftSeconds = 0;
                CdLeftTimeLabel.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 清除cd并挑战
    /// </summary>
    void cancelCDAndFight()
    {
        // Stops the local countdown, deducts the ChallengeClearCD token price on the client by
        // broadcasting a negative change, shows a notice, then requests the arena team just as the
        // challenge button does.
        isCounting = false;
        frameCountTime = 0;
        leftSeconds = 0;
        CdLeftTimeLabel.gameObject.SetActive(false);
        int token = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ChallengeClearCD").Value;
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -token);

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012), null);

        MoreMessageSpin.Ins.Show();
        // startChallenge removes itself when it runs, so this subscription answers only one team
        // load.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Load_Challenge_Team, startChallenge);
        GetTeam_Request request = new GetTeam_Request();
        request.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
        request.type = TeamType.ARENA;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GET_TEAM, request);
    }


    void SetChallengeReward()
    {
        // The reward item prefab is loaded once and shared by every setAwardItem call below.
        GameObject baseItem = Resources.Load("Prefab/UI/BenefitActivity/item") as GameObject;
        

        // Arena table key is a base id plus the zero-based group, so group 2 reads config
        // 410000003; its two weekly win rewards go into the grid, which is then repositioned.
        int nArenaGroupId = 410000001 + Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group;
        ArenaConfig ArenaData = Singleton<ConfigMG>.Ins.m_ArenaTable.GetConfigByKey(nArenaGroupId);
        setAwardItem(ArenaData.WinRewardID1, ArenaData.WinRewardNum1, WeekWinRewardNode, baseItem);
        setAwardItem(ArenaData.WinRewardID2, ArenaData.WinRewardNum2, WeekWinRewardNode, baseItem);
        WeekWinRewardNode.GetComponent<UIGrid>().Reposition();
        WeekWinRewardLabel.text = Localization.instance.Get("jingjichang_001");

        // Email table key is built the same way from its own base; when no email config exists the
        // node shows a fallback text, the label is hidden and the method returns before adding
        // items.
        int nEmailID = 570400002 + Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group;

        EmailConfig emailData = Singleton<ConfigMG>.Ins.m_EmailTable.GetConfigByKey(nEmailID);
        if (emailData == null)
        {
            EachGroupFirstRewardNode.GetComponentInChildren<UILabel>().text = Localization.instance.Get("jingjichang_003");
            EachGroupFirstRewardLabel.gameObject.SetActive(false);
            return;
        }


        GameObject label = null;
        // Looks for a child named Label under the reward node's parent and hides it once the
        // group-first reward items are shown.
        UnityUtility.FindChildTraversing(EachGroupFirstRewardNode.transform.parent, "Label", ref label);
        if(label!=null)
        {
            label.SetActive(false);
        }
        setAwardItem(emailData.Prize1, emailData.Quantity1, EachGroupFirstRewardNode, baseItem);

        setAwardItem(emailData.Prize2, emailData.Quantity2, EachGroupFirstRewardNode, baseItem);
        EachGroupFirstRewardNode.GetComponent<UIGrid>().Reposition();
        // This name key adds 2 to the group, so group 1 gives ArenaText_003, while the tab and
        // stat labels add 1.
        string groupName = "ArenaText_00" + (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group+2).ToString();
        EachGroupFirstRewardLabel.text = string.Format(Localization.instance.Get("jingjichang_002"), Localization.instance.Get(groupName));
    }

    void setAwardItem(int itemId,int nums,GameObject parent,GameObject prefab)
    {
        // A zero or negative item id marks an empty reward slot, so nothing is added; a reward
        // with only one id set yields a single icon.
        if (itemId <= 0) return;

        ItemConfig ic = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId);
        GameObject awardItem = NGUITools.AddChild(parent, prefab);
        awardItem.GetComponent<itemLogic>().setIconState(ic, nums);
    }

    private GameObject reportRedPoint;
    void ReportRedPointInit()
    {
        // Runs in Awake so the red point exists before any Battle_Report_Red_Point broadcast, and
        // starts hidden.
        reportRedPoint = ReportBtn.transform.FindChild("RedPoint").gameObject;
        reportRedPoint.SetActive(false);
    }

    /// <summary>
    /// 初始化界面文本
    /// </summary>
    void LabelTextInit()
    {
        // Fills the panel's fixed texts from localization keys once, before any data arrives.
        EmptyNoticeLabel.text = Localization.instance.Get("prefabs_17_01");
        GroupScoreLabel.text = Localization.instance.Get("prefabs_17_02");
        ChallengeRuleLabel.text = Localization.instance.Get("prefabs_17_03");
        SelfInfoLabel.text = Localization.instance.Get("prefabs_17_10");
        GroupLabel.text = Localization.instance.Get("prefabs_15_02");
        RankLabel.text = Localization.instance.Get("prefabs_17_12");
        ScoreLabel.text = Localization.instance.Get("prefabs_17_13");
        WinLabel.text = Localization.instance.Get("prefabs_17_11");
        StoreBtnLabel.text = Localization.instance.Get("prefabs_17_08");
        StoreLabel.text = Localization.instance.Get("prefabs_17_09");
        ChallengeBtnLabel.text = Localization.instance.Get("prefabs_17_05");
        ResidueChallenegCountLabel.text = Localization.instance.Get("prefabs_17_06");
        CdLabel.text = Localization.instance.Get("prefabs_17_07");
    }

    void FindResourece()
    {
    }
    #endregion
    /// <summary>
    /// 刷新荣誉值
    /// </summary>
    private void refreshHonours()
    {
        // Shows how many items with that config id the player holds, read from the player data
        // controller.
        HonoursLaber.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120603003, 0).ToString();
    }

    #region 协议相关
    /// <summary>
    /// 监听挑战特工信息
    /// </summary>
    private void OnRefeshMyInfoUi()
    {
        // Refreshes every personal stat from the shared arena info and then rebuilds tabs, rewards
        // and cooldown, so it relies on myArenaInfo being loaded.
        TitleLaber.text = string.Format(Localization.instance.Get("ArenaText_013"), Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.round.ToString());
        MyRank.text = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.rank.ToString();
        
        // Group labels use group + 1, so group 0 reads ArenaText_001.
        string groupName = "ArenaText_00" + (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group + 1).ToString();
        MyGroupType.text = Localization.instance.Get(groupName);
		
        // A zero total would divide by zero, so it shows 0%; otherwise the ratio is truncated,
        // e.g. 7 wins of 9 gives 0.777 and shows 77%.
        if(Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.total!=0)
        {
            float winRatio = (float)Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.victory / (float)Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.total;       
            MyWinNum.text = ((int)(winRatio * 100)).ToString()+"%";
        }
        else
        {
            MyWinNum.text = "0%";
        }

        MyScore.text = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.score.ToString();

        int nArenaGroupId = 410000001 + Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group;
        // The group icon comes from the same arena config key used for the rewards; a missing
        // texture leaves the old icon in place.
        TexTexture icon = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ArenaTable.GetConfigByKey(nArenaGroupId).IconName,
                                                                         Singleton<ConfigMG>.Ins.m_ArenaTable.GetConfigByKey(nArenaGroupId).IconAtlas);
        if (icon != null)
            icon.setUITexture(GroupTypeIcon);

        OnRefreshChallengeCd();

        // Builds the tab-to-group map that UpdateAllItems and ScrollItemDataChange index by
        // currentSelectTag, and checks the tab for the player's group.
        initCheckBoxTagDictionary();
        SetChallengeReward();

        // Starts or clears the countdown from the freshly loaded cooldown start time.
        setCDLeftTime();
    }
    /// <summary>
    /// 监听挑战次数
    /// </summary>
    private void OnRefreshChallengeCd()
    {
        // Also called from Update each frame and on Buy_Arena_Count, so the count label follows
        // myArenaInfo.count.
        ChallengeCount.text = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.count.ToString();
    }
    /// <summary>
    /// 监听战报的红点
    /// </summary>
    private void OnShowBattleReportRedPoint(bool isShow)
    {
        // Guards against a broadcast reaching the panel before or without the red point child
        // being found.
        if (reportRedPoint == null) { return; }
        reportRedPoint.SetActive(isShow);
    }
    /// <summary>
    /// 初始化积分榜
    /// </summary>
    private void InitScoreRank()
    {
        // Six row objects are created once and reused as the list scrolls; the panel calls
        // ScrollItemDataChange to put a data entry into a row.
        m_DraggablePanel = this.GetComponentInChildren<UIDraggablePanelEx>();
        m_ChallengeRankItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Challenge/CheallengRankItem");
        for (int i = 0; i < 6; i++)
        {
            GameObject item = NGUITools.AddChild(RootActorView, m_ChallengeRankItemPrefab);
            m_DraggablePanel.AddChildGameObject(item);
            m_DraggablePanel.SetItemDataUpdate(this.ScrollItemDataChange);
        }
    }

    private void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // Requires the current tab's group to already have an entry in m_RankDic; a null role at
        // the index leaves the row as it was.
        int arenaGroupType = m_challengeGroupsDic[currentSelectTag];
        if (Singleton<DataCenter>.Ins.m_ChallengeData.m_RankDic[(ARENA_GROUP_TYPE)arenaGroupType].list[iDataIndex] == null) return;
        Cmd.ArenaRole role = Singleton<DataCenter>.Ins.m_ChallengeData.m_RankDic[(ARENA_GROUP_TYPE)arenaGroupType].list[iDataIndex];
        RankingItemSlot rankingItem = go.GetComponent<RankingItemSlot>();
        rankingItem.Rank.text = role.rank.ToString();
        rankingItem.Name.text = role.rolename;
        // Only rows whose prefab has a level label get the captain level and head icon, whose
        // texture is scaled to 72 on x and y.
        if (rankingItem.MercenaryLevelLabel != null)
        {
            rankingItem.MercenaryLevelLabel.text = role.captainlv.ToString();
            rankingItem.SetRoleHeadIconInfo(role.avatar);

            Vector3 scale = rankingItem.HeadTexture.transform.localScale;
            scale.x = scale.y = 72;
            rankingItem.HeadTexture.transform.localScale = scale;
        }
        rankingItem.FightCapacityValue.text = role.ftcapacity.ToString();
        rankingItem.Value.text = Localization.instance.Get("ArenaText_014") + role.score.ToString();
        // Stores the role's uid and figure on the slot, and the click hook opens that role's team
        // through _OnShowTeam.
        rankingItem.SetData(role.uid, role.figureidx);
        rankingItem.iDataIndex = iDataIndex;
        rankingItem.mOnSelectClick = _OnShowTeam;
    }

    private void UpdateAllItems(bool isrefresh)
    {
        // A false broadcast shows the empty notice and hides the list; true shows the list and
        // redraws it.
        if (isrefresh == false)
        {
            Nodata1.SetActive(true);
            m_DraggablePanel.gameObject.SetActive(false);
            return;
        }
        else
        {
            Nodata1.SetActive(false);
            m_DraggablePanel.gameObject.SetActive(true);
        }

        UnityUtility.ResetScrollListView(RootActorView, m_ChallengeRankItemNode);
        if (m_DraggablePanel != null)
        {
            int arenaGroupType = m_challengeGroupsDic[currentSelectTag];
            // Row count follows the list of the group behind the current tab, then all rows are
            // redrawn and scrolled back to the top.
            m_DraggablePanel.ItemMaxCount = Singleton<DataCenter>.Ins.m_ChallengeData.m_RankDic[(ARENA_GROUP_TYPE) arenaGroupType].list.Count;
            m_DraggablePanel.UpdateAllItems(true);
            m_DraggablePanel.ResetPosition();
        }
    }


    private void _OnShowTeam(RankingItemSlot slot)
    {
        // Kept so _OnFinishShow can later clear this slot's highlight.
        currentSlot = slot;

        GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.TeamInforPanel, false, UIEffectType.PopOut);
        // Opens the team info popup for the clicked role's arena team.
        go.GetComponent<TeamInforPanelLogic>().SetFriendUID(currentSlot.roleId, 0, TeamType.ARENA);
    }

    private void _OnFinishShow()
    {
        currentSlot.HighLight.SetActive(false);
    }

    private void OnRefreshUi(ItemList_Response equipList)
    {
    }

    private RankingItemSlot currentSlot;
    #region 界面刷新

    private void RefreshChallengeAnim()
    {
    }

    private GameObject playGrid;

    /// <summary>
    /// Holds the enum default TagType1 until a tab activation sets it; rank lookups use it to
    /// choose the group.
    /// </summary>
    private TagType currentSelectTag;

    private void OnAnimationClick(GameObject obj)
    {
    }

    private void OnLookInfo()
    {
    }

    #endregion
    #endregion

    #region UI事件
    /// <summary>
    /// 激活商店界面
    /// </summary>
    /// <param name="go"></param>
    private void OnChallengeStoreBtnClick(GameObject go)
    {
        GameObject storePanelObj = UiFactory.Ins.ShowModalUI(UiPrefabName.MainStorePanel, false, UIEffectType.None);
        storePanelObj.GetComponent<MainStorePanelLogic>().setMainStoreData(StoreMode.ChallengeStore);
    }
    /// <summary>
    /// 激活战报界面
    /// </summary>
    /// <param name="go"></param>
    private void OnBattleReportBtnClick(GameObject go)
    {
        GameObject battleReportPanelObj = UiFactory.Ins.ShowModalUI(UiPrefabName.BattleReportPanel, false, UIEffectType.None);
        battleReportPanelObj.GetComponent<BattleReportPanelLogic>().setBattleReportData(
            Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaReport, BATTLE_REPORT_TYPE.ARNEA_REPORT);
        // Opening the reports clears the red dot locally without waiting for a new broadcast.
        OnShowBattleReportRedPoint(false);
    }

    /// <summary>
    /// 开始挑战
    /// </summary>
    private void startChallenge()
    {
        // Runs when the arena team has loaded: hides the spinner, unsubscribes so later team loads
        // do not trigger it, then continues to OnChallenge.
        MoreMessageSpin.Ins.Hide();
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Load_Challenge_Team, startChallenge);
        OnChallenge();
    }

    private void OnChallengeBtnClick(GameObject obj)
    {
        // A challenge first loads the arena team under a spinner; the count check happens only
        // after Load_Challenge_Team arrives.
        MoreMessageSpin.Ins.Show();
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Load_Challenge_Team, startChallenge);
        GetTeam_Request request = new GetTeam_Request();
        request.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
        request.type = TeamType.ARENA;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GET_TEAM, request);
    }

    private void OnChallenge()
    {
        // With no attempts left the player is offered to buy one at the current price; confirming
        // goes to OnBuyChallengeCountSecondConfirm instead of opening the editor.
        if (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.count <= 0)
        {
            int cost = GetBuyCdCost();

            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, 
                                                    MsgAlertType.kMsgSecondAlert, new CombatEventData(210000074, cost.ToString(), false, false), OnBuyChallengeCountSecondConfirm);

            return;
        }

        RoleQuqueObj = UiFactory.Ins.ShowModalUI(UiPrefabName.EditRoleQueuePanel, false, UIEffectType.None);
        // The editor is found by its clone name and given LoadPlayInfoFromSrv as its callback, so
        // confirming the team sends the arena list request.
        GameObject.Find("EditRoleQueue(Clone)").GetComponent<EditRoleQueue>().mCallback = LoadPlayInfoFromSrv;
    }

    /// <summary>
    /// Price rises by tokenAdd per purchase and is capped; with base 20, add 10 and max 100,
    /// buycount 3 costs 50 and buycount 10 would be 120 but costs 100.
    /// </summary>
    public static int GetBuyCdCost()
    {
        Setting1Table setting1Table = Singleton<ConfigMG>.Ins.m_Setting1Table;
        ArenaInfo arenaInfo = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo;
        int tokenBase = setting1Table.GetConfigByKey("BuyArenaTimeTokenBase").Value;
        int tokenAdd = setting1Table.GetConfigByKey("BuyArenaTimeTokenAdd").Value;
        int tokenMax = setting1Table.GetConfigByKey("BuyArenaTimeTokenMax").Value;
        int token = Math.Min(tokenBase + tokenAdd * arenaInfo.buycount, tokenMax);
        return token;
    }

    /// <summary>
    /// Team editor opened by OnChallenge; refreshCDLeftTimeLabel passes the countdown to it while
    /// it exists.
    /// </summary>
    GameObject RoleQuqueObj;
    private void LoadPlayInfoFromSrv()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ARENALIST, null);
    }

    private void OnBuyChallengeCountSecondConfirm()
    {
        // If tokens are short the check shows its own popup and nothing is bought; otherwise the
        // cost is deducted on the client and the arena list is requested directly, so buying from
        // this prompt goes straight into a fight.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, GetBuyCdCost(), true, 0, null)) return;

        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -GetBuyCdCost());

        LoadPlayInfoFromSrv();
    }

    private void OnWeekAwardBtnClick(GameObject obj)
    {
        // Requests the weekly arena award with an empty payload.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_ARENA_WEEKAWARD, null);
    }

    private void OnDayAwardBtnClick(GameObject obj)
    {
    }

    private void OnBuyChallengeCountBtnClick(GameObject obj)
    {
        // The price shown is computed when the prompt opens; the confirm handler checks tokens
        // against a fresh GetBuyCdCost.
        int cost = GetBuyCdCost();

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData,
                                                     MsgAlertType.kMsgSecondAlert, new CombatEventData(210000075, cost.ToString(), false, false), OnBuyChallengeCountBtnSecondConfirm);

    }

    private void OnBuyChallengeCountBtnSecondConfirm()
    {
        // Unlike the challenge prompt, this path deducts nothing locally and only asks the server
        // to add an attempt.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, GetBuyCdCost(), true, 0, null)) return;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_ARENA_COUNT, null);
    }

    private void OnBackBtnClick(GameObject obj)
    {
        // Hides the panel with a transition and posts the disable event matching the enable posted
        // in Start.
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchIn);

        EventMG.SysEvent.PostEvent(
            SysEventType.UISys_DisableUI, PanelType.Jinjichang, 
            null, EventHandleType.InUpdate);
    }

    private void OnRuleBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.ChallengeRulePanel, false, UIEffectType.None);
    }

    private void OnChallengeAwardBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.ChallengeAwardRule, false, UIEffectType.None);
    }

    #endregion

    /// <summary>
    /// Ranking协议回调
    /// </summary>
    /// <param name="_Obj"></param>
    private void OnLoadArenaRankSrvResponse(object _Obj)
    {
        // Event data carries the result code, the response bytes and the original request bytes; a
        // nonzero code is logged and no broadcast is sent.
        ushort nResult = (ushort)EventData.First(_Obj);
        if (nResult != 0)
        {
            DebugEx.Error("CP_LOAD_ARENARANK error" + nResult);
            return;
        }

        byte[] res = (byte[])EventData.Second(_Obj);
        byte[] request = (byte[])EventData.Third(_Obj);
        if (nResult == 0 && res != null)
        {
            ArenaRole_List data = ProtoBuf.SerializerFunc.Deserialize<ArenaRole_List>(res);
            // Sorted by ascending rank so list positions follow the ranking shown in the rows.
            data.list.Sort(Compare);
            Ranking_Request req = ProtoBuf.SerializerFunc.Deserialize<Ranking_Request>(request);
            if (Singleton<DataCenter>.Ins.m_ChallengeData.m_RankDic == null)
            {
                Singleton<DataCenter>.Ins.m_ChallengeData.m_RankDic = new Dictionary<ARENA_GROUP_TYPE, ArenaRole_List>();
            }

            // Subtracting 10000 undoes the offset added in OnActiveTagN, so a request of 10002
            // stores the list under group 2, replacing any earlier list for that group.
            Singleton<DataCenter>.Ins.m_ChallengeData.m_RankDic[(ARENA_GROUP_TYPE)(req.requesttype - 10000)] = data;
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_Arena_Rank, true);
        }
        else
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_Arena_Rank, false);
        }
    }

    /// <summary>
    /// Orders roles by ascending rank and returns 0 for equal ranks; List.Sort is not stable, so
    /// ties may come out in any order.
    /// </summary>
    private static int Compare(ArenaRole a, ArenaRole b)
    {
        if (a.rank < b.rank)
        {
            return -1;
        }
        else if (a.rank > b.rank)
        {
            return 1;
        }

        return 0;
    }

    private void initCheckBoxTagDictionary()
    {
        // Picks three consecutive groups that include the player's: groups 1 to 4 give group-1,
        // group, group+1 (3 gives 2, 3, 4), group 0 gives 0, 1, 2 and group 5 gives 3, 4, 5; any
        // other value leaves the map unchanged.
        if (null == Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo)
            return;

        if (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group > 0 && Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group < 5)
        {
            m_challengeGroupsDic[TagType.TagType1] = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group - 1;
            m_challengeGroupsDic[TagType.TagType2] = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group;
            m_challengeGroupsDic[TagType.TagType3] = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group + 1;
        }
        else if (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group == 0)
        {
            m_challengeGroupsDic[TagType.TagType1] = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group;
            m_challengeGroupsDic[TagType.TagType2] = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group + 1;
            m_challengeGroupsDic[TagType.TagType3] = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group + 2;
        }
        else if (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group == 5)
        {
            m_challengeGroupsDic[TagType.TagType1] = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group - 2;
            m_challengeGroupsDic[TagType.TagType2] = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group - 1;
            m_challengeGroupsDic[TagType.TagType3] = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group;
        }

        InitCheckBoxLaber();

        //默认为玩家当前段位
        foreach (TagType tagType in m_challengeGroupsDic.Keys)
        {
            // Checks the tab whose group equals the player's, which is the middle tab for groups 1
            // to 4, the first for 0 and the third for 5.
            if (m_challengeGroupsDic[tagType] == Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group)
            {
                SetDefaultCheckedTag(tagType);
                break;
            }
        }        
    }

    /// <summary>
    /// 初始化Tab标签
    /// </summary>
    private void InitCheckBoxLaber()
    {
        // Each tab label uses its group + 1 as the name key, so group 0 reads ArenaText_001; all
        // three tabs must already be in the map.
        string groupName = "ArenaText_00" + (m_challengeGroupsDic[TagType.TagType1] + 1).ToString();
        checkBox1.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get(groupName);
        groupName = "ArenaText_00" + (m_challengeGroupsDic[TagType.TagType2] + 1).ToString();
        checkBox2.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get(groupName);
        groupName = "ArenaText_00" + (m_challengeGroupsDic[TagType.TagType3] + 1).ToString();
        checkBox3.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get(groupName);
    }

    private void OnActiveTag1(bool bIsActive)
    {
        // Only activation acts: it records the tab and requests that group's ranking with the
        // group offset by 10000, and unchecking does nothing.
        if (bIsActive == true)
        {
            currentSelectTag = TagType.TagType1;
            Ranking_Request request = new Ranking_Request();
            request.requesttype = m_challengeGroupsDic[TagType.TagType1] + 10000;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Ranking_Request>(Net.NetProtocol.CP_LOAD_ARENARANK, request);
        }
    }

    private void OnActiveTag2(bool bIsActive)
    {
        if (bIsActive == true)
        {
            currentSelectTag = TagType.TagType2;
            Ranking_Request request = new Ranking_Request();
            request.requesttype = m_challengeGroupsDic[TagType.TagType2] + 10000;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Ranking_Request>(Net.NetProtocol.CP_LOAD_ARENARANK, request);
        }
    }

    private void OnActiveTag3(bool bIsActive)
    {
        if (bIsActive == true)
        {
            currentSelectTag = TagType.TagType3;

            Ranking_Request request = new Ranking_Request();
            request.requesttype = m_challengeGroupsDic[TagType.TagType3] + 10000;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Ranking_Request>(Net.NetProtocol.CP_LOAD_ARENARANK, request);
        }
    }

    /// <summary>
    /// Only checks the chosen box; the other boxes are left as they are.
    /// </summary>
    private void SetDefaultCheckedTag(TagType type)
    {
        switch (type)
        {
            case TagType.TagType1:
                CheckBoxIsChecked(checkBox1, true);
                break;
            case TagType.TagType2:
                CheckBoxIsChecked(checkBox2, true);
                break;
            case TagType.TagType3:
                CheckBoxIsChecked(checkBox3, true);
                break;
        }
    }

    private void CheckBoxIsChecked(UICheckbox thisCheckBox, bool checkedOrNot)
    {
        // Sets the checkbox state and tells the PlayerUICheckBox on its Label child to switch its
        // look to match.
        thisCheckBox.isChecked = checkedOrNot;
        //当前击中的checkbox,切换红绿敬礼标
        PlayerUICheckBox thisplayerUICheckBox = (PlayerUICheckBox)thisCheckBox.gameObject.transform.Find("Label").GetComponent("PlayerUICheckBox");
        thisplayerUICheckBox.OnCheckBoxChecked(checkedOrNot);
    }

    void Update()
    {
        // Nothing runs until the arena info has loaded, because both calls below read it.
        if (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo == null) return;

        OnRefreshChallengeCd();


        refreshCDLeftTime();
    }

    /// <summary>
    /// The three tabs, in the order of checkBox1, checkBox2 and checkBox3.
    /// </summary>
    public enum TagType
    {
        TagType1,
        TagType2,
        TagType3

    }

    /// <summary>
    /// Maps each tab to a zero-based arena group index; request types, m_RankDic keys and tab
    /// labels are all derived from these values.
    /// </summary>
    private System.Collections.Generic.Dictionary<TagType, int> m_challengeGroupsDic = new System.Collections.Generic.Dictionary<TagType, int>();
}
