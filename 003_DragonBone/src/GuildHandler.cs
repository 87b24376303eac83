/*
 * Client-side guild screens and their server replies. Message handlers decode protobuf replies and
 * pass the result to whichever panel is open, found through static s_Instance fields. Each panel
 * sets its field in Start and clears it in OnDestroy, so a reply that arrives while no panel is
 * open is dropped. The guild instance panel shows the level, remaining attempts, cost and drops,
 * and sends upgrade and enter requests. It changes local data only when the matching reply comes
 * back. The guild level combat logic counts escapes and kills and reports the result, and a member
 * popup offers rank actions based on the viewer's post.
 */
using UnityEngine;
using ProtoBuf;
using Cmd;
using System;
using System.Collections.Generic;
using Net;

/// <summary>
/// On an error code or an empty buffer, data stays null, but the detail screen is still called with
/// it, so OnReceiveGuildLogsData must accept a null log list.
/// </summary>
public class CP_LOAD_GUILDLOG_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        GuildLogList data = null;
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            data = ProtoBuf.SerializerFunc.Deserialize<GuildLogList>(_MsgBuffer);
        }
        if (GuildDetailLogic.s_Instance != null)
        {
            GuildDetailLogic.s_Instance.OnReceiveGuildLogsData(data);
        }
    }
}

public class CP_UPDATE_GUILD_Handler : IBaseMsgHandler
{
    /// <summary>
    /// Acts only when the reply succeeded, has a body and the detail screen is open: it pops an
    /// alert built from the new guild level as a string, then passes the response on. Any other
    /// case is dropped without feedback.
    /// </summary>
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Guild_Response reponse_data = null;
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            reponse_data = ProtoBuf.SerializerFunc.Deserialize<Guild_Response>(_MsgBuffer);
        }
        if (GuildDetailLogic.s_Instance != null && reponse_data != null)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
                GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone,
                new CombatEventData(210100076, reponse_data.guildlv.ToString(), false, false));
            GuildDetailLogic.s_Instance.OnReceiveGuildData(reponse_data);
        }
    }
}

public class CP_EXIT_GUILD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // Exit and disband both clear local membership through the same ExitGuild call; a nonzero
        // error leaves the guild data as it was.
        if (_usErrorcode != 0) { return; }
        Singleton<DataCenter>.Ins.m_GuildData.ExitGuild();
    }
}

public class CP_DISBAND_GUILD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0) { return; }
        Singleton<DataCenter>.Ins.m_GuildData.ExitGuild();
    }
}

public class CP_LOAD_GUILDMEMBER_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // The member list is decoded only when the detail screen exists to receive it.
        if (_usErrorcode != 0) { return; }
        if (GuildDetailLogic.s_Instance != null)
        {
            GuildMemberList data = ProtoBuf.SerializerFunc.Deserialize<GuildMemberList>(_MsgBuffer);
            GuildDetailLogic.s_Instance.OnReceiveGuildMemberData(data);
        }
    }
}

public class CP_GUILD_REVIEW_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0) { return; }
        if (GuildDetailLogic.s_Instance != null)
        {
            // The review reply is decoded as a single member record and passed to the notice
            // callback of the detail screen.
            GuildMemberData data = ProtoBuf.SerializerFunc.Deserialize<GuildMemberData>(_MsgBuffer);
            GuildDetailLogic.s_Instance.OnReceiveGuildNoticeData(data);
        }
    }
}

//工会公告
public class CP_GUILD_NOTICE_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0) { return; }
        if (GuildDetailLogic.s_Instance != null)
        {
        }
    }
}

public class CP_GUILD_ENERGY_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0) { return; }
        // The energy reply is decoded before the screen check, so it is decoded even when no
        // detail screen is open.
        Energy_Response data = SerializerFunc.Deserialize<Energy_Response>(_MsgBuffer);
        if (GuildDetailLogic.s_Instance != null)
        {
            GuildDetailLogic.s_Instance.OnReceiveGuildEnergyData(data);
        }
    }
}

/// <summary>
/// Panel for the guild instance: it shows the current instance level's configuration and sends
/// upgrade and enter requests. It updates its own state only when the matching reply handler calls
/// back into it.
/// </summary>
public class GuildInstanceScript : MonoBehaviour
{
    /// <summary>
    /// Reply handlers reach the panel through this field; null means the panel has not started or
    /// has been destroyed.
    /// </summary>
    public static GuildInstanceScript s_Instance;
    GameObject m_UpgradeButton;
    GameObject m_TopRightNode;

