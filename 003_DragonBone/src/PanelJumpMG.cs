/*
 * Opens game panels on request and tracks which panel types are currently enabled. Init loads the
 * jump table from ConfigMG and subscribes to the UI enable and disable events. Enabling appends a
 * panel type to an ordered list. Disabling removes it and re-announces whichever type is now last,
 * which posts JumpToAppointUI for that type. JumpByConfigID opens a panel from a table row and can
 * be blocked by a mercenary's system being closed, while JumpByPanelType opens one directly with
 * zeroed sub-parameters. Both hand off to the same private helpers, most of which reuse an active
 * panel found by its clone name or else create one through UiFactory.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PanelJumpMG : Singleton<PanelJumpMG>
{
    /// <summary>
    /// Jump table rows keyed by config ID. It stays empty until Init replaces it with the table
    /// from ConfigMG, so JumpByConfigID needs Init to have run first, or the Dictionary indexer
    /// throws KeyNotFoundException.
    /// </summary>
    private Dictionary<int, JumpInterfaceConfig> m_PanelJumpDic = new Dictionary<int, JumpInterfaceConfig>();

    /// <summary>
    /// Enabled panel types in the order they were first enabled, with the last entry being the
    /// current panel. UpdateData adds a type only when it is absent and never adds Default, so each
    /// type appears at most once.
    /// </summary>
    private List<PanelType> panelTypeList = new List<PanelType>();
    public PanelJumpMG()
    {
    }

    /// <summary>
    /// Call once before jumping by config ID. Apart from the Clear below, the two handlers
    /// subscribed here are the only code in this class that changes panelTypeList.
    /// </summary>
    public void Init()
    {
        m_PanelJumpDic.Clear();
        panelTypeList.Clear();
        m_PanelJumpDic = Singleton<ConfigMG>.Ins.m_JumpInterfaceTable.GetConfig();

        EventMG.SysEvent.AddFunc(SysEventType.UISys_EnableUI, UpdateData);
        EventMG.SysEvent.AddFunc(SysEventType.UISys_DisableUI, PopOutPanelType);
    }

    /// <summary>
    /// Returns the last entry, or Default when nothing is enabled. For example, with [Store, Role]
    /// it returns Role.
    /// </summary>
    public PanelType GetCurrentPanelType()
    {
        if (panelTypeList.Count > 0)
        {
            int lastIndex = panelTypeList.Count - 1;
            return panelTypeList[lastIndex];
        }
        else
        {
            return PanelType.Default;
        }
    }

    /// <summary>
    /// Handler for UISys_DisableUI. It removes the given type wherever it sits in the list, then
    /// posts UISys_EnableUI for the new last entry so that UpdateData announces it again. For
    /// example, [Store, Role, Quest] with Role disabled becomes [Store, Quest] and Quest is
    /// re-announced. With [Store] and Store disabled, the list empties, Default is posted, and
    /// UpdateData stops at its Default check.
    /// </summary>
    void PopOutPanelType(System.Object _Obj)
    {
        if (_Obj == null)
        {
            return;
        }
        // _Obj must be a boxed PanelType. Unboxing any other type throws InvalidCastException.
        PanelType deleteType = (PanelType)_Obj;
        if (panelTypeList.Count > 0)
        {
            // Remove drops the first match, which is the only one because types are never
            // duplicated. Disabling a type that is not listed leaves the list unchanged but still
            // re-posts the current type.
            if (panelTypeList.Contains(deleteType))
            {
                panelTypeList.Remove(deleteType);
            }
        }
        PanelType currentType = GetCurrentPanelType();
        // The posted type is already in the list, so UpdateData leaves the order as it is and only
        // posts JumpToAppointUI.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, currentType, null, EventHandleType.Immediately);
    }


    /// <summary>
    /// Handler for UISys_EnableUI, which PopOutPanelType also posts. It ignores null and Default,
    /// appends the type if it is new, and then posts JumpToAppointUI with the int value of the
    /// current (last) type.
    /// </summary>
    void UpdateData(System.Object _Obj)
    {
        if (_Obj == null)
        {
            return;
        }
        PanelType setType = (PanelType)_Obj;
        if (setType == PanelType.Default)
        {
            return;
        }
        // An already-listed type is not moved to the end. For example, with [Store, Role],
        // enabling Store again keeps the list as it is, and JumpToAppointUI still carries Role.
        if (!panelTypeList.Contains(setType))
        {
            panelTypeList.Add(setType);
        }
        // This goes out on GameEvent with InUpdate handling, unlike the SysEvent post in
        // PopOutPanelType, which uses Immediately.
        EventMG.GameEvent.PostEvent(GameEventType.JumpToAppointUI, (int)GetCurrentPanelType(), null, EventHandleType.InUpdate);
    }

    /// <summary>
    /// Opens the panel described by jump table row configId, which must exist in the table. The
    /// row's JumpSystem picks the case below. Parameter1 to Parameter3 are passed to the helper as
    /// sub-selectors, and OtherData is passed through unchanged.
    /// </summary>
    public void JumpByConfigID(int configId, object OtherData = null)
    {
        PanelType JumpSystem = (PanelType)m_PanelJumpDic[configId].JumpSystem;

        int Parameter1 = m_PanelJumpDic[configId].Parameter1;
        int Parameter2 = m_PanelJumpDic[configId].Parameter2;
        int Parameter3 = m_PanelJumpDic[configId].Parameter3;
        int mMercenaryID = m_PanelJumpDic[configId].MercenaryID;
        // A positive MercenaryID ties the jump to the system given by that mercenary's SystemID,
        // and if GetSystemIfOpen reports it closed, nothing opens. If the mercenary ID has no
        // config row, the check is skipped and the jump goes ahead.
        if (mMercenaryID > 0)
        {
            MercenaryConfig conf = Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfigByKey(mMercenaryID);
            if (conf != null)
            {
                if (!Singleton<SystemMG>.Ins.GetSystemIfOpen((MaimSceneMenuType)conf.SystemID, true))
                {
                    return;
                }
            }
        }
        // Row types with no case here fall to default and open nothing.
        switch (JumpSystem)
        {
            case PanelType.Wujinzhita:
                {
                    // For example, a row with Parameter1 = 1 and Parameter2 = 5 opens level 5's
                    // info panel directly; see JumpLevelAbout.
                    JumpLevelAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Kuangkeng:
                {

                }
                break;
            case PanelType.Jinjichang:
                {
                    JumpJinjichangAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Shilianchang:
                {
                    JumpShilianchangAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.JiuGuan:
                {
                    JumpJiuGuanAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.BraveMaze:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.MazePanel, false, UIEffectType.PopOut);
                }
                break;
            case PanelType.Store:
                {
                    JumpStoreAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Charge:
                {
                    UiFactory.Ins.ShowUI(UiPrefabName.ChargePanel, false, false, UIEffectType.SwitchIn, true);
                }
                break;
            case PanelType.Role:
                {
                    JumpRolePanelAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Guild:
                {
                    JumpGuildAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Blacksmith:
                {
                    JumpBlacksmithAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Friend:
                {
                    JumpFriendAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Risk:
                {
                    JumpRiskAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Rank:
                {
                    UiFactory.Ins.ShowUI(UiPrefabName.RankingPanel, false, false, UIEffectType.SwitchIn, true);
                }
                break;
            case PanelType.Log:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.MailPanel, false, UIEffectType.PopOut);
                }
                break;
            case PanelType.Achievement:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.AchievementPanel, false, UIEffectType.SwitchIn);
                }
                break;
            case PanelType.Settting:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.SetPanel, false, UIEffectType.PopOut);
                }
                break;
            case PanelType.RongLu:
                {
                }
                break;
            case PanelType.Quest:
                {
                    JumpQuestAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.HireSuccess:
                {
                    JumpHireHeroSuccessAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.MysteryStore:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.MysteryStorePanel, false, UIEffectType.None);
                }
                break;
            case PanelType.Prayer:
                {
                    // Unlike JumpByPanelType, which shows PrayerPanel, this case only sends
                    // CP_LOAD_BLESSING to the main server with no payload and opens no panel
                    // itself.
                    BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(Net.NetProtocol.CP_LOAD_BLESSING, null);
                }
                break;
            case PanelType.BenefitActivity:
                {
                    GameObject BAP = UiFactory.Ins.ShowModalUI(UiPrefabName.BenefitActivityPanel, false, UIEffectType.PopOut);
                    // The row's Parameter1 sets the activity type the panel starts on. It is
                    // applied to the panel object returned by ShowModalUI.
                    BAP.GetComponent<BenefitActivityLogic>().SetInitActivityType(Parameter1);
                }
                break;
            case PanelType.BuyEnergy:
                {
                    UiFactory.Ins.ShowUI(UiPrefabName.EnergyChargePanel, true, true, UIEffectType.PopOut, true);
                }
                break;
            case PanelType.FightCapacity:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.FightCapacityPanel, false, UIEffectType.SwitchIn);
                }
                break;
            case PanelType.FirstCharge:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.FirstChargeActivityPanel, false, UIEffectType.PopOut);
                }
                break;
            // ShortcutsBuy, HeroBackPack and HeroExpDrug have cases only in this method.
            // JumpByPanelType opens nothing for them.
            case PanelType.ShortcutsBuy:
                {
                    BaseMonoMG<StoreBuyAndSellBox>.Ins.PopBuyAndSellBox();
                }
                break;
            case PanelType.BackPack:
                {
                    // Here BackPack always calls ShowModalUI, whereas JumpByPanelType reuses an
                    // active bag panel and moves it.
                    UiFactory.Ins.ShowModalUI(UiPrefabName.BagPanel, false, UIEffectType.PopOut);
                }
                break;
            case PanelType.HeroBackPack:
                {
                    JumpHeroBackPackAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.RoleQueue:
                {
                    JumpRoleQueueAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Vip:
                {
                    JumpVipPanelAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.DigGold:
                {
                    JumpDigGoldAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Coliseum:
                {
                    JumpColiseumAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.WorldBoss:
                {
                    JumpWorldBossAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.EveryDaySign:
                {
                    JumpEveryDaySignAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.HeroExpDrug:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.HeroExpDrugPanel,true,UIEffectType.None);
                }
                break;
            case PanelType.Yuanzheng:
                {
                    JumpYuanzhengAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Opens a panel by type without the jump table, the mercenary check or row parameters. All
    /// three sub-selectors are 0, so the helpers take their plain path. For example, JumpLevelAbout
    /// shows LevelSelectPanel without changing focus, JumpStoreAbout makes no setStoreItemType
    /// call, and BenefitActivity starts on activity type 0.
    /// </summary>
    public void JumpByPanelType(PanelType panelType, object OtherData = null)
    { 
        int Parameter1 = 0;
        int Parameter2 = 0;
        int Parameter3 = 0;
        switch (panelType)
        {
            case PanelType.Wujinzhita:
                {
                    JumpLevelAbout(0, 0, 0, OtherData);
                }
                break;
            case PanelType.Kuangkeng:
                {

                }
                break;
            case PanelType.Jinjichang:
                {
                    JumpJinjichangAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Shilianchang:
                {
                    JumpShilianchangAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.JiuGuan:
                {
                    JumpJiuGuanAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.BraveMaze:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.MazePanel, false, UIEffectType.PopOut);
                }
                break;
            case PanelType.Store:
                {
                    JumpStoreAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Charge:
                {
                    UiFactory.Ins.ShowUI(UiPrefabName.ChargePanel, false, false, UIEffectType.SwitchIn, true);
                }
                break;
            case PanelType.Role:
                {
                    JumpRolePanelAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Guild:
                {
                    JumpGuildAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Blacksmith:
                {
                    JumpBlacksmithAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Friend:
                {
                    JumpFriendAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Risk:
                {
                    JumpRiskAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Rank:
                {
                    UiFactory.Ins.ShowUI(UiPrefabName.RankingPanel, false, false, UIEffectType.SwitchIn, true);
                }
                break;
            case PanelType.Log:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.MailPanel, false, UIEffectType.PopOut);
                }
                break;
            case PanelType.Achievement:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.AchievementPanel, false, UIEffectType.SwitchIn);
                }
                break;
            case PanelType.Settting:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.SetPanel, false, UIEffectType.PopOut);
                }
                break;
            case PanelType.RongLu:
                {
                }
                break;
            case PanelType.Quest:
                {
                    JumpQuestAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.HireSuccess:
                {
                    JumpHireHeroSuccessAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.MysteryStore:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.MysteryStorePanel, false, UIEffectType.None);
                }
                break;
            case PanelType.Prayer:
                {
                    // Prayer opens PrayerPanel directly here, rather than sending the load request
                    // that JumpByConfigID sends.
                    UiFactory.Ins.ShowModalUI(UiPrefabName.PrayerPanel, false, UIEffectType.SwitchIn);
                }
                break;
            case PanelType.BenefitActivity:
                {
                    GameObject BAP = UiFactory.Ins.ShowModalUI(UiPrefabName.BenefitActivityPanel, false, UIEffectType.PopOut);
                    BAP.GetComponent<BenefitActivityLogic>().SetInitActivityType(Parameter1);
                }
                break;
            case PanelType.BuyEnergy:
                {
                    UiFactory.Ins.ShowUI(UiPrefabName.EnergyChargePanel, true, true, UIEffectType.PopOut, true);
                }
                break;
            case PanelType.FightCapacity:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.FightCapacityPanel, false, UIEffectType.SwitchIn);
                }
                break;
            case PanelType.FirstCharge:
                {
                    UiFactory.Ins.ShowModalUI(UiPrefabName.FirstChargeActivityPanel, false, UIEffectType.PopOut);
                }
                break;
            case PanelType.BackPack:
                {
                    GameObject BP;
                    // GameObject.Find matches the instantiated name with Unity's "(Clone)" suffix
                    // and returns only active objects. An inactive bag panel is therefore not
                    // reused, and a new one is shown.
                    if (GameObject.Find("BagPanel1(Clone)") == null)
                    {
                        BP = UiFactory.Ins.ShowModalUI(UiPrefabName.BagPanel, false, UIEffectType.PopOut);
                    }
                    else
                    {
                        BP = GameObject.Find("BagPanel1(Clone)").gameObject;
                    }
                    // Whether shown or reused, the panel is moved to local x = -200 relative to
                    // its parent, keeping its y and z.
                    BP.transform.localPosition = new Vector3(-200, BP.transform.localPosition.y, BP.transform.localPosition.z);
                }
                break;
            case PanelType.RoleQueue:
                {
                    JumpRoleQueueAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Vip:
                {
                    JumpVipPanelAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.DigGold:
                {
                    JumpDigGoldAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Coliseum:
                {
                    JumpColiseumAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.WorldBoss:
                {
                    JumpWorldBossAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.EveryDaySign:
                {
                    JumpEveryDaySignAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            case PanelType.Yuanzheng:
                {
                    JumpYuanzhengAbout(Parameter1, Parameter2, Parameter3, OtherData);
                }
                break;
            // Types with no case, including Default, ShortcutsBuy, HeroBackPack and HeroExpDrug,
            // open nothing here.
            default:
                {
                    
                }
                break;
        }
    }

    #region Some Jump Func
    /// <summary>
    /// Handles the level select jump. With SubFirst 1 and SubSecond &gt; 0 it targets one level: if
    /// canIntoLevel allows it, that level's info panel opens directly; otherwise an alert is
    /// queued. In both cases the method returns before LevelSelectPanel is shown. With SubFirst 1
    /// and SubSecond &lt;= 0 it passes that value to SetDefaultFoucedLevel. SubFirst 2 focuses the
    /// top unlocked level, and any other value only shows the list.
    /// </summary>
    private void JumpLevelAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        switch (SubFirst)
        {
            case 1:
                {
                    if (SubSecond > 0)
                    {
                        if (Singleton<DataCenter>.Ins.m_LevelData.canIntoLevel(SubSecond) )
                        {
                            LevelPanelLogic.ShowLeveInforPanelDirect(SubSecond);
                        }
                        else
                        {
                            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                                ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210100111));
                        }
                        return;
                    }
                    else
                    {
                        LevelPanelLogic.SetDefaultFoucedLevel(SubSecond);
                    }
                }
                break;
            case 2:
                {
                    LevelPanelLogic.SetDefaultFoucedLevel(Singleton<DataCenter>.Ins.m_LevelData.GetCurrentTopUnlocedLevel());
                }
                break;
        }
        // Every path reaches this line except SubFirst 1 with a positive level. The focus chosen
        // above is set before the panel is shown.
        UiFactory.Ins.ShowUI(UiPrefabName.LevelSelectPanel, false, false, UIEffectType.SwitchIn, true);
    }
    /// <summary>
    /// Ignores all sub-selectors and calls ShowModalUI for ChallengePanel on every jump, without
    /// looking for an existing instance.
    /// </summary>
    private void JumpJinjichangAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.ChallengePanel, false, UIEffectType.SwitchIn);
    }
    /// <summary>
    /// Reuses an active object named "RolePanel(Clone)" or shows OldRolePanel, then sets
    /// DefaultSelectTagType from SubFirst: 2 RoleSkill, 3 RoleEvolve, 5 EquipStrengthen, 6
    /// EquipEvolve, 7 EquipReform, 8 RoleAttribute. Values 1, 4 and any others leave the tag
    /// untouched. For example, a row with Parameter1 = 3 gives RoleEvolve.
    /// </summary>
    private void JumpRolePanelAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject RP;
        if (GameObject.Find("RolePanel(Clone)") == null)
        {
            RP = UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, false, UIEffectType.SwitchIn);
        }
        else
        {
            RP = GameObject.Find("RolePanel(Clone)").gameObject;
        }
        switch (SubFirst)
        {
            case 1:
                {
                }
                break;
            case 2:
                {
                    RP.GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.RoleSkill;
                }
                break;
            case 3:
                {
                    RP.GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.RoleEvolve;
                }
                break;
            case 4:
                {
                }
                break;
            case 5:
                {
                    RP.GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.EquipStrengthen;
                }
                break;
            case 6:
                {
                    RP.GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.EquipEvolve;
                }
                break;
            case 7:
                {
                    RP.GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.EquipReform;
                }
                break;
            case 8:
                {
                    RP.GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.RoleAttribute;
                }
                break;
        }
    }
    /// <summary>
    /// Sets the UI system state to Blacksmith before showing TieJiangPuPanel. It then points the
    /// panel's HeroBagLogic slot callback at EnterRonglu, so picking a hero slot opens RongluPanel
    /// for that hero. A new panel is shown on each call.
    /// </summary>
    private void JumpBlacksmithAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.Blacksmith);
        GameObject BR;
        BR = UiFactory.Ins.ShowModalUI(UiPrefabName.TieJiangPuPanel, false, UIEffectType.SwitchIn);
        BR.GetComponent<HeroBagLogic>().mheroSlotCallback = EnterRonglu;
        BR.SetActive(true);
    }
    /// <summary>
    /// Target of the slot callback. The hero ID is stored through
    /// BlacksmithRolePanelScript.SetselectHeroId first, so it is already set when RongluPanel is
    /// created.
    /// </summary>
    private void EnterRonglu(int heroID)
    {
        BlacksmithRolePanelScript.SetselectHeroId(heroID);
        UiFactory.Ins.ShowModalUI(UiPrefabName.RongluPanel, false, UIEffectType.None);
    }
    /// <summary>
    /// Reuses an active StorePanel or shows one, then picks the item type from SubFirst: 1 Gold, 2
    /// Consume, 3 Gem, 4 Dress. Any other value, including the 0 passed by JumpByPanelType, makes
    /// no setStoreItemType call.
    /// </summary>
    private void JumpStoreAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject SP;
        if (GameObject.Find("StorePanel(Clone)") == null)
        {
            SP = UiFactory.Ins.ShowModalUI(UiPrefabName.StorePanel, false, UIEffectType.SwitchIn);
        }
        else
        {
            SP = GameObject.Find("StorePanel(Clone)");
        }
        switch (SubFirst)
        {
            case 1:
                {
                    SP.GetComponent<StoreLogic>().setStoreItemType(StoreItemType.Gold);
                }
                break;
            case 2:
                {
                    SP.GetComponent<StoreLogic>().setStoreItemType(StoreItemType.Consume);
                }
                break;
            case 3:
                {
                    SP.GetComponent<StoreLogic>().setStoreItemType(StoreItemType.Gem);
                }
                break;
            case 4:
                {
                    SP.GetComponent<StoreLogic>().setStoreItemType(StoreItemType.Dress);
                }
                break;
        }
    }
    /// <summary>
    /// Follows the find-or-show pattern shared by most of the helpers after it. It reuses the
    /// active clone if Find returns one, otherwise shows the prefab through UiFactory, and then
    /// calls SetActive(true). Sub-selectors and OtherData are ignored.
    /// </summary>
    private void JumpFriendAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject FP;
        if (GameObject.Find("FriendPanel(Clone)") == null)
        {
            FP = UiFactory.Ins.ShowModalUI(UiPrefabName.FriendPanel, false, UIEffectType.SwitchIn);
        }
        else
        {
            FP = GameObject.Find("FriendPanel(Clone)");
        }
        FP.SetActive(true);
    }
    private void JumpJiuGuanAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject JP;
        if (GameObject.Find("ChatPanelPro(Clone)") == null)
        {
            JP = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, false, UIEffectType.None);
        }
        else
        {
            JP = GameObject.Find("ChatPanelPro(Clone)");
        }
        JP.SetActive(true);
    }
    private void JumpGuildAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject GP;
        if (GameObject.Find("GuildRankingPanel(Clone)") == null)
        {
            GP = UiFactory.Ins.ShowModalUI(UiPrefabName.GuildRankingPanel, false, UIEffectType.SwitchIn);
        }
        else
        {
            GP = GameObject.Find("GuildRankingPanel(Clone)");
        }
        GP.SetActive(true);
    }
    /// <summary>
    /// A new panel is created through ArcadeMG.ShowArcadePanel(true) instead of UiFactory, while a
    /// panel that is found is only activated.
    /// </summary>
    private void JumpShilianchangAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        if (GameObject.Find("ArcadePanel(Clone)") == null)
        {
            Singleton<ArcadeMG>.Ins.ShowArcadePanel(true);
        }
        else
        {
            GameObject AP = GameObject.Find("ArcadePanel(Clone)");
            AP.SetActive(true);
        }
    }
    /// <summary>
    /// Works like JumpVipPanelAbout, but shows VIPPanel with ShowUI instead of ShowModalUI.
    /// </summary>
    private void JumpVipAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject VP;
        if (GameObject.Find("VIPPanel(Clone)") == null)
        {
            VP = UiFactory.Ins.ShowUI(UiPrefabName.VIPPanel, false, false, UIEffectType.SwitchIn, true);
        }
        else
        {
            VP = GameObject.Find("VIPPanel(Clone)");
        }
        VP.SetActive(true);
    }
    private void JumpQuestAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject QP;
        if (GameObject.Find("QuestPanel(Clone)") == null)
        {
            QP = UiFactory.Ins.ShowModalUI(UiPrefabName.QuestPanel, false, UIEffectType.None);
        }
        else
        {
            QP = GameObject.Find("QuestPanel(Clone)");
        }
        QP.SetActive(true);
    }
    private void JumpRiskAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject HSP;
        if (GameObject.Find("HeroShopPanel(Clone)") == null)
        {
            HSP = UiFactory.Ins.ShowUI(UiPrefabName.HeroShopPanel, false, false, UIEffectType.SwitchIn, true);
        }
        else
        {
            HSP = GameObject.Find("HeroShopPanel(Clone)");
        }
        HSP.SetActive(true);
    }
    private void JumpHireHeroSuccessAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject HPS;
        if (GameObject.Find("HireHeroSuccess(Clone)") == null)
        {
            HPS = UiFactory.Ins.ShowModalUI(UiPrefabName.HireHeroSuccess, false, UIEffectType.SwitchIn);
        }
        else
        {
            HPS = GameObject.Find("HireHeroSuccess(Clone)");
        }
        HPS.SetActive(true);
    }
    private void JumpHeroBackPackAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject HBP;
        if (GameObject.Find("HeroShopNewPanel(Clone)") == null)
        {
            HBP = UiFactory.Ins.ShowModalUI(UiPrefabName.HeroBackPack, false, UIEffectType.None);
        }
        else
        {
            HBP = GameObject.Find("HeroShopNewPanel(Clone)");
        }
        HBP.SetActive(true);
    }
    private void JumpRoleQueueAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject RQP;
        if (GameObject.Find("EditRoleQueue(Clone)") == null)
        {
            RQP = UiFactory.Ins.ShowModalUI(UiPrefabName.EditRoleQueuePanel, false, UIEffectType.None);
        }
        else
        {
            RQP = GameObject.Find("EditRoleQueue(Clone)");
        }
        RQP.SetActive(true);
    }
    /// <summary>
    /// The VIP helper called by both dispatchers. It shows VIPPanel as a modal with no effect when
    /// no active one is found.
    /// </summary>
    private void JumpVipPanelAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject VP;
        if (GameObject.Find("VIPPanel(Clone)") == null)
        {
            VP = UiFactory.Ins.ShowModalUI(UiPrefabName.VIPPanel, false, UIEffectType.None);
        }
        else
        {
            VP = GameObject.Find("VIPPanel(Clone)");
        }
        VP.SetActive(true);
    }

    private void JumpDigGoldAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject DG;
        if (GameObject.Find("DigGoldPanel(Clone)") == null)
        {
            DG = UiFactory.Ins.ShowUI(UiPrefabName.DigGoldPanel, true, true, UIEffectType.PopOut, true);
        }
        else
        {
            DG = GameObject.Find("DigGoldPanel(Clone)");
        }
        DG.SetActive(true);
    }

    /// <summary>
    /// When no active ColiseumPanel exists, this calls ColiseumPanelLogic.LoadDataFromSrv instead
    /// of showing a prefab, so opening the panel is left to that call. An existing panel is only
    /// reactivated.
    /// </summary>
    private void JumpColiseumAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject CP = null;
        if (GameObject.Find("ColiseumPanel(Clone)") == null)
        {
            ColiseumPanelLogic.LoadDataFromSrv();
        }
        else
        {
            CP = GameObject.Find("ColiseumPanel(Clone)");
            CP.SetActive(true);
        }
    }

    /// <summary>
    /// A new panel is opened through WorldBossMG.ShowWorldBossPanel, while an active one is
    /// reactivated.
    /// </summary>
    private void JumpWorldBossAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject WorldBoss = null;
        if (GameObject.Find("WorldBossPanel(Clone)") == null)
        {
            Singleton<WorldBossMG>.Ins.ShowWorldBossPanel();
        }
        else
        {
            WorldBoss = GameObject.Find("WorldBossPanel(Clone)");
            WorldBoss.SetActive(true);
        }
    }

    /// <summary>
    /// SetActive(true) runs only on the reuse branch. A newly shown panel gets no further call
    /// here.
    /// </summary>
    private void JumpEveryDaySignAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject EDSP = null;
        if (GameObject.Find("SignInPanel(Clone)") == null)
        {
            EDSP = UiFactory.Ins.ShowModalUI(UiPrefabName.SignInPanel, false, UIEffectType.PopOut);
        }
        else
        {
            EDSP = GameObject.Find("SignInPanel(Clone)");
            EDSP.SetActive(true);
        }
    }

    /// <summary>
    /// A new panel is opened through YuanzhengPanelLogic.getYuanzhengDataAndShow(true), while an
    /// active one is reactivated.
    /// </summary>
    private void JumpYuanzhengAbout(int SubFirst, int SubSecond, int subThird, object OtherData = null)
    {
        GameObject gObj = null;
        if (GameObject.Find("YuanzhengPanel(Clone)") == null)
        {
            YuanzhengPanelLogic.getYuanzhengDataAndShow(true);
        }
        else
        {
            gObj = GameObject.Find("YuanzhengPanel(Clone)");
            gObj.SetActive(true);
        }
    }
    #endregion
    
}
