/*
 * Lets the player arrange up to three attack queues of owned heroes against a chosen opponent,
 * then saves them to the server when the panel is destroyed. Start builds filtered, sorted hero
 * lists and a recycling scroll view. Clicking a hero adds it to, or removes it from, the queue
 * picked by currentSelectQueue in the shared DataCenter coliseum data. Every edit goes through
 * refreshOutFightHeros, which redraws the queue slots, the hero grid, the power total, the queue
 * counts and the opponent's matching defense queue. A countdown in Update destroys the panel when
 * it runs out, and OnDestroy then sends all three queues.
 */
using UnityEngine;
using System.Collections.Generic;

/// 攻击队列编辑界面
public class AttackQueueEditPanelLogic : MonoBehaviour
{

    #region 界面控件
    /// <summary>
    /// Delegate type for mCallback, a public parameterless hook.
    /// </summary>
    public delegate void OnStartCallback();
    public OnStartCallback mCallback;
    /// 英雄列表显示节点
    public GameObject hasHerosGridLayer;
    /// 出战英雄列表
    public GameObject outFightHerosGridLayer;
    /// 其他玩家信息节点
    public GameObject OtherPlayerNode;

    /// 关闭按钮
    public GameObject CloseBtn;
    public GameObject StartBtn;
    public GameObject NextQueueBtn;
    public GameObject FinalSkillBtn;
    public UITexture FinalSkillIcon;
    public UILabel FinalSkillLabel;

    /// <summary>
    /// Holds the UIDraggablePanelEx used as the recycling scroll view for the owned-hero grid.
    /// </summary>
    public GameObject HasHeroPanel;
    public UILabel FCLabel;
    public UILabel CdTimeLabel;

    /// 队列1 CheckBox
    public UICheckbox Queue1CheckBox;
    /// 队列2 CheckBox
    public UICheckbox Queue2CheckBox;
    /// 队列3 CheckBox
    public UICheckbox Queue3CheckBox;
    /// 队列1人数
    public UILabel Queue1Count;
    /// 队列2人数
    public UILabel Queue2Count;
    /// 队列3人数
    public UILabel Queue3Count;

    /// <summary>
    /// These labels get their text from Localization in LabelTextInit.
    /// </summary>
    public UILabel Queue1BtnLabel;
    public UILabel Queue2BtnLabel;
    public UILabel Queue3BtnLabel;
    public UILabel StartBtnLabel;
    public UILabel NextQueueBtnLabel;

    public UILabel SelectAllBtnLabel;
    public UILabel SelectAssistBtnLabel;
    public UILabel SelectDamageBtnLabel;
    public UILabel SelectTankBtnLabel;

    /// <summary>
    /// Caption labels, also localized once in LabelTextInit.
    /// </summary>
    public UILabel FightCLabel;
    public UILabel OtherFinalSkillLabel;
    public UILabel OtherQueuesLabel;

    #endregion

    #region 三种不同英雄品级列表
    /// 输出型英雄列表
    private List<ShopHeroData> DamageHerosList = new List<ShopHeroData>();
    /// 坦克型英雄列表
    private List<ShopHeroData> TankHerosList = new List<ShopHeroData>();
    /// 辅助型英雄列表
    private List<ShopHeroData> AssistHerosList = new List<ShopHeroData>();
    /// 全部型英雄列表
    private List<ShopHeroData> AllHerosList = new List<ShopHeroData>();
    #endregion

    #region 在界面显示的英雄列表
    /// <summary>
    /// Points at one of the four lists above rather than copying it, so switching the hero-type
    /// filter only swaps the reference.
    /// </summary>
    private List<ShopHeroData> HasShopHerosList;
    #endregion

    #region 滑动列表控件
    /// 英雄滑动窗口
    private UIDraggablePanelEx m_hasHeroDraggablePanel;

    #endregion

    #region 全局变量
    /// 当前选出的队列（0,1,2）
    public int currentSelectQueue = 0;

    /// 当前展示的英雄列表类别
    private int currentSelectHeroType = 0;

    /// 倒计时计数器
    private float TimeCounter;

    /// 关闭标志
    private bool Closed;