    void Start()
    {
        // The instance is set first, and m_TopRightNode and m_UpgradeButton are looked up before
        // the Update calls, because those methods dereference them.
        s_Instance = this;
        GameObject BackBtn = null;
        UnityUtility.FindChildTraversing(gameObject.transform, "BackButton", ref BackBtn);
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        GameObject EnterBtn = null;
        UnityUtility.FindChildTraversing(gameObject.transform, "EnterButton", ref EnterBtn);
        UIEventListener.Get(EnterBtn).onClick = OnEnterButtonClicked;
        m_TopRightNode = transform.Find("TopRightNode").gameObject;
        m_UpgradeButton = m_TopRightNode.transform.Find("Button").gameObject;
        UIEventListener.Get(m_UpgradeButton).onClick = OnUpgradeBtnClicked;
        UpdateGuildLevelInfo();
        UpdateUpGradeButton();
        UpdateEnterButton();
    }

    /// <summary>
    /// Scans every table entry and returns the first one whose level matches, or null when none
    /// does. Callers use the result without a check, so the table needs an entry for each level
    /// from 1 to the maximum, which is the range GetInstanceLevel yields.
    /// </summary>
    public UnionLevelConfig GetUnionInstanceConfigFromLevel(int iLevel)
    {
        UnionLevelTable table = Singleton<ConfigMG>.Ins.m_UnionLevelTable;
        foreach(KeyValuePair<int, UnionLevelConfig> config in table.GetConfig())
        {
            if(config.Value.UnionLevelLevel == iLevel)
            {
                return config.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Zero means not yet computed. If the table is empty, or all its levels are zero or below, the
    /// value stays 0 and every call rescans the table.
    /// </summary>
    int m_iInstanceMaxLevel = 0;
    int GetInstanceMaxLevel()
    {
        if(m_iInstanceMaxLevel == 0)
        {
            UnionLevelTable table = Singleton<ConfigMG>.Ins.m_UnionLevelTable;
            foreach(KeyValuePair<int, UnionLevelConfig> config in table.GetConfig())
            {
                // Keeps the largest level seen; for table levels 1, 2 and 3 the result is 3.
                m_iInstanceMaxLevel = Mathf.Max(m_iInstanceMaxLevel, config.Value.UnionLevelLevel);
            }
        }
        return m_iInstanceMaxLevel;
    }

    void UpdateUpGradeButton()
    {
        // Members without the UpgradeEvent power do not see the button at all, rather than seeing
        // it disabled.
        if(!Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.UpgradeEvent))
        {
            m_UpgradeButton.SetActive(false);
            return;
        }
        UIButton uiButton = m_UpgradeButton.GetComponentInChildren<UIButton>();
        UnionLevelConfig curLevelConfig = GetUnionInstanceConfigFromLevel(GetInstanceLevel());
        // Guild exp must reach the current level's exp cost. For example, with exp 500, cost 400
        // and level 3 of 5 the button is enabled, but at level 5 it is disabled whatever the exp.
        // This reads GuildDetailLogic.s_Instance, so the detail screen must be alive.
        uiButton.isEnabled = GuildDetailLogic.s_Instance.m_GuildData.guildexp >= curLevelConfig.UnionLevelExp;
        if (uiButton.isEnabled)
        {
            uiButton.isEnabled = GetInstanceLevel() < GetInstanceMaxLevel();
        }
        // The Background sprite is tinted white when enabled and gray otherwise; when the child is
        // absent, only isEnabled changes.
        Transform bg = m_UpgradeButton.transform.Find("Background");
        if (bg != null)
        {
            UISprite buttonSprite = bg.GetComponent<UISprite>();
            buttonSprite.color = uiButton.isEnabled ? Color.white : Color.gray;
        }
    }

    void UpdateEnterButton()
    {
        int instanceCount = GetInstanceCount();
        GameObject EnterBtn = null;
        // EnterButton is found again by traversal on each call instead of being kept in a field.
        UnityUtility.FindChildTraversing(gameObject.transform, "EnterButton", ref EnterBtn);
        UIButton uiButton = EnterBtn.GetComponentInChildren<UIButton>();
        UnionLevelConfig curLevelConfig = GetUnionInstanceConfigFromLevel(GetInstanceLevel());
        // Entering first requires at least one remaining attempt.
        uiButton.isEnabled = instanceCount > 0;
        if (uiButton.isEnabled)
        {
            // Entry also requires the current level to be within the table's maximum.
            uiButton.isEnabled = GetInstanceLevel() <= GetInstanceMaxLevel();
        }
        Transform bg = EnterBtn.transform.Find("Background");
        if (bg != null)
        {
            UISprite buttonSprite = bg.GetComponent<UISprite>();
            buttonSprite.color = uiButton.isEnabled ? Color.white : Color.gray;
        }
    }

    int GetInstanceLevel()
    {
        // Clamps the server value into 1..max. With max 5, a value of 0 gives 1, a value of 7
        // gives 5 and a value of 3 stays 3.
        int curLevel = Mathf.Clamp(GuildDetailLogic.s_Instance.m_GuildData.convfblv, 1, GetInstanceMaxLevel());
        return curLevel;
    }

    void IncInstanceLevel()
    {
        // Raises the raw stored value; because reads go through the clamp, the shown level stops
        // at the maximum even if this value goes past it.
        GuildDetailLogic.s_Instance.m_GuildData.convfblv += 1;
    }

    int GetInstanceCount()
    {
        return Singleton<DataCenter>.Ins.m_GuildData.NormalLevelCount;
    }

    void SubInstanceCount()
    {
        // Decrements the shared remaining-attempt count locally after a successful enter; no lower
        // bound is applied here.
        Singleton<DataCenter>.Ins.m_GuildData.NormalLevelCount -= 1;
    }

    string GetDropItemName(int id)
    {
        // Two-step lookup: the staff config id gives an item id, and that item's name key is
        // localized.
        UnionStaffConfig sconfig = Singleton<ConfigMG>.Ins.m_UnionStaffTable.GetConfigByKey(id);
        ItemConfig iconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(sconfig.ItemID);
        return Localization.instance.Get(iconfig.NameKey);
    }

    void SetDropItemIcon(GameObject node, int id, string childItem)
    {
        UnionStaffConfig sconfig = Singleton<ConfigMG>.Ins.m_UnionStaffTable.GetConfigByKey(id);
        ItemConfig iconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(sconfig.ItemID);
        // Same staff-to-item lookup as GetDropItemName, but draws the item's icon at 56x56 into
        // the named child of node.
        UnityUtility.SetChildObjectImage(node, childItem, iconfig.IconAtlas, iconfig.IconName, new Vector2(56, 56));
    }

    /// <summary>
    /// Redraws the whole panel from the current level's config: the title from the related level's
    /// name, the remaining count, the gold cost with its icon, the level label, three drop icons,
    /// the art and the description. It needs m_TopRightNode, which is set in Start.
    /// </summary>
    void UpdateGuildLevelInfo()
    {
        UnionLevelConfig curLevelConfig = GetUnionInstanceConfigFromLevel(GetInstanceLevel());
        LevelConfig levelConfig = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(curLevelConfig.RelateLevelID);
        UnityUtility.SetChildObjectLocalication(gameObject, "HeadTitle", levelConfig.LevelName);
        int remainCount = GetInstanceCount();
        UnityUtility.SetChildObjectValue(m_TopRightNode, "CountLabel", "剩余次数：" + remainCount.ToString());
        GameObject moneyNode = m_TopRightNode.transform.FindChild("MoneyNode").gameObject;
        ItemConfig iconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(120600001);
        // The cost icon is set only when the item config exists; the cost label below is filled
        // either way.
        if(iconfig != null)
        {
            UnityUtility.SetChildObjectImage(moneyNode, "ItemIcon", iconfig.IconAtlas, iconfig.IconName, new Vector2(40,40));
        }
        UnityUtility.SetChildObjectValue(moneyNode, "Label", curLevelConfig.CostGold.ToString());
        // Shows the clamped level, so it never shows more than the table's maximum.
        UnityUtility.SetChildObjectValue(m_TopRightNode, "LevelLabel", "副本等级：" + GetInstanceLevel().ToString() +" 级");
        GameObject itemNode = m_TopRightNode.transform.FindChild("ItemNode").gameObject;
        SetDropItemIcon(itemNode, curLevelConfig.DropStaffID1, "ItemIcon1");
        SetDropItemIcon(itemNode, curLevelConfig.DropStaffID2, "ItemIcon2");
        SetDropItemIcon(itemNode, curLevelConfig.DropStaffID3, "ItemIcon3");
        UnityUtility.SetChildObjectImage(gameObject, "InstanceImage", curLevelConfig.InsetAtlas, curLevelConfig.InsetName, new Vector2(266, 180));
        GameObject bgNode = transform.Find("BottomNode").gameObject;
        UnityUtility.SetChildObjectLocalication(bgNode, "DescLabel", curLevelConfig.LevelDesc);
    }

    void OnUpgradeBtnClicked(GameObject obj)
    {
        // Sends the upgrade request with no body; local exp and level change only when
        // CP_UPDATE_GUILDCONVFB_Handler calls ReceiveUpdateGuildInstance.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_UPDATE_GUILDCONVFB, null);
    }

    void OnDestroy()
    {
        s_Instance = null;
    }

    // Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// On a nonzero error nothing changes. On success, exp is reduced by the cost of the level
    /// before it is incremented, so the deduction must come before IncInstanceLevel. For example,
    /// exp 900 with a cost of 600 at level 2 leaves exp 300 at level 3. The button and the info are
    /// then redrawn for the new level.
    /// </summary>
    public void ReceiveUpdateGuildInstance(int iErrorCode)
    {
        if (iErrorCode == 0)
        {
            UnionLevelConfig curLevelConfig = GetUnionInstanceConfigFromLevel(GetInstanceLevel());
            GuildDetailLogic.s_Instance.m_GuildData.guildexp -= curLevelConfig.UnionLevelExp;
            // Asks the detail screen to refresh after the exp deduction and before the level
            // changes.
            GuildDetailLogic.s_Instance.UpdateShow();
            IncInstanceLevel();
            UpdateUpGradeButton();
            UpdateGuildLevelInfo();
        }
    }

    void OnEnterButtonClicked(GameObject obj)
    {
        // Sends the enter request with no body; the reply handler calls
        // ReceiveEnterLevelData(true) only on success.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_ENTER_GUILDCONVFB, null);
    }

    /// <summary>
    /// A false argument does nothing. On true, one attempt is used, the count label and enter
    /// button are refreshed, and then the start event is broadcast with the related level id of the
    /// current level.
    /// </summary>
    public void ReceiveEnterLevelData(bool bOK)
    {
        if (bOK)
        {
            SubInstanceCount();
            int instanceCount = GetInstanceCount();
            UnityUtility.SetChildObjectValue(m_TopRightNode, "CountLabel", "剩余次数：" + instanceCount.ToString());
            UpdateEnterButton();
            UnionLevelConfig curLevelConfig = GetUnionInstanceConfigFromLevel(GetInstanceLevel());
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Start_Guild_Normal_Level, curLevelConfig.RelateLevelID);
        }
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject);
    }

