/*
 * Drives the right-hand panel of the arcade screen. It shows the current arcade level's name, gold
 * and item rewards, and the remaining resets, and it wires the Enter, Reset, Wipe Out and one-key
 * buttons to ArcadeMG requests. Awake and OnDestroy raise and clear the arcade's isInArcade flag
 * for as long as the panel lives. Start checks that the level exists in config before hooking
 * buttons, and RefreshUI is public so the panel can be redrawn from outside.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ArcadePanelRightNodeLogic : MonoBehaviour
{
    public GameObject ResetBtn;
    public GameObject WipeOutBtn;
    public GameObject EnterBtn;
    public GameObject WipeOutOneKeyBtn;

    public UILabel ResetTimeLabel;
    public UILabel WipeOutTimeLabel;

    /// <summary>
    /// RefreshUI reads indexes 0 to 2, so this list needs at least three slots.
    /// </summary>
    public List<AwardItemSlot> AwardItems = new List<AwardItemSlot>();

    public UILabel LevelNameLabel;
    public UILabel LevelRewardGoldLabel;
    public UILabel LevelRewardItemLabel;

    public UILabel EnterLabel;
    public UILabel ResetLabel;
    public UILabel WipeLabel;
    public UILabel WipeOneKeyLabel;

    void Awake()
    {
        Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade = true;
    }
    void Start ()
    {
        // Both the current index and the one before it are accepted, because RefreshUI can fall
        // back to the previous level. If neither exists, the error is logged and the buttons and
        // labels stay unhooked.
        if (!Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx)
            && !Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx-1))
        {
            DebugEx.Error("arcade level config key not exist: "+ Singleton<ArcadeMG>.Ins._ArcadeData.templateidx);
            return;
        }

        UIEventListener.Get(ResetBtn).onClick = OnResetBtnClick;
        UIEventListener.Get(WipeOutBtn).onClick = OnWipeOutBtnClick;
        UIEventListener.Get(EnterBtn).onClick = OnEnterBtnClick;
        UIEventListener.Get(WipeOutOneKeyBtn).onClick = OnWipeOutOneKeyBtnClick;
        RefreshUI();
        WipeOutTimeLabel.text = string.Empty;

        EnterLabel.text = Localization.Localize("prefabs_06_01");
        ResetLabel.text = Localization.Localize("prefabs_06_02");
        WipeLabel.text = Localization.Localize("prefabs_06_03");
        WipeOneKeyLabel.text = Localization.Localize("prefabs_06_04");
    }

    void OnDestroy()
    {
        Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade = false;
    }
    void OnWipeOutOneKeyBtnClick(GameObject go)
    {
        // Clearing is only allowed up to the highest index reached. Otherwise an alert pops and no
        // request is sent.
        if(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx > Singleton<ArcadeMG>.Ins._ArcadeData.highestidx)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000084));   
            return;
        }

        // A zero from the VIP lookup blocks one-key clearing with a different alert.
        if(Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.ArcadeOneKeyMopup)==0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000133));   
            return;
        }

        Singleton<ArcadeMG>.Ins.RequestArcadeOneKeyMopup();
    }
    void OnEnterBtnClick(GameObject go)
    {
        // The false flag marks a normal entry, unlike the wipe-out path, which passes true.
        Singleton<ArcadeMG>.Ins.RequestArcadeEnter(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx,false,OnGetEnterResponse);
    }

    void OnGetEnterResponse(bool isSuccess)
    {
        // The spinner is hidden on both outcomes, before the failure return.
        MoreMessageSpin.Ins.Hide();
        if(!isSuccess)
        {
            return;
        }
        GameObject moadl = UiFactory.Ins.ShowModalUI(UiPrefabName.EditRoleQueuePanel, false, UIEffectType.None);
        // templateidx is read when the queue editor calls back, not when Enter was clicked.
        moadl.GetComponent<EditRoleQueue>().mCallback = ()=>{
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Arcade_Level,Singleton<ArcadeMG>.Ins._ArcadeData.templateidx);
        };
        
    }
    void OnWipeOutBtnClick(GameObject go)
    {
        if(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx > Singleton<ArcadeMG>.Ins._ArcadeData.highestidx)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000084));   
            return;
        }

        // Wipe out enters with the flag set to true. On success, OnGetEnterResponseWipeOut
        // immediately requests the result with (true, true) and opens no team editor.
        Singleton<ArcadeMG>.Ins.RequestArcadeEnter(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx,true,OnGetEnterResponseWipeOut);
    }
    void OnGetEnterResponseWipeOut(bool isSuccess)
    {
        if(!isSuccess)
        {
            return;
        }
        Singleton<ArcadeMG>.Ins.RequestArcadeResult(true,true);
    }
    void OnResetBtnClick(GameObject go)
    {
        // Three cases follow. With no free resets and no purchasable ones, only an alert shows.
        // With no free resets but purchases left, a gold-priced confirm calls
        // RequestBuyArcadeResetTime. With a free reset left, a confirm calls RequestArcadeReset.
        if(Singleton<ArcadeMG>.Ins._ArcadeData.resetcount<=0&&Singleton<ArcadeMG>.Ins._ArcadeData.buyreset<=0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000124));   
            return;
        }
        if(Singleton<ArcadeMG>.Ins._ArcadeData.resetcount<=0&&Singleton<ArcadeMG>.Ins._ArcadeData.buyreset>0)
        {
            //buy reset
            Setting1Config s = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("DungeonResetGold");
            // The price comes from the Setting1 table row "DungeonResetGold" and is shown in the
            // confirm text.
            int gold = s.Value;
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, 
                                                         MsgAlertType.kMsgSecondAlert, new CombatEventData(210000123,gold.ToString(),false,false), 
                                                         Singleton<ArcadeMG>.Ins.RequestBuyArcadeResetTime);
            return;
        }
        if(Singleton<ArcadeMG>.Ins._ArcadeData.resetcount > 0 )
        {
            //reset
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000137),new MsgPanelBoxDelegate(Singleton<ArcadeMG>.Ins.RequestArcadeReset));
        }
    }

    void ArcadeResetRequest()
    {
        Singleton<ArcadeMG>.Ins.RequestArcadeReset();
    }
    public void RefreshUI()
    {
        int idx = Singleton<ArcadeMG>.Ins._ArcadeData.templateidx;
        // If templateidx has no config but templateidx-1 does, the previous level is shown
        // instead. For example, with 105 missing and 104 present, idx becomes 104.
        if(!Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx)
           && Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx-1))
        {
           idx = Singleton<ArcadeMG>.Ins._ArcadeData.templateidx-1;
        }
        LevelConfig config = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(idx);
        // Drops are keyed at the level index plus 400000, so level 104 reads content row 400104.
        LevelContentConfig awardConfig = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(idx + 400000);

        LevelNameLabel.text = string.Format(Localization.Localize(config.LevelName), config.LevelLevel);
        LevelRewardGoldLabel.text = string.Format(Localization.Localize("Dungeon_Text_007"), config.RewardGold);
        LevelRewardItemLabel.text = Localization.Localize("Dungeon_Text_008");
        AwardItems[0].SetItemByConfig(awardConfig.ItemDrop1,true);
        AwardItems[1].SetItemByConfig(awardConfig.ItemDrop2,true);
        AwardItems[2].SetItemByConfig(awardConfig.ItemDrop3,true);


        // The label shows remaining/total. The total is TestFieldEnterTimes plus
        // (TestFieldBuyTimes minus buyreset), and the remaining count is that total minus
        // resetcount. For example, enter 2, buy 3, buyreset 1 and resetcount 1 give "3/4".
        ResetTimeLabel.text = (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.TestFieldEnterTimes) + (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.TestFieldBuyTimes) - Singleton<ArcadeMG>.Ins._ArcadeData.buyreset) - Singleton<ArcadeMG>.Ins._ArcadeData.resetcount).ToString() + "/" 
                                + (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.TestFieldEnterTimes) + (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.TestFieldBuyTimes) - Singleton<ArcadeMG>.Ins._ArcadeData.buyreset)).ToString();
        // This is the same fallback test as above. When the panel is showing the previous level,
        // Enter and Wipe Out are disabled, so no request is made for the missing level.
        if(!Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx)
           && Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx-1))
        {
            EnterBtn.GetComponent<UIButton>().isEnabled = false;
            WipeOutBtn.GetComponent<UIButton>().isEnabled = false;
        }
        else
        {
            EnterBtn.GetComponent<UIButton>().isEnabled = true;
            WipeOutBtn.GetComponent<UIButton>().isEnabled = true;
        }

    }

    void RefreshArcadeWipeOutCD(){
        // The countdown is sweeptime minus the current Unix time plus 30 seconds. For example,
        // with sweeptime 1000 and now 1010, 20 seconds remain. Any result at or below zero clears
        // the label.
        int leftTime = Singleton<ArcadeMG>.Ins._ArcadeData.sweeptime - (int)UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now) + 30;
        if(leftTime <= 0)
        {
            leftTime = 0;
            WipeOutTimeLabel.text = string.Empty;
        }
        else{
            // The remaining seconds are formatted without an hour field.
            WipeOutTimeLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(leftTime);
        }
    }


}