    #endregion
    /// <summary>
    /// Runs before Start, so labels are localized and both event listeners are in place before the
    /// first refresh; OnDestroy removes the same two listeners.
    /// </summary>
    void Awake()
    {
        LabelTextInit();
        NotificationMG.Ins.AddListener(AllEvent.Update_Equip_FinalSkill_UI, OnRefreshFinalSkillUi);
        NotificationMG.Ins.AddListener<int>(AllEvent.On_Check_Hero_Attribute, OnCheckHeroAttribute);

    }
    // Use this for initialization
    public virtual void Start()
    {
        // Hooks up the four buttons; list building and the first refresh follow, so
        // initHeroStorage must run before refreshOutFightHeros, which needs the scroll panel and
        // AllHerosList.
        UIEventListener.Get(StartBtn).onClick = OnStartBtnClick;
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
        UIEventListener.Get(NextQueueBtn).onClick = OnNextQueueBtnClick;
        UIEventListener.Get(FinalSkillBtn).onClick = OnFinalSkillBtnClick;

        initHeroStorage();
        refreshOutFightHeros();

		// Shows the lock overlay when the final-skill system is not open; only when it is open is
		// the player's equipped skill drawn.
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.FinalSkill))
        {
            FinalSkillBtn.transform.FindChild("Lock").gameObject.SetActive(true);
        }
        else
        {
            FinalSkillBtn.transform.FindChild("Lock").gameObject.SetActive(false);
            OnRefreshFinalSkillUi();
        }

        // The countdown starts from a config value, and Update lowers it by Time.deltaTime each
        // frame.
        TimeCounter = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("JueDouText1").Value;
    }

    /// <summary>
    /// Virtual so that subclasses can change the captions; it only sets text and touches no data.
    /// </summary>
    public virtual void LabelTextInit()
    {
        StartBtnLabel.text = Localization.instance.Get("prefabs_30_01");
        Queue1BtnLabel.text = Localization.instance.Get("prefabs_30_02");
        Queue2BtnLabel.text = Localization.instance.Get("prefabs_30_04");
        Queue3BtnLabel.text = Localization.instance.Get("prefabs_30_03");
        NextQueueBtnLabel.text = Localization.instance.Get("prefabs_30_05");

        SelectAllBtnLabel.text = Localization.instance.Get("prefabs_30_06");
        SelectAssistBtnLabel.text = Localization.instance.Get("prefabs_30_07");
        SelectDamageBtnLabel.text = Localization.instance.Get("prefabs_30_08");
        SelectTankBtnLabel.text = Localization.instance.Get("prefabs_30_09");

        FightCLabel.text = Localization.instance.Get("prefabs_30_10");
        FinalSkillLabel.text = Localization.instance.Get("prefabs_30_11");
        OtherFinalSkillLabel.text = Localization.instance.Get("prefabs_30_12");
        OtherQueuesLabel.text = Localization.instance.Get("prefabs_30_13");
    }

    /// <summary> 关闭界面时发给服务器布阵消息 </summary> 
    void OnDestroy()
    {
        // Converts each of the three attack queues into a TeamData that holds up to four hero IDs,
        // filled in order; unused heroidN fields are left unset. This code expects all three queue
        // entries to be non-null.
        Cmd.ATeamData_list sendArr = new Cmd.ATeamData_list();
        for (int i = 0; i < 3; i++)
        {
            Cmd.TeamData teamData = new Cmd.TeamData();
            if (Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list.Count > 0)
            {
                teamData.heroid1 = Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list[0].heroID;
            }
            if (Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list.Count > 1)
            {
                teamData.heroid2 = Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list[1].heroID;
            }
            if (Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list.Count > 2)
            {
                teamData.heroid3 = Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list[2].heroID;
            }
            if (Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list.Count > 3)
            {
                teamData.heroid4 = Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list[3].heroID;
            }
            sendArr.list.Add(teamData);
        }

        // Sending from OnDestroy means the layout is saved whether the panel is closed by button
        // or by the timer.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_SETUP_ATTACKTEAM, sendArr);

		NotificationMG.Ins.RemoveListener(AllEvent.Update_Equip_FinalSkill_UI, OnRefreshFinalSkillUi);
        NotificationMG.Ins.RemoveListener<int>(AllEvent.On_Check_Hero_Attribute, OnCheckHeroAttribute);

        // Broadcast after saving so that listeners can reload the challenge list.
        NotificationMG.Ins.Broadcast(AllEvent.On_Refresh_ChallengeList);
    }


    /// <summary>
    /// Draws the player's equipped final skill; an ID of 0 means none is equipped and leaves the
    /// button as it is.
    /// </summary>
    protected void OnRefreshFinalSkillUi()
    {
        int finalSkillId = Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId;
        if (finalSkillId == 0)
        {
            return;
        }

        int finalSkillLv = Singleton<DataCenter>.Ins.m_PlayerData.finalSkillLv;


        UpanishadMainSkillConfig finalSkillConfig = Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfigByKey(finalSkillId);
        // Builds the level-specific key from the skill ID and level; for example, ID 140900005 at
        // level 3 gives 5*100 + 140900000 + 3 = 140900503.
        int skillKey = (finalSkillId - 140900000) * 100 + 140900000 + finalSkillLv;
        // If the level-specific entry is missing, an error is logged and the icon and name are not
        // updated, even though the main skill config was found.
        if (!Singleton<ConfigMG>.Ins.m_UpanishadSkillTable.GetConfig().ContainsKey(skillKey))
        {
            DebugEx.Error("UpanishadSkillTable not exeist key" + skillKey);
            return;
        }

        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(finalSkillConfig.SkillIconName, finalSkillConfig.SkillIconAtlas);
        texture.setUITexture(FinalSkillIcon);
        FinalSkillLabel.text = Localization.instance.Get(finalSkillConfig.Name);
    }

    /// 当有查看属性请求广播时的处理方法
    protected void OnCheckHeroAttribute(int type)
    {
        // Only type 1 is handled; it asks the server for item data on every hero in every defense
        // queue of the current opponent. Other types send nothing.
        Cmd.HeroIdxList_Request heroOrderList = new Cmd.HeroIdxList_Request();
        switch (type)
        {
            case 1:
                int targetId = Singleton<DataCenter>.Ins.m_ColiseumData.currentTargetId;
                foreach (ColiseumQueue cQueue in Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[targetId].m_defenseQueues)
                {
                    foreach (RoleData roleData in cQueue.list)
                    {
                        Cmd.HeroIdx_Request heroIdx = new Cmd.HeroIdx_Request();
                        // Each request carries the opponent's ID as uid, so the server looks up
                        // the opponent's heroes and not the player's.
                        heroIdx.uid = targetId;
                        heroIdx.herotid = roleData.heroID;
                        heroOrderList.list.Add(heroIdx);
                    }
                }
                BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_LOAD_ARENAITEMS, heroOrderList);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 初始化当前玩家队伍
    /// </summary>
    /// <param name="heroType">按什么类型进行初始化</param>
    /// <returns></returns>
    private List<ShopHeroData> initHeroList(int heroType)
    {
        // Keeps only shop entries that the player owns. Type 0 keeps every owned hero; other
        // values keep only heroes whose HeroType matches (1 tank, 2 damage, 3 assist, as
        // initHeroStorage uses them).
        List<ShopHeroData> tempList = new List<ShopHeroData>();
        foreach (ShopHeroData hero in Singleton<HeroShopMG>.Ins.shopHerosList)
        {
            foreach (RoleData myHero in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
            {
                if (myHero.heroID == hero.heroShopConfig.ActorHeroID)
                {
                    if (heroType == 0 || hero.heroShopConfig.HeroType == heroType)
                    {
                        tempList.Add(hero);
                        // Stops after the first matching owned role, so each shop entry is added
                        // at most once.
                        break;
                    }
                }
            }
        }
        // Sorted by dataCompare: higher level first, with ties broken by ascending ActorHeroID.
        tempList.Sort(dataCompare);
        return tempList;
    }

    /// <summary>
    /// List数据类的排序，比较算法
    /// </summary>
    /// <param name="a">比较数组的 x 内容</param>
    /// <param name="b">比较数组的 y 内容</param>
    /// <returns></returns>
    int dataCompare(ShopHeroData a, ShopHeroData b)
    {
        // Looks up both heroes' RoleData by ActorHeroID.
        int num = 0;
        RoleData A = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[a.heroShopConfig.ActorHeroID];
        RoleData B = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[b.heroShopConfig.ActorHeroID];

        // When both are null the result is not negated, so those entries fall to descending ID.
        if (A == null && B == null)
        {
            return b.heroShopConfig.ActorHeroID.CompareTo(a.heroShopConfig.ActorHeroID);
        }
        if (A == null)
        {
            // A null left entry sorts before a present one, and a null right entry sorts after.
            return -1;
        }
        if (B == null)
        {
            return 1;
        }
        // The level comparison is negated at the end. Levels 30 and 20 give CompareTo = 1, which
        // becomes -1, so the level-30 hero comes first.
        num = A._Level.CompareTo(B._Level);
        if (num == 0)
        {
            // The swapped-operand ID comparison, once negated, becomes a.CompareTo(b), so equal
            // levels are ordered by ascending ID.
            num = b.heroShopConfig.ActorHeroID.CompareTo(a.heroShopConfig.ActorHeroID);
        }
        return num * (-1);
    }

    /// 创建所有
    private void initHeroStorage()
    {
        // Builds all four filtered lists once at startup; later filter changes only swap
        // HasShopHerosList and never query ownership again.
        AllHerosList = initHeroList(0);
        TankHerosList = initHeroList(1);
        DamageHerosList = initHeroList(2);
        AssistHerosList = initHeroList(3);
        HasShopHerosList = AllHerosList;

        GameObject slotObj = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Coliseum/ColiseumHeroItemNode");
        m_hasHeroDraggablePanel = HasHeroPanel.GetComponent<UIDraggablePanelEx>();
        // Creates three reusable row objects. The draggable panel recycles them and fills each
        // through ScrollHasHeroItemDataChange, so the row count is independent of how many heroes
        // exist.
        for (int i = 0; i < 3; i++)
        {
            GameObject newSlot = NGUITools.AddChild(hasHerosGridLayer, slotObj);
            newSlot.name += i.ToString();
            m_hasHeroDraggablePanel.AddChildGameObject(newSlot);
            newSlot.transform.localPosition = new Vector3(0, 0, -10);
            // The data callback is registered again on each pass, and again in resetPosition; the
            // last registration is what the panel uses.
            m_hasHeroDraggablePanel.SetItemDataUpdate(ScrollHasHeroItemDataChange);
        }
    }

    /// <summary>
    ///  跟新出战队列英雄，队列数量检查
    /// </summary>
    public virtual void refreshOutFightHeros()
    {
        // On the third queue (index 2) the Start button replaces Next, because there is no later
        // queue to move to.
        if (currentSelectQueue >= 2)
        {
            StartBtn.SetActive(true);
            NextQueueBtn.SetActive(false);
        }
        else
        {
            StartBtn.SetActive(false);
            NextQueueBtn.SetActive(true);
        }
        // Four slots are always walked, matching the "/4" limit shown in refreshQueuecheck. Slots
        // past the queue's length are hidden, so an empty queue shows no avatars.
        for (int i = 0; i < 4; i++)
        {
            GameObject tempObj = outFightHerosGridLayer.transform.FindChild("HeroAvatarSlot" + (1 + i).ToString()).gameObject;
            tempObj.transform.GetComponent<ColiseumHeroItemLogic>().m_OnClickedDelegate = OnHeroItemClicked;

            ColiseumQueue cQueue = Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[currentSelectQueue];

            // A missing queue entry is created before its list is read below; later iterations see
            // the new queue.
            if (cQueue == null)
            {
                Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[currentSelectQueue] = new ColiseumQueue();
            }

            int queueSize = Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[currentSelectQueue].list.Count;

            if (i < queueSize)
            {
                setOutFightHero(tempObj, Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[currentSelectQueue].list[i].heroID);
                tempObj.SetActive(true);
            }
            else
            {
                tempObj.SetActive(false);
            }
        }
        // Reposition is needed because hidden slots leave gaps in the UIGrid until it lays its
        // children out again.
        outFightHerosGridLayer.GetComponent<UIGrid>().Reposition();

        // The steps after the slot loop redraw everything that depends on the queues: the hero
        // grid, where queue badges change; the power total; the counts; and the opponent's queue
        // with the same index.
        resetPosition();
        UpdateAllItems();
        setFightCapability();
        refreshQueuecheck();
        refreshOtherPalyerInfo();
    }

    /// 刷新 显示其他玩家的英雄节点
    private void refreshOtherOutFightHeros()
    {
        for (int i = 0; i < 4; i++)
        {
            // Shows the opponent's defense queue with the same index as the queue being edited, so
            // the player compares them side by side. This expects an entry for currentTargetId in
            // m_TargetColiseumDataDic.
            GameObject tempObj = OtherPlayerNode.transform.FindChild("SelectHeros/HerosLayer/" + "HeroAvatarSlot" + (1 + i).ToString()).gameObject;
            int targetId = Singleton<DataCenter>.Ins.m_ColiseumData.currentTargetId;
            ColiseumQueue cQueue = Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[targetId].m_defenseQueues[currentSelectQueue];
            int queueSize = cQueue.list.Count;

            if (i < queueSize)
            {
                tempObj.GetComponent<ColiseumHeroItemLogic>().SetHeroItemData(cQueue.list[i]);
                tempObj.SetActive(true);
            }
            else
            {
                tempObj.SetActive(false);
            }
        }
    }

    /// 刷新 显示其他玩家节点
    private void refreshOtherPalyerInfo()
    {
        // The label shows the queue number starting from 1: index 0 is shown as "1".
        OtherPlayerNode.transform.FindChild("QueueIndex").GetComponent<UILabel>().text = (currentSelectQueue + 1).ToString();
        refreshOtherOutFightHeros();

        int targetId = Singleton<DataCenter>.Ins.m_ColiseumData.currentTargetId;
        int finalSkill = Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[targetId].m_ChallengeData.skillidx;

        // An opponent skill index of 0 stops here, leaving the opponent's final-skill icon and
        // name as they were.
        if (finalSkill == 0)
        {
            return;
        }

        // Hides the lock overlay on this panel's own FinalSkillBtn, not on the opponent's node.
        FinalSkillBtn.transform.FindChild("Lock").gameObject.SetActive(false);
        UITexture Icon = OtherPlayerNode.transform.FindChild("FinalSkillNode/SkillIcon").GetComponent<UITexture>();
        UILabel Name = OtherPlayerNode.transform.FindChild("FinalSkillNode/Label").GetComponent<UILabel>(); ;

        int skillLv = Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[targetId].m_ChallengeData.skilllv;
        UpanishadMainSkillConfig finalSkillConfig = Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfigByKey(finalSkill);
        // Same key formula as OnRefreshFinalSkillUi, using the opponent's skill and level.
        int skillKey = (finalSkill - 140900000) * 100 + 140900000 + skillLv;

        if (!Singleton<ConfigMG>.Ins.m_UpanishadSkillTable.GetConfig().ContainsKey(skillKey))
        {
            DebugEx.Error("UpanishadSkillTable not exeist key" + skillKey);
            return;
        }

        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(finalSkillConfig.SkillIconName, finalSkillConfig.SkillIconAtlas);
        texture.setUITexture(Icon);

        Name.text = Localization.instance.Get(finalSkillConfig.Name);
    }


    /// 给一个出站英雄框赋值
    public void setOutFightHero(GameObject obj, int heroId)
    {
        // Searches AllHerosList, whatever the current filter, so a queued hero is drawn even when
        // the filter hides its type. A hero that is not in the list leaves the slot's previous
        // content.
        foreach (ShopHeroData hero in AllHerosList)
        {
            if (hero.heroShopConfig.ActorHeroID == heroId)
            {
                obj.GetComponent<HeroAvatarSlot>().SetHeroItemData(hero, false, false);
                break;
            }
        }
    }

    /// 计算并显示当前队列的总战力
    public virtual void setFightCapability()
    {
        // Adds up the stored fightingCapacity of the heroes in the current queue only; an empty
        // queue shows 0.
        int fightingCapacitytemp = 0;
        int queueSize = Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[currentSelectQueue].list.Count;

        for (int i = 0; i < queueSize; i++)
        {
            fightingCapacitytemp += Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[currentSelectQueue].list[i].fightingCapacity;
        }
        FCLabel.text = fightingCapacitytemp.ToString();
    }
    /// 更新列表显示的不同英雄
    private void UpdatecurrentSelectHeroType()
    {
        // Values outside 0 to 3 keep the current list but still reset and refresh the view.
        switch (currentSelectHeroType)
        {
            case 0:
                HasShopHerosList = AllHerosList;
                break;
            case 1:
                HasShopHerosList = TankHerosList;
                break;
            case 2:
                HasShopHerosList = DamageHerosList;
                break;
            case 3:
                HasShopHerosList = AssistHerosList;
                break;

            default:
                break;
        }
        resetPosition();
        UpdateAllItems();
    }

    /// <summary>
    /// 重置滑动窗口的位置（setScrollBar与DraggablePanel.ResetPosition()）
    /// </summary>
    public void resetPosition()
    {
        // Resets the scroll position and registers ScrollHasHeroItemDataChange again as the
        // row-fill callback.
        m_hasHeroDraggablePanel.ResetPosition();
        m_hasHeroDraggablePanel.SetItemDataUpdate(ScrollHasHeroItemDataChange);
    }
    /// <summary>
    ///  更新滑动列表数据，刷新ItemMaxCount
    /// </summary>
    public void UpdateAllItems()
    {
        // Gets the same UIDraggablePanelEx that m_hasHeroDraggablePanel already holds.
        UIDraggablePanelEx UIDraggablePanel = HasHeroPanel.GetComponent<UIDraggablePanelEx>();
        GameObject mGridLayer = m_hasHeroDraggablePanel.transform.Find("GridLayer").gameObject;

        GameObject NumControlNode = null;
        UnityUtility.ResetScrollListView(mGridLayer, NumControlNode);

        if (UIDraggablePanel != null)
        {
            // Six heroes per row. For example, 13 heroes need ceil(13/6) = 3 rows; an empty list
            // still gets one row, whose six slots are all hidden.
            float maxNum = Mathf.Ceil(HasShopHerosList.Count / 6f);
            if (maxNum <= 0) maxNum = 1;
            UIDraggablePanel.ItemMaxCount = (int)maxNum;
            UIDraggablePanel.UpdateAllItems(true);
        }
    }
    /// 与滑动列表UIDraggablePanelEx结合，刷新处理列表数据
    private void ScrollHasHeroItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // Row iDataIndex shows heroes from iDataIndex*6 onward; for example, row 2 covers list
        // indices 12 to 17, in child slots ColiseumHeroSlot1 to ColiseumHeroSlot6.
        int firstImageIndex = iDataIndex * 6;

        for (int i = firstImageIndex; i < firstImageIndex + 6; i++)
        {
            GameObject tempObj = go.transform.FindChild("ColiseumHeroSlot" + (1 + i - firstImageIndex).ToString()).gameObject;

            if (i < HasShopHerosList.Count)
            {
                // bSign is true if the hero is in any of the three queues, not only the current
                // one, and queueIndex says which queue it is in for the badge.
                bool bSign = isOutFightHero(HasShopHerosList[i].heroShopConfig.ActorHeroID);
                tempObj.GetComponent<ColiseumHeroItemLogic>().SetHeroItemData(HasShopHerosList[i], true, bSign);
                int queueIndex = GtQueueIndex(HasShopHerosList[i].heroShopConfig.ActorHeroID);
                tempObj.GetComponent<ColiseumHeroItemLogic>().SetQueueSign(bSign, queueIndex);
                tempObj.GetComponent<ColiseumHeroItemLogic>().m_OnClickedDelegate = OnHeroItemClicked;
                tempObj.SetActive(true);
            }
            else
            {
                tempObj.SetActive(false);
            }
        }
    }

    /// 刷新队列勾选显示(3个阵形的人数显示)
    public virtual void refreshQueuecheck()
    {
        // Shows each queue's size out of a fixed 4, for example "(2/4)", no matter how many slots
        // are currently open.
        Queue1Count.text = "(" + Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[0].list.Count.ToString() + "/4)";
        Queue2Count.text = "(" + Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[1].list.Count.ToString() + "/4)";
        Queue3Count.text = "(" + Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[2].list.Count.ToString() + "/4)";
    }
    /// <summary>
    /// 获得英雄的队列位置（返回 此英雄属于编队中的哪个队列）
    /// </summary>
    /// <param name="heroID">传入需要检测的英雄ID</param>
    /// <returns>返回验证结果  返回值为-1时表示此英雄不属于任何阵形</returns>
    public virtual int GtQueueIndex(int heroID)
    {
        // Returns the first queue that holds the hero, checked in index order; -1 means the hero
        // is in no queue.
        for (int i = 0; i < Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues.Length; i++)
        {
            foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list)
            {
                if (roleData.heroID == heroID)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// 点击英雄的回调函数（带有传递参数为类的回调函数）
    ///  角色横点击列表框，就是点击当前编辑列表的单位，此单位被编辑改动，点击后列表重排， 
    /// </summary>
    /// <param name="col">传入的是小英雄头像的logic</param>
    public virtual void OnHeroItemClicked(ColiseumHeroItemLogic col)
    {
        // Slots in the queue grid, and list items flagged as already deployed, take the removal
        // path; every other list item is added to the current queue.
        if (!col.m_inHeroStorage || col.m_OutFight)
        {
            HeroBackToStorage(col);
        }
        else
        {
            HeroOutFight(col);
        }
    }

    /// <summary>
    /// 是否为出战队列的英雄
    /// </summary>
    /// <param name="thisHeroId"> 输入此英雄的ID号 </param>
    /// <returns> 英雄在任一队列中返回true，否则返回false </returns>
    public virtual bool isOutFightHero(int thisHeroId)
    {
        // Null queues are skipped, so an empty slot in m_AttackQueues counts as holding no heroes.
        for (int i = 0; i < Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues.Length; i++)
        {
            ColiseumQueue cQueue = Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i];
            if (cQueue == null)
                continue;

            for (int j = 0; j < Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list.Count; j++)
            {
                if (Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list[j].heroID == thisHeroId)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// 英雄出站
    public virtual void HeroOutFight(ColiseumHeroItemLogic col)
    {
        // The number of open slots limits queue size. A full queue shows an alert and adds
        // nothing.
        int outFightNum = Singleton<SystemMG>.Ins.GetOpenedOutFightGridNum();
        ColiseumQueue cQueue = Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[currentSelectQueue];

        if (cQueue != null)
        {
            if (cQueue.list.Count >= outFightNum)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100013));
                return;
            }

            // Duplicates are checked only in the current queue.
            foreach (RoleData roleData in cQueue.list)
            {
                if (col.heroId == roleData.heroID)
                {
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100070));
                    return;
                }
            }

        }
        else
        {
            Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[currentSelectQueue] = new ColiseumQueue();
        }
        // Adds the player's RoleData for this hero to the queue; this expects col.heroId to be a
        // key in m_RoleDatas.
        RoleData newRoleData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[col.heroId];
        Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[currentSelectQueue].list.Add(newRoleData);

        refreshOutFightHeros();

    }

    /// <summary>
    /// 将出战的英雄置换为后备英雄
    /// </summary>
    /// <param name="col">需要置换的类</param>
    public virtual void HeroBackToStorage(ColiseumHeroItemLogic col)
    {
        // A queue with fewer than two heroes refuses removal, so a queue never drops below one
        // hero through this path.
        ColiseumQueue cQueue = Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[currentSelectQueue];
        if (cQueue != null)
        {
            if (cQueue.list.Count < 2)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100003));
                return;
            }
            foreach (RoleData roleData in cQueue.list)
            {
                if (col.heroId == roleData.heroID)
                {
                    // The break right after Remove is required, because going on with foreach
                    // after changing the list throws InvalidOperationException.
                    cQueue.list.Remove(roleData);
                    break;
                }
            }
        }

        // The refresh runs even when nothing was removed, for example when the clicked hero is in
        // a different queue.
        refreshOutFightHeros();
    }

    /// 勾选指定队列的CheckBox
    private void SetCheckedTag(int index)
    {
        // Only indices 0 to 2 map to a checkbox; any other value changes nothing.
        switch (index)
        {
            case 0:
                CheckBoxIsChecked(Queue1CheckBox, true);
                break;
            case 1:
                CheckBoxIsChecked(Queue2CheckBox, true);
                break;
            case 2:
                CheckBoxIsChecked(Queue3CheckBox, true);
                break;
            default:
                break;
        }
    }

    /// 手动修改了队列的CheckBox
    private void CheckBoxIsChecked(UICheckbox thisCheckBox, bool checkedOrNot)
    {

        // Sets the NGUI checkbox state, then tells the PlayerUICheckBox component on its "Label"
        // child so that the label's look follows. The cast expects that component to be present.
        thisCheckBox.isChecked = checkedOrNot;
        PlayerUICheckBox myCheckBox = (PlayerUICheckBox)thisCheckBox.gameObject.transform.Find("Label").GetComponent("PlayerUICheckBox");
        myCheckBox.OnCheckBoxChecked(checkedOrNot);
    }

    /// <summary>
    /// A false call keeps the current type but still refreshes the list. The three handlers below
    /// follow the same pattern with type codes 1, 0 and 3.
    /// </summary>
    private void onDamageHeroActive(bool bIsActive)
    {
        if (bIsActive)
        {
            currentSelectHeroType = 2;
        }
        UpdatecurrentSelectHeroType();

    }
    private void onTankHeroActive(bool bIsActive)
    {
        if (bIsActive)
        {
            currentSelectHeroType = 1;
        }
        UpdatecurrentSelectHeroType();
    }
    private void onAllHeroActive(bool bIsActive)
    {
        if (bIsActive)
        {
            currentSelectHeroType = 0;
        }
        UpdatecurrentSelectHeroType();
    }
    private void onAssistHeroActive(bool bIsActive)
    {
        if (bIsActive)
        {
            currentSelectHeroType = 3;
        }
        UpdatecurrentSelectHeroType();
    }

    /// <summary>
    /// The queue handlers do the same, choosing the queue index that refreshOutFightHeros then
    /// draws.
    /// </summary>
    private void onQueue1Active(bool bIsActive)
    {
        if (bIsActive)
        {
            currentSelectQueue = 0;
        }
        refreshOutFightHeros();
    }
    private void onQueue2Active(bool bIsActive)
    {
        if (bIsActive)
        {
            currentSelectQueue = 1;
        }
        refreshOutFightHeros();
    }
    private void onQueue3Active(bool bIsActive)
    {
        if (bIsActive)
        {
            currentSelectQueue = 2;
        }
        refreshOutFightHeros();
    }

    /// 开始竞斗，提交英雄属性
    private void OnStartBtnClick(GameObject obj)
    {
        CommitHeroAttribute();
    }

    /// 将玩家所有英雄的属性发送到服务器 CP_FTCAP_HEROS
    private void CommitHeroAttribute()
    {
        // Sends every owned hero, not only queued ones, with request type 1.
        Cmd.HeroFtCapList request = new Cmd.HeroFtCapList();
        request.list.Clear();
        request.type = 1;
        foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
        {
            Cmd.HeroFtCapData hero = new Cmd.HeroFtCapData();
            // Takes attribute block 8 and copies array entries 5, 3, 4, 9 and 6 into hp, attack,
            // defense, dodge and recovery, in that order.
            int[] heroAttributeValue = roleData.m_AttributeDatas[8]._PropertiesChangeByValue;
            hero.hp = heroAttributeValue[5];
            hero.attack = heroAttributeValue[3];
            hero.defense = heroAttributeValue[4];
            hero.dodge = heroAttributeValue[9];
            hero.recovery = heroAttributeValue[6];
            hero.heroid = roleData.heroID;
            request.list.Add(hero);
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_FTCAP_HEROS, request);
    }

    /// 关闭界面
    private void OnCloseBtnClick(GameObject obj)
    {
        // Destroying the object triggers OnDestroy, which saves the queues and removes the
        // listeners.
        Destroy(this.gameObject);
    }

    /// 切换至下一个编队
    private void OnNextQueueBtnClick(GameObject go)
    {
        // Caps the index at 2, so pressing Next on the last queue only checks the third box again.
        if (currentSelectQueue < 2)
        {
            currentSelectQueue++;
        }
        // The hero grid is not refreshed here. Only the checkbox changes; the onQueueNActive
        // handlers are what call refreshOutFightHeros.
        SetCheckedTag(currentSelectQueue);
    }

    /// 打开终结技列表
    private void OnFinalSkillBtnClick(GameObject go)
    {
        // The second argument is passed as true on this click path, while Start makes the same
        // check without it; a closed system returns before the modal opens.
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.FinalSkill, true))
        {
            return;
        }

        UiFactory.Ins.ShowModalUI(UiPrefabName.FinalSkillPanel, false);
    }

    /// 刷新界面展示的英雄列表
    private void OnRefreshShopHeroUi()
    {
        // Redraws the hero rows from HasShopHerosList without calling resetPosition.
        UpdateAllItems();
    }

    /// <summary> 界面顶部的倒计时控制 </summary> 
    private void UpTimeCounter()
    {
        // Counts down by frame time, so the text shows the remaining time in the format from
        // GetFormatedTimeCountStringNoHour.
        if (TimeCounter > 0)
        {
            TimeCounter -= Time.deltaTime;
            CdTimeLabel.text = string.Format(Localization.instance.Get("JueDouText_003"), UnityUtility.GetFormatedTimeCountStringNoHour(TimeCounter));
        }
        else
        {
            // Destroy takes effect at the end of the frame, so Update can run again first; Closed
            // stops Destroy from being called twice.
            if (!Closed)
            {
                Destroy(this.gameObject);
                Closed = true;
            }
        }
    }

    /// <summary>
    /// Runs every frame; its only job is the countdown.
    /// </summary>
    void Update()
    {
        UpTimeCounter();
    }
}