    /// <summary>
    /// Ignores the response data and only closes the panel.
    /// </summary>
    public void ReceiveDonateGuildData(Guild_Response reponse_data)
    {
        UiFactory.Ins.UnshowUI(gameObject);
    }
}

public class CP_ENTER_GUILDCONVFB_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // Errors, and replies that arrive with the panel closed, are dropped without feedback.
        if(_usErrorcode == 0 && GuildInstanceScript.s_Instance != null)
        {
            GuildInstanceScript.s_Instance.ReceiveEnterLevelData(true);
        }
    }
}

public class CP_UPDATE_GUILDCONVFB_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // Passes the error code on unchanged, widened from ushort to int, so
        // ReceiveUpdateGuildInstance decides what to do on failure.
        if (GuildInstanceScript.s_Instance != null)
        {
            GuildInstanceScript.s_Instance.ReceiveUpdateGuildInstance(_usErrorcode);
        }
    }
}

/// <summary>
/// Combat statistics for the guild level: it counts escaped and killed actors and ends the level
/// after enough escapes. Other events go to the base class.
/// </summary>
public class GuildLevelStatLogic : LevelStatLogic
{
    public static GuildLevelStatLogic CreateLevelStatGoblinLogic()
    {
        GameObject logicGo = GameObject.Find("GuildLevelStatLogic");
        if (logicGo == null)
        {
            logicGo = new GameObject("GuildLevelStatLogic");
        }

        // The GameObject is reused by name, but AddComponent adds a new component on each call, so
        // repeated calls put several of these components on one object.
        GuildLevelStatLogic logic = logicGo.AddComponent<GuildLevelStatLogic>();
        return logic;
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if (_combatData == null)
        {
            _combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }
        switch (eventName)
        {
            case CombatEvent.Actor_Action_Die:
                // data must be a boxed int, otherwise the cast throws. A value of 0 counts as an
                // escape, and anything else counts as a kill of targetid unless that id belongs to
                // a player actor.
                if((int)data == 0)
                {
                    Singleton<DataCenter>.Ins.m_CombatData.goblinEscaped++;
                    // Reaching 10 escapes sends Leave_Level and stops scene triggers. Because the
                    // test is >= rather than ==, any later escape event sends them again.
                    if(Singleton<DataCenter>.Ins.m_CombatData.goblinEscaped >= 10)
                    {
                        SendEventToLogic(CombatEvent.Leave_Level, 0, null);
                        SendEventToLogic(CombatEvent.Scene_Trigger_Stop, 0, null);
                    }
                }
                else
                {
                    int koPlayerId = targetid;
                    if (!Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Contains(koPlayerId))
                    {
                        Singleton<DataCenter>.Ins.m_CombatData.killed++;
                    }
                }
                break;
            default:
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        // Returns false for every event, handled or not.
        return false;
    }
}

/// <summary>
/// 胜利或者失败 副本专用
/// </summary>
public class GuildLevelWinOrLostLogic : LevelWinOrLoseLogic
{
    /// <summary>
    /// Filled lazily on the first event from DataCenter and used by the private helpers below.
    /// </summary>
    CombatData combatData;

