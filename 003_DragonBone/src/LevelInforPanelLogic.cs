/*
 * Shows the detail panel for one level and handles its enter, reset and mop-up actions.
 * SetLevelConfigId must run before Unity calls Start, because Start and showFightCapacity read the
 * level config it loads. Each click checks energy, tries, clear state and VIP data, then requests
 * a level reset, opens the team panel or sends a mop-up request. Every server reply arrives
 * through a protocol handler that is added just before the send and removed inside the handler.
 * OnDestroy also removes the mop-up handler. A one-second repeating timer keeps the mop-up
 * cooldown label current.
 */
using System;using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

public class LevelInforPanelLogic : MonoBehaviour
{
    public GameObject BackBtn;
    public GameObject FightCapacityBtn;
    public GameObject BtnLevelEnter;
    public GameObject BtnLevelMopup;

    public UILabel LabelTitle;
    public UILabel LabelEnergyNeeded;
    public UILabel LabelEnterTimes;
    public UILabel LabelLevelDesc;
    public UILabel LabelFightCapacity;
    public UILabel LableLevelLimity;
    public UITexture LevelTexture;
    public UITexture[] MonsterHeadTexture;
    public UILabel[] MonsterNameLabel;
    public AwardItemSlot[] ItemDropSlot;

    public UILabel MopupTimeCountLabel;

    public UILabel MonsterLabel;
    public UILabel EnterBtnLabel;
    public UILabel MopupBtnLabel;
    public UILabel DropLabel;
    public UILabel EnterConditionLabel;
    public UILabel EnterCountLabel;

    /// <summary>
    /// Set by SetLevelConfigId. RefreshUI also uses it to build the level-content key, and it is
    /// passed to the victory panel after a mop-up.
    /// </summary>
    private int _LevelConfigId;
    /// <summary>
    /// Player progress for this level, looked up in DataCenter by the same id. TriedTime and
    /// ResetTime on it are changed here after resets and mop-ups.
    /// </summary>
    private LevelInfo _LevelInfor;
    /// <summary>
    /// Static level data read here: LimityLevel, ItemNum (passed as the energy cost), EnterTime
    /// (tries allowed) and CombatScore.
    /// </summary>
    private LevelConfig _LevelConfig;
    private LevelDifficultType _LevelDifficultyType;
    private LevelContentConfig _levelContentConfig;
    /// <summary>
    /// Assigned only when the mop-up progress panel is opened. The mop-up reply handler closes that
    /// panel if it is set.
    /// </summary>
    private LevelMopupProgressPanelLogic _MopupProgressLogic = null;


    void Start()
    {
        MonsterLabel.text = Localization.Localize("prefabs_56_01");
        EnterBtnLabel.text = Localization.Localize("prefabs_56_02");
        MopupBtnLabel.text = Localization.Localize("prefabs_56_03");
        DropLabel.text = Localization.Localize("prefabs_56_04");
        EnterConditionLabel.text = Localization.Localize("prefabs_56_05");
        EnterCountLabel.text = Localization.Localize("prefabs_56_06");
        showFightCapacity();
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        UIEventListener.Get(FightCapacityBtn).onClick = OnFightCapacityBtnClicked;
        UIEventListener.Get(BtnLevelEnter).onClick = OnLevelEnterBtnClicked;
        UIEventListener.Get(BtnLevelMopup).onClick = OnLevelMopupBtnClicked;
        // When the corps level is below LimityLevel, both action buttons are hidden and the limit
        // message is shown instead, formatted with the required level.
        if(Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel >= _LevelConfig.LimityLevel)
        {
            BtnLevelEnter.SetActive(true);
            BtnLevelMopup.SetActive(true);
            LableLevelLimity.text = string.Empty;
            LableLevelLimity.gameObject.SetActive(false);
        }
        else
        {
            BtnLevelEnter.SetActive(false);
            BtnLevelMopup.SetActive(false);
            LableLevelLimity.text = string.Format(Localization.instance.Get("LevelLimityByCorpsMsg_001"), _LevelConfig.LimityLevel);
            LableLevelLimity.gameObject.SetActive(true);
        }
        // Called by method name, so renaming RefreshLevelMopupCD stops the countdown without a
        // compile error. The first tick runs at 0 s and then one runs every second.
        InvokeRepeating("RefreshLevelMopupCD", 0f, 1f);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Levelsubpanel, EventHandleType.Immediately, EventHandleType.InUpdate);

