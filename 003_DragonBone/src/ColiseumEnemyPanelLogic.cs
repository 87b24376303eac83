/*
 * Shows three coliseum opponents. Awake subscribes to a list-refresh event and to hero-equipment
 * replies, and OnDestroy removes both listeners. Start and every refresh bind the first three
 * entries of the shared challenge list to fixed child slots, and each slot's SetData sends one
 * equipment request. Replies are handed to slots in the order they arrive. Challenge and info
 * clicks either open a panel from cached target data or ask the server to load that target's team.
 */
using UnityEngine;

public class ColiseumEnemyPanelLogic : MonoBehaviour
{
    public GameObject BackBtn;

    public GameObject SwitchEnemyPlayerBtn;

    public GameObject ChallengeTargetsNode;
    /// <summary>
    /// The slot that receives the next equipment reply; each refresh resets it because each refresh
    /// sends three new requests.
    /// </summary>
    private int index = 0;
    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.On_Refresh_ChallengeList, refreshChallengeList);
        Singleton<NotificationMG>.Ins.AddListener<Cmd.ItemList_Response>(AllEvent.On_Get_Hero_Equip_List, OnGetHeroEquipInfo);
        SwitchEnemyPlayerBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_33_03");
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(SwitchEnemyPlayerBtn).onClick = OnSwitchEnemyPlayerBtnClick;
		
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.On_Refresh_ChallengeList, refreshChallengeList);
        Singleton<NotificationMG>.Ins.RemoveListener<Cmd.ItemList_Response>(AllEvent.On_Get_Hero_Equip_List, OnGetHeroEquipInfo);
    }

    void Start()
    {
        refreshChallengeList();
    }

    void refreshChallengeList()
    {
        index = 0;
        for (int i = 0; i < 3; ++i)
        {
            // Slots are found by the names ColiseumChallengeTargetItem1 to
            // ColiseumChallengeTargetItem3, and the challenge list must hold at least three
            // entries.
            GameObject targetItem = ChallengeTargetsNode.transform.FindChild("ColiseumChallengeTargetItem" + (i + 1).ToString()).gameObject;
            ColiseumChallengeTargetItemLogic itemLoc = targetItem.GetComponent<ColiseumChallengeTargetItemLogic>();
            itemLoc.SetData(Singleton<DataCenter>.Ins.m_ColiseumData.m_Challenge_list.list[i]);
            itemLoc.m_challengeBtnDele = OnChallengeBtnClick;
            itemLoc.m_lookInfoDele = OnLookInfoBtnClick;
        }
        ChallengeTargetsNode.SetActive(true);
    }

    void OnChallengeBtnClick(ColiseumChallengeTargetItemLogic loc)
    {
        // A count of zero or less shows an alert and returns before the slot is locked.
        if (Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaPlayerData.count <= 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                new CombatEventData(210100114), null, null);
            return;
        }
        loc.SetLock(true);
        // Team data is cached by chgeid, and only a cached target becomes currentTargetId here.
        if (Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic.ContainsKey(loc.m_ChallengeData.chgeid))
        {
            Singleton<DataCenter>.Ins.m_ColiseumData.currentTargetId = loc.m_ChallengeData.chgeid;
            ShowAttackQueueEditPanel(loc.m_ChallengeData.chgeid);
        }
        else
        {
            Cmd.ChallengeLock_Request request = new Cmd.ChallengeLock_Request();
            request.chgeid = loc.m_ChallengeData.chgeid;
            // Flag 1 is sent from the challenge path and flag 0 from the info path in
            // OnLookInfoBtnClick.
            request.flag = 1;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_LOAD_CHALLENGETEAM, request);
        }

    }

    void OnLookInfoBtnClick(ColiseumChallengeTargetItemLogic loc)
    {
        if (Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic.ContainsKey(loc.m_ChallengeData.chgeid))
        {
            ShowLookInfoPanel(loc.m_ChallengeData.chgeid);
        }
        else
        {
            Cmd.ChallengeLock_Request request = new Cmd.ChallengeLock_Request();
            request.chgeid = loc.m_ChallengeData.chgeid;
            request.flag = 0;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_LOAD_CHALLENGETEAM, request);
        }
    }

    void ShowAttackQueueEditPanel(int uid)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.AttackQueueEditPanel);
    }

    /// <summary>
    /// 此时已经收到对方的英雄列表返回消息
    /// </summary>
    /// <param name="uid"></param>
    void ShowLookInfoPanel(int uid)
    {
        GameObject lookInfoPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.LookTargetCoilumeInfoPanel);
        LookTargetColiseumInfoLogic lookLogic = lookInfoPanel.GetComponent<LookTargetColiseumInfoLogic>();
        // The dictionary indexer throws on a missing key, so the caller checks ContainsKey first.
        lookLogic.SetData(Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[uid]);
    }

    void OnGetHeroEquipInfo(Cmd.ItemList_Response response)
    {
        // Replies carry no slot, so they go to slots 1, 2 and 3 in arrival order; after the third
        // reply index goes from 3 back to 0.
        GameObject targetItem = ChallengeTargetsNode.transform.FindChild("ColiseumChallengeTargetItem" + (index + 1).ToString()).gameObject;
        ColiseumChallengeTargetItemLogic itemLoc = targetItem.GetComponent<ColiseumChallengeTargetItemLogic>();
        itemLoc.setHeroEquipInfo(response);
        index++;
        if (index == 3)
        {
            index = 0;
        }
    }

    void OnBackBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject);
    }

    void OnSwitchEnemyPlayerBtnClick(GameObject obj)
    {
        // Sends the opponent-load request with no payload.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_CHALLENGEOBJ, null);
    }
}