    public static GuildLevelWinOrLostLogic CreateLevelWinOrLoseBossLogic()
    {
        GameObject logicGo = GameObject.Find("GuildLevelWinOrLostLogic");
        if (logicGo == null)
        {
            logicGo = new GameObject("GuildLevelWinOrLostLogic");
        }

        GuildLevelWinOrLostLogic logic = logicGo.AddComponent<GuildLevelWinOrLostLogic>();
        return logic;
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if (combatData == null)
        {
            combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }
        switch (eventName)
        {
            case CombatEvent.Exit_Level:
                // A "Retreat" string starts the delayed result path, any other string does
                // nothing, and a null shows the victory panel. A non-string object would make the
                // cast throw.
                if (data != null)
                {
                    //retreat
                    if ((string)data == "Retreat")
                    {
                        _StartBossCalc();
                    }
                }
                else
                {
                    UiFactory.Ins.ShowUI(UiPrefabName.ArcadeVictoryPanel, false, false, UIEffectType.None, true);
                }
                break;
            case CombatEvent.Network_Received_Level_result:
                // The result reply has arrived (raised by CP_EXTRACT_GUILDCONVFB_Handler), so the
                // reward step can start.
                isreturnedinfo = true;
                startReward();
                break;
            case CombatEvent.Level_Failed:
                _StartBossCalc();
                break;
            case CombatEvent.Leave_Level:
                // Leave_Level sends the result at once, while Level_Failed and Retreat go through
                // _StartBossCalc with a one-second delay.
                Singleton<DataCenter>.Ins.m_CombatData.isEnd = true;
                _SendCalResult();
                break;
            default:
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;

        }
        return false;
    }