        // With no VIP mop-up cooldown the countdown label is disabled. The child named Label under
        // that label's parent is moved to local x = 0, y = 0, keeping its z.
        if (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.LevelMopupCD) <= 0)
        {
            MopupTimeCountLabel.enabled = false;
            Transform labelTransform = MopupTimeCountLabel.transform.parent.Find("Label");
            labelTransform.localPosition = new Vector3(0, 0, labelTransform.localPosition.z);
        }
    }

    /// <summary>
    /// Removes the mop-up handler so that a reply arriving after the panel is gone does not call
    /// into this destroyed component.
    /// </summary>
    void OnDestroy()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Levelsubpanel, null, EventHandleType.InUpdate);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_TOWER_MOPUP, CP_ENTER_TOWER_CallBack);
    }

    private void OnBackBtnClicked(GameObject go)
    {
        UiFactory.Ins.UnshowUI(gameObject,UIEffectType.None);
    }

    private void OnFightCapacityBtnClicked(GameObject go)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.FightCapacityPanel, true, true, UIEffectType.PopOut, true);
    }

    /// <summary>
    /// Energy is checked first, and the click stops when that check returns false. When every try
    /// is used, the click requests a level reset instead of entering. Otherwise the team editing
    /// panel opens, and the level is entered from its callback.
    /// </summary>
    private void OnLevelEnterBtnClicked(GameObject go)
    {
        if(!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.ENERGY, _LevelConfig.ItemNum, true))
        {
            return;
        }
        if (_LevelInfor.TriedTime >= _LevelConfig.EnterTime)
        {
            Singleton<GlobalMG>.Ins.m_LevelControl.ResetOneLevel(_LevelInfor.ConfigId, _OnResetResult);
        }
        else
        {
            GameObject _EditeRole = UiFactory.Ins.ShowModalUI(UiPrefabName.EditRoleQueuePanel, false, UIEffectType.None);

            _EditeRole.GetComponent<EditRoleQueue>().mCallback = EnterLevel;
        }
    }

    /// <summary>
    /// Callback given to the team editing panel. The actual level start is left to whatever listens
    /// for Start_Level_Btn.
    /// </summary>
    private void EnterLevel()
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_Level_Btn);
    }

    /// <summary>
    /// On success the try count returns to 0 and ResetTime rises by one, so after RefreshUI the
    /// tries label reads 0/EnterTime. A failed reset changes nothing.
    /// </summary>
    private void _OnResetResult(bool issucc)
    {
        if(issucc)
        {
            _LevelInfor.TriedTime = 0;
            _LevelInfor.ResetTime++;
            RefreshUI();
        }
    }

    /// <summary>
    /// The checks run in a fixed order, and the first one that fails ends the click. First, a
    /// cooldown above the base time, when the VIP cooldown data is positive, offers a paid reset.
    /// Then used-up tries request a level reset, followed by the energy, cleared-level and
    /// minimum-VIP checks. Players at or above SweepJumpNeedVIPLV send the request at once. Others
    /// see the progress panel, and its finished animation sends the request.
    /// </summary>
    private void OnLevelMopupBtnClicked(GameObject go)
    {
        // Remaining cooldown in seconds is the stamp minus the current time plus 30. Example:
        // stamp 1000 and now 900 give 130. That is above a SaoDangTotalTime of 100, so the reset
        // offer appears.
        int timeLast = Singleton<DataCenter>.Ins.m_PlayerData.LevelMopupCDTimeStamp - TimeMG.Instance().getCurrentTime() + 30;
        int baseCD = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("SaoDangTotalTime").Value;
        int resetCost = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("SaoDangCleanGold").Value;

        if (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.LevelMopupCD) > 0 && timeLast > baseCD)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData,
            MsgAlertType.kMsgSecondAlert, new CombatEventData(210000083, resetCost.ToString(), false, false), OnResetMopupCDConfirmed, null);
            return;
        }

        if (_LevelInfor.TriedTime >= _LevelConfig.EnterTime)
        {
            Singleton<GlobalMG>.Ins.m_LevelControl.ResetOneLevel(_LevelInfor.ConfigId, _OnResetResult);
            return;
        }

        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.ENERGY, _LevelConfig.ItemNum, true))
        {
            return;
        }

        if (!_LevelInfor.isPassed)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal,
                MsgAlertType.kMsgSecondAlert, new CombatEventData(210000084), null, null);
            return;
        }

        if (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.CurrentVIPLevel) < Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("SweepNeedVIPLV").Value)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal,
                MsgAlertType.kMsgSecondAlert, new CombatEventData(210000082), null, null);
            return;
        }

        if (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.CurrentVIPLevel) >= Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("SweepJumpNeedVIPLV").Value)
        {
            SendLevelMopupRequest();
            return;
        }

        _MopupProgressLogic = UiFactory.Ins.ShowModalUI(UiPrefabName.LevelMopupPanel, false, UIEffectType.PopOut).GetComponent<LevelMopupProgressPanelLogic>();
        _MopupProgressLogic.onMopupAnimFinished = SendLevelMopupRequest;
    }

    private void OnJumpToVIPPanel()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.ChargePanel, true, UIEffectType.SwitchIn);
    }

    /// <summary>
    /// Handles the CP_TOWER_MOPUP reply. It removes itself first so each request gets one callback.
    /// It closes the progress panel before reading the error code, so the panel also closes on
    /// failure.
    /// </summary>
    private void CP_ENTER_TOWER_CallBack(object _Data)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_TOWER_MOPUP, CP_ENTER_TOWER_CallBack);
        if (_MopupProgressLogic != null)
        {
            _MopupProgressLogic.UnshowSelf();
        }

        // The reply data holds the error code first and, on success, the serialized
        // Tower_Result_Response bytes second.
        ushort _ErrorCode = (ushort)EventData.First(_Data);
        // Error 11080 makes the client offer a cooldown reset. The cost text here is the
        // configured reset cost.
        if (_ErrorCode == 11080)
        {
            int resetCost = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("SaoDangCleanGold").Value;
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData,
            MsgAlertType.kMsgSecondAlert, new CombatEventData(210000083, resetCost.ToString(), false, false), OnResetMopupCDConfirmed, null);
            return;
        }
        // Any other nonzero code is only logged. Tries, energy and the cooldown stay as they were.
        if (_ErrorCode != 0)
        {
            Debug.LogError("Mop up Level Server Return Error " + _ErrorCode.ToString());
            return;
        }

        byte[] _MsgData = (byte[])EventData.Second(_Data);
        if (_MsgData != null)
        {
            Cmd.Tower_Result_Response Response = SerializerFunc.Deserialize<Cmd.Tower_Result_Response>(_MsgData);
            Singleton<DataCenter>.Ins.m_CombatData.rewardItem = Response.items;
            Singleton<DataCenter>.Ins.m_CombatData.m_CorpsLevel = Response.mclevel;
            Singleton<DataCenter>.Ins.m_CombatData.m_CorpsExp = Response.mctub;
            // The energy before the mop-up is copied to
            // MercenaryGroupLvUpLogic.beforeCurrentEnergy before SetCurrencyNum overwrites it with
            // the returned amount.
            MercenaryGroupLvUpLogic.beforeCurrentEnergy = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY);
            Singleton<DataCenter>.Ins.m_CombatData.m_Energy = Response.energynum;
            Singleton<DataCenter>.Ins.m_PlayerData.LevelMopupCDTimeStamp = Response.mopuptime;

            Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrencyNum(ResourceType.ENERGY, Response.energynum);
            foreach (Cmd.ItemData_Response _Item in Singleton<DataCenter>.Ins.m_CombatData.rewardItem)
            {
                Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, _Item);
            }
            // Each returned hero's target exp and level are written to the combat actor entry
            // keyed by its herotid.
            foreach (Cmd.Tower_Hero_Response _Hero in Response.heros)
            {
                ActorData _CurrentActorData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_Hero.herotid];
                _CurrentActorData._TargetExp = _Hero.exp;
                _CurrentActorData._TargetLevel = _Hero.level;
            }
            // Counts the mop-up as a try and refreshes the counters. It then opens the victory
            // panel in mop-up mode, adds one pass to this level's record and posts
            // PassAppointedLevel with a count of 1.
            _LevelInfor.TriedTime ++;
            RefreshUI();
            GameObject _Victory = UiFactory.Ins.ShowModalUI(UiPrefabName.LevelVictoryPanel, false, UIEffectType.None);
            _Victory.GetComponent<LevelVictoryPanelScript>().SetToMopUpMode(_LevelConfigId);
            Singleton<DataCenter>.Ins.m_LevelData.levelInfos[_LevelConfig.ID].iPassTimes += 1;
            EventMG.GameEvent.PostEvent(GameEventType.PassAppointedLevel, new EventData(_LevelConfig.ID, 1));
        }
    }

    /// <summary>
    /// Runs when the player confirms the paid cooldown reset. It checks TOKEN against
    /// SaoDangCleanGold, then registers the reply handler before sending CP_RESET_MOPUPTIME with no
    /// payload, so the handler exists before any reply.
    /// </summary>
    private void OnResetMopupCDConfirmed()
    {
        int resetCost = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("SaoDangCleanGold").Value;
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, resetCost, true))
            return;
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_RESET_MOPUPTIME, CP_Reset_Mopup_CallBack);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(Net.NetProtocol.CP_RESET_MOPUPTIME, null);
    }

    private void CP_Reset_Mopup_CallBack(object _Data)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_RESET_MOPUPTIME, CP_Reset_Mopup_CallBack);

        ushort _ErrorCode = (ushort)EventData.First(_Data);

        if (_ErrorCode != 0)
        {
            Debug.LogError("Mop up Level Server Return Error " + _ErrorCode.ToString());
            return;
        }
        // Setting the stamp to now minus 30 makes the countdown formula (stamp - now + 30) give 0.
        // The next timer tick then shows zero, and the cooldown check on the mop-up button does
        // not trigger for any non-negative SaoDangTotalTime.
        Singleton<DataCenter>.Ins.m_PlayerData.LevelMopupCDTimeStamp = TimeMG.Instance().getCurrentTime() - 30;
        int resetCost = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("SaoDangCleanGold").Value;

        // The token cost is reported as a negative change, and the amount comes from config rather
        // than from the reply.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -resetCost);
    }

    /// <summary>
    /// When the player's capacity is at or above CombatScore, the score is shown in NGUI color
    /// markup and the fight capacity button is hidden. Otherwise the plain score is shown and the
    /// button is left as it was.
    /// </summary>
    private void showFightCapacity()
    {
        if (Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity - _LevelConfig.CombatScore >= 0)
        {
            LabelFightCapacity.text = "[01D505]" + _LevelConfig.CombatScore + "[-]";
            FightCapacityBtn.SetActive(false);
        }
        else
        {
            LabelFightCapacity.text = _LevelConfig.CombatScore.ToString();
        }
    }

    /// <summary>
    /// Negative remaining time is clamped to 0. For example, stamp 500 and now 600 give -70, so the
    /// label shows zero.
    /// </summary>
    private void RefreshLevelMopupCD()
    {
        int timeLast = Singleton<DataCenter>.Ins.m_PlayerData.LevelMopupCDTimeStamp - TimeMG.Instance().getCurrentTime() + 30;
        if (timeLast <= 0)
        {
            timeLast = 0;
        }
        MopupTimeCountLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(timeLast);
    }

    /// <summary>
    /// The handler is added before the send so the reply is not missed, and CP_ENTER_TOWER_CallBack
    /// removes it again. The level's ConfigId is the only request field.
    /// </summary>
    private void SendLevelMopupRequest()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_TOWER_MOPUP, CP_ENTER_TOWER_CallBack);
        Cmd.TowerIdx_Request _Request = new Cmd.TowerIdx_Request();
        _Request.toweridx = _LevelInfor.ConfigId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.TowerIdx_Request>(Net.NetProtocol.CP_TOWER_MOPUP, _Request);
    }

    /// <summary>
    /// Rebuilds the title, counters and content display. It is called from SetLevelConfigId and
    /// after every successful reset or mop-up so the counts stay current.
    /// </summary>
    private void RefreshUI()
    {
        LabelTitle.text = Localization.instance.Get(_LevelConfig.LevelName);
        switch(_LevelDifficultyType)
        {
            case LevelDifficultType.Normal:
                LabelTitle.text += " ( " + Localization.instance.Get("LEVEL_DIFFICULT_NORMAL") + " ) ";
                break;
            case LevelDifficultType.Elite:
                LabelTitle.text += " ( " + Localization.instance.Get("LEVEL_DIFFICULT_ELITE") + " ) ";
                break;
            case LevelDifficultType.Legend:
                LabelTitle.text += " ( " + Localization.instance.Get("LEVEL_DIFFICULT_EPIC") + " ) ";
                break;
        }
        // Shows cost over current energy, e.g. 6/120. The next line shows tries over allowed
        // tries, e.g. 2/3.
        LabelEnergyNeeded.text = _LevelConfig.ItemNum.ToString()+"/"+Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY).ToString();
        LabelEnterTimes.text = _LevelInfor.TriedTime + "/" + _LevelConfig.EnterTime;

        // Content rows are keyed by level id plus 400000, so level 1005 reads key 401005. With no
        // such row the method returns here, and the description, image, drops and monsters keep
        // their previous values.
        int index = _LevelConfigId + 400000;
        if (!Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfig().ContainsKey(index))
        {
            return;
        }

        _levelContentConfig = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(index);
        LabelLevelDesc.text = Localization.instance.Get(_levelContentConfig.LevelDesc);

        TexTexture _Texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(_levelContentConfig.InsetName, _levelContentConfig.InsetAtlas);
        if(_Texture != null)
        {
            _Texture.setUITexture(LevelTexture);
        }
        // The image is scaled to 300 by 160 even when no texture was found.
        LevelTexture.transform.localScale = new Vector3(300, 160, 1);

        SetItemDrop();
        SetMonsterAppear();
    }

    /// <summary>
    /// Fills the four drop slots from ItemDrop1 to ItemDrop4, and a zero id hides its slot.
    /// ItemDropSlot needs at least four entries.
    /// </summary>
    private void SetItemDrop()
    {
        if (_levelContentConfig.ItemDrop1 != 0)
        {
            ItemDropSlot[0].gameObject.SetActive(true);
            ItemDropSlot[0].SetItemByConfig(_levelContentConfig.ItemDrop1, true);
        }
        else
        {
            ItemDropSlot[0].gameObject.SetActive(false);
        }
        if (_levelContentConfig.ItemDrop2 != 0)
        {
            ItemDropSlot[1].gameObject.SetActive(true);
            ItemDropSlot[1].SetItemByConfig(_levelContentConfig.ItemDrop2, true);
        }
        else
        {
            ItemDropSlot[1].gameObject.SetActive(false);
        }
        if (_levelContentConfig.ItemDrop3 != 0)
        {
            ItemDropSlot[2].gameObject.SetActive(true);
            ItemDropSlot[2].SetItemByConfig(_levelContentConfig.ItemDrop3, true);
        }
        else
        {
            ItemDropSlot[2].gameObject.SetActive(false);
        }
        if (_levelContentConfig.ItemDrop4 != 0)
        {
            ItemDropSlot[3].gameObject.SetActive(true);
            ItemDropSlot[3].SetItemByConfig(_levelContentConfig.ItemDrop4, true);
        }
        else
        {
            ItemDropSlot[3].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Fills up to four monster names and head images through the actor config table. A zero id
    /// leaves that slot's label and texture as they were, and so does a texture lookup that returns
    /// null.
    /// </summary>
    private void SetMonsterAppear()
    {
        if (_levelContentConfig.Monster1 != 0)
        {
            ActorCommonConfig _ActorConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_levelContentConfig.Monster1);
            MonsterNameLabel[0].text = Localization.instance.Get(_ActorConfig.Name);

            TexTexture _Texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(_ActorConfig.ImageIcon, _ActorConfig.ImageAtlas);
            if (_Texture != null)
            {
                _Texture.setUITexture(MonsterHeadTexture[0]);
            }
        }
        if (_levelContentConfig.Monster2 != 0)
        {
            ActorCommonConfig _ActorConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_levelContentConfig.Monster2);
            MonsterNameLabel[1].text = Localization.instance.Get(_ActorConfig.Name);

            TexTexture _Texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(_ActorConfig.ImageIcon, _ActorConfig.ImageAtlas);
            if (_Texture != null)
            {
                _Texture.setUITexture(MonsterHeadTexture[1]);
            }
        }
        if (_levelContentConfig.Monster3 != 0)
        {
            ActorCommonConfig _ActorConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_levelContentConfig.Monster3);
            MonsterNameLabel[2].text = Localization.instance.Get(_ActorConfig.Name);

            TexTexture _Texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(_ActorConfig.ImageIcon, _ActorConfig.ImageAtlas);
            if (_Texture != null)
            {
                _Texture.setUITexture(MonsterHeadTexture[2]);
            }
        }
        if (_levelContentConfig.Monster4 != 0)
        {
            ActorCommonConfig _ActorConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_levelContentConfig.Monster4);
            MonsterNameLabel[3].text = Localization.instance.Get(_ActorConfig.Name);

            TexTexture _Texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(_ActorConfig.ImageIcon, _ActorConfig.ImageAtlas);
            if (_Texture != null)
            {
                _Texture.setUITexture(MonsterHeadTexture[3]);
            }
        }
    }

    /// <summary>
    /// Entry point for callers. It loads player progress and static config for the id and stores
    /// the difficulty used for the title suffix. It then refreshes the UI and broadcasts
    /// Select_Level with this LevelInfo and a null GameObject.
    /// </summary>
    public void SetLevelConfigId(int id, LevelDifficultType difficultyType)
    {
        _LevelConfigId = id;
        _LevelInfor = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[_LevelConfigId];
        _LevelConfig = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(_LevelConfigId);
        _LevelDifficultyType = difficultyType;
        RefreshUI();
        Singleton<NotificationMG>.Ins.Broadcast<LevelInfo, GameObject>(AllEvent.Select_Level, _LevelInfor, null);
    }
}