    /// <summary>
    /// Sets isWon on this path too, disables control, hides the UI and stops events. It then
    /// schedules _SendCalResult after one second. Invoke finds the method by its name string, so
    /// renaming the method stops the call without a compile error.
    /// </summary>
    private void _StartBossCalc()
    {
        combatData.isWon = true;
        SendEventToCombat(CombatEvent.Role_Controller_Disable, 0);
        SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0);
        _StopAllEvent();
        Invoke("_SendCalResult", 1.0f);
    }

    private void _SendCalResult()
    {
        // Disable and hide are repeated here because Leave_Level calls this method directly,
        // without going through _StartBossCalc.
        SendEventToCombat(CombatEvent.Role_Controller_Disable, 0);
        SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0);
        playerMoveToCalebrate();
        GuildConvFB_Request guildFBRsp = new GuildConvFB_Request();
        // The kill count is offset by 10000; for example, 23 kills send 10023.
        guildFBRsp.num = 10000 + combatData.killed;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_EXTRACT_GUILDCONVFB, guildFBRsp);
        combatData.isWon = true;
    }
}

public class CP_EXTRACT_GUILDCONVFB_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // On success the result event is raised, which runs startReward in
        // GuildLevelWinOrLostLogic. On error the code is only logged, so the reward step never
        // starts.
        if (_usErrorcode == 0)
        {
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Network_Received_Level_result, 0, null);
        }
        else
        {
            UnityEngine.Debug.LogError("CP_EXTRACT_GUILDCONVFB server return error: " + _usErrorcode);
        }
    }
}

/// <summary>
/// Popup of actions on one guild member. The target is a static that is set before the panel
/// starts, and the list of available commands is laid onto up to five buttons.
/// </summary>
public class GuildPowerLogic : MonoBehaviour {
    /// <summary>
    /// Must be set before Start runs; if it is null, UpdateShow is skipped and no command button
    /// gets a click handler.
    /// </summary>
    public static Cmd.GuildMemberData s_DestGuildMemberData = null;
    public static GuildPowerLogic s_Instance = null;
    /// <summary>
    /// The order of this enum fixes the button label key, which is (int)command + 1 with a
    /// "Guild_Button_00" prefix; for example, Remove gives "Guild_Button_007".
    /// </summary>
    public enum EGuildPowerCommand
    {
        WatchMember,
        AddFriend,
        UpElite,
        UpSecondaryChairMan,
        DownElite,
        DownMember,
        Remove,
        Count,
    }
    /// <summary>
    /// Filled in UpdateShow; entry i belongs to the button named Button(i+1).
    /// </summary>
    List<EGuildPowerCommand> m_Commands = new List<EGuildPowerCommand>();

    void Start()
    {
        s_Instance = this;
        GameObject ExitBtn = transform.Find("BigButton").gameObject;
        UIEventListener.Get(ExitBtn).onClick = OnExitBtnClicked;
        if (s_DestGuildMemberData != null)
        {
            UpdateShow();
        }
    }

    void UpdateShow()
    {
        // Every viewer gets WatchMember and AddFriend. A chairman also gets one rank change chosen
        // by the target's post, plus Remove. A secondary chairman gets a rank change only for
        // Elite or Member targets, plus Remove. Any other post gets just the first two. A chairman
        // viewing an Elite gets five commands, the most possible.
        int myPost = Singleton<DataCenter>.Ins.m_GuildData.GetGuildPost();
        int destPost = s_DestGuildMemberData.guildpost;
        m_Commands.Add(EGuildPowerCommand.WatchMember);
        m_Commands.Add(EGuildPowerCommand.AddFriend);
        if (myPost == (int)EGuildPost.ChairMan)
        {
            if (destPost == (int)EGuildPost.SecondaryChairMan)
            {
                m_Commands.Add(EGuildPowerCommand.DownElite);
            }
            else if (destPost == (int)EGuildPost.Elite)
            {
                m_Commands.Add(EGuildPowerCommand.UpSecondaryChairMan);
                m_Commands.Add(EGuildPowerCommand.DownMember);
            }
            else if (destPost == (int)EGuildPost.Member)
            {
                m_Commands.Add(EGuildPowerCommand.UpElite);
            }
            m_Commands.Add(EGuildPowerCommand.Remove);
        }
        else if (myPost == (int)EGuildPost.SecondaryChairMan)
        {
            if (destPost == (int)EGuildPost.Elite)
            {
                m_Commands.Add(EGuildPowerCommand.DownMember);
            }
            else if (destPost == (int)EGuildPost.Member)
            {
                m_Commands.Add(EGuildPowerCommand.UpElite);
            }
            m_Commands.Add(EGuildPowerCommand.Remove);
        }

        GameObject go = transform.Find("BG").gameObject;
        float bgHeight = 0;
        if (go != null)
        {
            Vector3 scaleBG = go.transform.localScale;
            // The background's y scale grows with the command count: five commands give 274 and
            // two give 124.
            bgHeight = m_Commands.Count * 50 + 24;
            scaleBG.y = bgHeight;
            go.transform.localScale = scaleBG;
        }

        // Five fixed slots from Button1 to Button5; slots beyond the command count are hidden and
        // get no handler.
        for(int i = 0; i < 5; ++i)
        {
            GameObject button = transform.Find("Button" + (i + 1).ToString()).gameObject;
            if (i < m_Commands.Count)
            {
                UnityUtility.SetChildObjectLocalication(button, "Label", "Guild_Button_00" + ((int)m_Commands[i] + 1).ToString());
                UIEventListener.Get(button).onClick = OnCommandBtnClicked;
            }
            else
            {
                button.SetActive(false);
            }
        }

        Vector3 pos = transform.localPosition;
        pos.x = 120f;
        // Places the popup at x 120 and at the mouse height measured from the screen centre; on a
        // 720-high screen with the mouse at y 500, y becomes 140.
        pos.y = Input.mousePosition.y - (float)Screen.height * 0.5f;
        transform.localPosition = pos;
    }

    void OnExitBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject);
    }

    void OnCommandBtnClicked(GameObject obj)
    {
        // The index comes from the seventh character of the name: "Button3"[6] is '3', which gives
        // 2. This only works while button names end in a single digit.
        int btnIndex = obj.name[6] - '1';
        // WatchMember sends nothing. Every request carries the target's uid and current post, and
        // only the protocol differs by command. The popup closes after any click.
        if(m_Commands[btnIndex] == EGuildPowerCommand.AddFriend)
        {
            Singleton<GlobalMG>.Ins.m_FriendController.AddNewFriend(s_DestGuildMemberData.uid, null);
        }
        else if(m_Commands[btnIndex] == EGuildPowerCommand.DownElite 
            || m_Commands[btnIndex] == EGuildPowerCommand.DownMember)
        {
            Cmd.GuildMemberChange_Request request = new Cmd.GuildMemberChange_Request();
            request.uid = s_DestGuildMemberData.uid;
            request.post = s_DestGuildMemberData.guildpost;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_RELEGATE_GUILDMEMBER, request);
        }
        else if (m_Commands[btnIndex] == EGuildPowerCommand.Remove)
        {
            Cmd.GuildMemberChange_Request request = new Cmd.GuildMemberChange_Request();
            request.uid = s_DestGuildMemberData.uid;
            request.post = s_DestGuildMemberData.guildpost;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_DISMISS_GUILDMEMBER, request);
        }
        else if (m_Commands[btnIndex] == EGuildPowerCommand.UpElite 
            || m_Commands[btnIndex] == EGuildPowerCommand.UpSecondaryChairMan)
        {
            Cmd.GuildMemberChange_Request request = new Cmd.GuildMemberChange_Request();
            request.uid = s_DestGuildMemberData.uid;
            request.post = s_DestGuildMemberData.guildpost;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ELEVATE_GUILDMEMBER, request);
        }
        UiFactory.Ins.UnshowUI(gameObject);
    }

    public void UnShow()
    {
        UiFactory.Ins.UnshowUI(gameObject);
    }

    void OnDestroy()
    {
        s_Instance = null;
    }
}

public class CP_RELEGATE_GUILDMEMBER_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Cmd.GuildMemberData goal = null;
        // The buffer is decoded even on an error code, but the member is updated only on success
        // and when a body is present.
        bool isSucceeded = _usErrorcode == 0;
        if (_MsgBuffer != null)
        {
            goal = ProtoBuf.SerializerFunc.Deserialize<Cmd.GuildMemberData>(_MsgBuffer);
        }
        if (GuildDetailLogic.s_Instance != null && goal != null && isSucceeded)
        {
            GuildDetailLogic.s_Instance.UpdateGuildMember(goal);
        }
    }
}

public class CP_ELEVATE_GUILDMEMBER_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Cmd.GuildMemberData goal = null;
        // Same rule as the relegate handler: the member is updated only on success and when a body
        // was decoded.
        bool isSucceeded = _usErrorcode == 0;
        if (_MsgBuffer != null)
        {
            goal = ProtoBuf.SerializerFunc.Deserialize<Cmd.GuildMemberData>(_MsgBuffer);
        }
        if (GuildDetailLogic.s_Instance != null && goal != null && isSucceeded)
        {
            GuildDetailLogic.s_Instance.UpdateGuildMember(goal);
        }
    }
}

public class CP_DISMISS_GUILDMEMBER_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Cmd.GuildMemberData goal = null;
        bool isSucceeded = _usErrorcode == 0;
        if (_MsgBuffer != null)
        {
            goal = ProtoBuf.SerializerFunc.Deserialize<Cmd.GuildMemberData>(_MsgBuffer);
        }
        // On success the member is removed by uid. On failure with a body, the entry is
        // overwritten with the member data the server returned.
        if (GuildDetailLogic.s_Instance != null && goal != null)
        {
            if (isSucceeded)
            {
                GuildDetailLogic.s_Instance.RemoveGuildMember(goal.uid);
            }
            else
            {
                GuildDetailLogic.s_Instance.UpdateGuildMember(goal);
            }
        }
    }
}
