/*
 * Queues and shows popup alerts, and survives scene loads. The addPopGameAlert overloads wrap
 * incoming data in an AlertDataObject. Proviso-none and logout alerts show at once. Other alerts
 * go to one of two channels, and each channel shows one alert and holds later ones until it is
 * closed. An alert shows only if its proviso type is in the supported list. That list is rebuilt
 * by JumpToAppointUI, which runs one second after the last panel-jump event. CloseFristAlert and
 * CloseSecondAlert show the next queued supported alert for their channel. PopGameAlert turns an
 * alert into a broadcast or a new UI object according to its alert type.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cmd;

public class AlertMsgData : BaseMonoMG<AlertMsgData> {
    /// <summary>
    /// Alerts waiting for the second channel, in arrival order. PopAlertSecondDataList takes the
    /// earliest supported one, so an unsupported entry can be passed by later ones.
    /// </summary>
    protected List<AlertDataObject> m_SecondDataMsg;
    protected List<AlertDataObject> m_FristDataMsg;
    /// <summary>
    /// Proviso types that may show on the current panel. The list stays empty until JumpToAppointUI
    /// first runs, so until then every first- or second-channel alert is queued.
    /// </summary>
    protected List<ProvisoAlertType> m_SupportAlertMsg;
    /// <summary>
    /// Time of the last panel-jump event. Starting at 1970 means the first event is never treated
    /// as a quick repeat.
    /// </summary>
    protected DateTime m_DataTime;
    /// <summary>
    /// Panel whose supported list is currently applied, while m_PanelType is the latest panel
    /// requested by an event. JumpToAppointUI skips its work when the two match.
    /// </summary>
    protected PanelType m_CurPanelType;
    protected PanelType m_PanelType;

    /// <summary>
    /// True while an alert shown through that channel is open. Each flag is set when an alert shows
    /// and is cleared only by the matching Close method or by Clear.
    /// </summary>
    protected bool m_SecondAlertStatus;
    protected bool m_FristAlertStatus;

    /// <summary>
    /// Set once a logout alert has shown. From then on addPopGameAlert drops everything until Clear
    /// resets the flag.
    /// </summary>
    protected bool m_SystemLogout;

    void Awake()
    {
        // Passing the component keeps its game object alive across scene loads, so the queues and
        // flags persist between scenes.
        DontDestroyOnLoad(this);

        m_SecondDataMsg = new List<AlertDataObject>();
        m_FristDataMsg = new List<AlertDataObject>();
        m_SupportAlertMsg = new List<ProvisoAlertType>();

        m_DataTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        m_CurPanelType = PanelType.count;
        m_PanelType = PanelType.Default;

        m_SecondAlertStatus = false;
        m_FristAlertStatus = false;
        m_SystemLogout = false;
    }

    private void Start()
    {
        // Panel-jump events drive the supported list through ReceiveJumpToAppointUI. OnDestroy
        // removes both handlers again, so these registrations and the removals there must stay
        // matched.
        EventMG.GameEvent.AddFunc(GameEventType.JumpToAppointUI, ReceiveJumpToAppointUI);
		EventMG.SysEvent.AddFunc(SysEventType.QuestSys_AchieveMainQuest, AchieveMainQuestPopBox);
    }

    private void OnDestroy()
    {
        EventMG.GameEvent.DelFunc(GameEventType.JumpToAppointUI, ReceiveJumpToAppointUI);
		EventMG.SysEvent.DelFunc(SysEventType.QuestSys_AchieveMainQuest, AchieveMainQuestPopBox);
    }

    public void Init()
    {
    }

    /// <summary>
    /// Wraps an item list in AlertDataBaseTwo. PopGameAlert reads this kind of data only for
    /// kPopObtainedBox. It casts the data of kPopNormal, kPopWithCombatEventData, kPopAchieveBox
    /// and kPopFightChangedBox to AlertDataBaseOne, so pairing this overload with those types fails
    /// when the alert shows.
    /// </summary>
    public void addPopGameAlert(ProvisoAlertType aProvisoType, GameAlertType aAlertType, MsgAlertType aMsgType, List<ItemData_Response> aList)
    {
        AlertDataBaseTwo tData = new AlertDataBaseTwo();
        tData._list = aList;

        AlertDataObject tAlertData = new AlertDataObject();
        tAlertData._provisoType = aProvisoType;
        tAlertData._alertType = aAlertType;
        tAlertData._msgType = aMsgType;
        tAlertData._data = tData;
        addPopGameAlert(tAlertData);
    }

    /// <summary>
    /// Wraps combat event data and up to two callbacks in AlertDataBaseOne. The callbacks reach the
    /// popup only through PopNormal and PopWithCombatEventData; the other alert types ignore them.
    /// </summary>
    public void addPopGameAlert(ProvisoAlertType aProvisoType, GameAlertType aAlertType, MsgAlertType aMsgType, CombatEventData aEventData, MsgPanelBoxDelegate aDelegate1 = null, MsgPanelBoxDelegate aDelegate2 = null)
    {
        DebugEx.PDebug("AlertMsgData addPopGameAlert :" + aProvisoType.ToString());

        AlertDataBaseOne tData = new AlertDataBaseOne();
        tData._eventData = aEventData;
        tData._delegate1 = aDelegate1;
        tData._delegate2 = aDelegate2;

        AlertDataObject tAlertData = new AlertDataObject();
        tAlertData._provisoType = aProvisoType;
        tAlertData._alertType = aAlertType;
        tAlertData._msgType = aMsgType;
        tAlertData._data = tData;

        addPopGameAlert(tAlertData);
    }

    /// <summary>
    /// Routes one alert. Example: a first-channel kProvisoTwoAlert arrives on the InBattle panel,
    /// where only None and One are supported. It goes into m_FristDataMsg and shows when
    /// JumpToAppointUI later applies a panel that adds Two, or when the channel is next closed on
    /// such a panel.
    /// </summary>
    public void addPopGameAlert(AlertDataObject aData)
    {
        if (m_SystemLogout)
            return;
                
        // Proviso-none alerts bypass both channels. They show at once and leave the status flags
        // untouched, so they never block other alerts or wait.
        if (aData._provisoType == ProvisoAlertType.kProvisoNoneAlert)
        {
            PopGameAlert(aData);
        }
        else if (aData._provisoType == ProvisoAlertType.kProvisoLogoutAlert)
        {
            // The flag is set after showing, so the logout alert itself still appears, and every
            // later alert is dropped without being queued.
            PopGameAlert(aData);
            m_SystemLogout = true;
        }
        else if (aData._msgType == MsgAlertType.kMsgFristAlert)
        {
            // Shows only when the channel is idle and the type is supported for the current panel.
            // Otherwise the alert waits in the queue, even a supported one, behind the open alert.
            if (!m_FristAlertStatus & IsExistSupportAlert(aData._provisoType))
            {
                PopGameAlert(aData);
                m_FristAlertStatus = true;
            }
            else
                m_FristDataMsg.Add(aData);
        }
        else if (aData._msgType == MsgAlertType.kMsgSecondAlert)
        {
            // Same rule for the second channel. An alert whose message type is neither first nor
            // second, and whose proviso is neither none nor logout, matches no branch and is not
            // kept.
            if (!m_SecondAlertStatus & IsExistSupportAlert(aData._provisoType))
            {
                PopGameAlert(aData);
                m_SecondAlertStatus = true;
            }
            else
                m_SecondDataMsg.Add(aData);
        }        
    }

    public void CloseSecondAlert()
    {
        // Must be called when the open second-channel alert closes. Without it, every later
        // second-channel alert stays queued.
        m_SecondAlertStatus = false;
        PopAlertSecondDataList();
    }

    public void CloseFristAlert()
    {
        m_FristAlertStatus = false;
        PopAlertFristDataList();
    }

    protected bool IsExistSupportAlert(ProvisoAlertType aType)
    {
        return m_SupportAlertMsg.Contains(aType);
    }

    protected void PopAlertSecondDataList()
    {
        // Scans in arrival order and shows only the earliest supported alert. The break is
        // required, because removing from the list inside foreach would make the next enumeration
        // step throw.
        if (m_SecondDataMsg != null)
        {
            foreach (AlertDataObject tData in m_SecondDataMsg)
            {
                if (IsExistSupportAlert(tData._provisoType))
                {
                    PopGameAlert(tData);
                    m_SecondAlertStatus = true;
                    m_SecondDataMsg.Remove(tData);
                    break;
                }
            }
        }
    }

    protected void PopAlertFristDataList()
    {
        // Same scan for the first channel.
        if (m_FristDataMsg != null)
        {
            foreach (AlertDataObject tData in m_FristDataMsg)
            {
                if (IsExistSupportAlert(tData._provisoType))
                {
                    PopGameAlert(tData);
                    m_FristAlertStatus = true;
                    m_FristDataMsg.Remove(tData);
                    break;
                }
            }
        }
    }

    protected void PopGameAlert(AlertDataObject aData)
    {
        DebugEx.PDebug("AlertMsgData PopGameAlert :" + aData._alertType.ToString());

        // The data must match the alert type. kPopAchieveBox expects an EventData in the event's
        // m_FirstObject, and kPopFightChangedBox expects a boxed int there. kPopCombatUI and
        // unknown types show nothing.
        switch (aData._alertType)
        {
            case GameAlertType.kPopNormal:
                PopNormal((AlertDataBaseOne)aData._data);
                break;
            case GameAlertType.kPopWithCombatEventData:
                PopWithCombatEventData((AlertDataBaseOne)aData._data);
                break;
            case GameAlertType.kPopCombatUI:
                break;
            case GameAlertType.kPopAchieveBox:
                PopAchieveBox((EventData)((AlertDataBaseOne)aData._data)._eventData.m_FirstObject);
                break;
            case GameAlertType.kPopFightChangedBox:
                PopFightChangedBox((int)((AlertDataBaseOne)aData._data)._eventData.m_FirstObject);
                break;
            case GameAlertType.kPopObtainedBox:
                PopObtainedBox((AlertDataBaseTwo)aData._data);
                break;
            default:
                break;
        }
    }

    protected void PopNormal(AlertDataBaseOne aBaseData)
    {
        // m_FirstObject must be a boxed int, since unboxing to int fails for any other type. It is
        // broadcast together with both callbacks, which may be null.
        NotificationMG.Ins.Broadcast<int, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message, (int)aBaseData._eventData.m_FirstObject, aBaseData._delegate1, aBaseData._delegate2);
    }

    protected void PopWithCombatEventData(AlertDataBaseOne aBaseData)
    {
        NotificationMG.Ins.Broadcast<CombatEventData, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message_With_CombatEventData, aBaseData._eventData, aBaseData._delegate1, aBaseData._delegate2);
    }

    void PopFightChangedBox(int aNum)
    {
        // Wraps the number in a new CombatEventData with a fixed first argument. It then shows it
        // through the same popup event as PopWithCombatEventData, without callbacks.
        CombatEventData tEventData = new CombatEventData(210100101, aNum);
        NotificationMG.Ins.Broadcast<CombatEventData, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message_With_CombatEventData, tEventData, null, null);
    }

    void PopCombatUI(AlertDataBaseOne aBaseData)
    {

    }

    void PopAchieveBox(EventData aData)
    {        
        // m_FirstObject is a boxed int naming the box kind. m_SecondObject must be a string for
        // Achieve and MainTask, and a boxed int for HeroUnlock and SystemUnlock. Each box is
        // placed at the same fixed local position, and unknown kinds show nothing.
        PopWaitBoxType aType = (PopWaitBoxType)(int)aData.m_FirstObject;
        switch (aType)
        {
            case PopWaitBoxType.Achieve:
                GameObject tAchieveObj = UiFactory.Ins.ShowUIWithoutUpdateZ(UiPrefabName.AchievementPopBox, UIEffectType.None);
                tAchieveObj.transform.localPosition = new Vector3(0, 0, -2744);
                tAchieveObj.GetComponent<AchievementPopBoxLogic>()._achieveName.text = (string)aData.m_SecondObject;
                break;
            case PopWaitBoxType.HeroUnlock:
                GameObject tHeroUnlockObj = UiFactory.Ins.ShowUIWithoutUpdateZ(UiPrefabName.HeroUnlockPopBox, UIEffectType.None);
                tHeroUnlockObj.transform.localPosition = new Vector3(0, 0, -2744);
                tHeroUnlockObj.GetComponent<HeroUnlockPopBoxLogic>().SetHeroData((int)aData.m_SecondObject);
                break;
            case PopWaitBoxType.SystemUnlock:
                GameObject tSystemUnlockObj = UiFactory.Ins.ShowUIWithoutUpdateZ(UiPrefabName.SystemOpenedPopBox, UIEffectType.None);
                tSystemUnlockObj.transform.localPosition = new Vector3(0, 0, -2744);
                tSystemUnlockObj.GetComponent<SystemOpenedPopBox>().SetData((int)aData.m_SecondObject);
                break;
            case PopWaitBoxType.MainTask:
                GameObject tMainTaskObj = UiFactory.Ins.ShowUIWithoutUpdateZ(UiPrefabName.MainTaskPopBox, UIEffectType.None);
                tMainTaskObj.transform.localPosition = new Vector3(0, 0, -2744);
                tMainTaskObj.GetComponent<MainTaskPopBox>().SetData((string)aData.m_SecondObject);
                break;
            default:
                break;
        }
    }

    void PopObtainedBox(AlertDataBaseTwo aBaseData)
    {
        // The award list goes to the shared award controller first; the modal box itself gets no
        // data from here.
        GlobalMG.Ins.m_AwardController.SetAwardItemList(aBaseData._list);
        UiFactory.Ins.ShowModalUI(UiPrefabName.AwardPopBox, false, UIEffectType.None);
    }

    void ReceiveJumpToAppointUI(System.Object aObj)
    {
        // aObj must be a boxed int of a panel type. Example: a jump to Store at 0 s and a jump to
        // MainScene 0.4 s later cancels the pending call. JumpToAppointUI then runs once, at 1.4
        // s, with MainScene, and Store is never applied.
        m_PanelType = (PanelType)(int)aObj;
        DateTime tNow = DateTime.Now;
        TimeSpan ts = tNow.Subtract(m_DataTime);
        if (ts.TotalSeconds < 1)     // 通知间隔小于 1 秒，认为用户点击返回。
            CancelInvoke("JumpToAppointUI");

        m_DataTime = tNow;
        // Invoke finds the method by its name, so renaming JumpToAppointUI breaks the delayed call
        // silently.
        Invoke("JumpToAppointUI", 1f);
    }

    void AchieveMainQuestPopBox(System.Object aObj)
    {
    }

    protected void JumpToAppointUI()
    {
        // Repeated events for the panel already applied change nothing and do not drain the
        // queues.
        if (m_CurPanelType == m_PanelType)
            return;
        m_CurPanelType = m_PanelType;

        // None and One are always supported. Two is added for the panels listed below, while
        // InBattle and any unlisted panel support only None and One.
        m_SupportAlertMsg.Clear();
        m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoNoneAlert);
        m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoOneAlert);

        switch (m_PanelType)
        {
            case PanelType.Wujinzhita:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Kuangkeng:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Jinjichang:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Shilianchang:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.JiuGuan:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.BraveMaze:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Store:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Charge:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Role:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Guild:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Blacksmith:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Friend:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Risk:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Rank:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Log:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Achievement:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Settting:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.RongLu:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.SystemFirstHero:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.SystemSecondHero:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.SystemThirdHero:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.SystemFourth:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.SystemGemcombine:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.SystemGemMount:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.SystemStrength:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.SystemEvolve:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.SystemReform:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.SystemTraining:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.RoleSkill:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.BraveMazeJuRen:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.RoleEvolve:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Quest:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.MainScene:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
			case PanelType.RoleQueue:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.InBattle:
                break;
            case PanelType.HireSuccess:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            case PanelType.Levelsubpanel:
                m_SupportAlertMsg.Add(ProvisoAlertType.kProvisoTwoAlert);
                break;
            default:
                break;
        }

        // Only idle channels are drained, second before first. A channel with an open alert drains
        // later through its Close method.
        if (!m_SecondAlertStatus)
            PopAlertSecondDataList();
        if (!m_FristAlertStatus)
            PopAlertFristDataList();
    }

    public void Clear()
    {
        m_SecondDataMsg.Clear();
        m_FristDataMsg.Clear();
        m_SupportAlertMsg.Clear();

        // Setting the current panel to count and the requested one to Default makes the
        // JumpToAppointUI call below rebuild the list. Default is not a listed case, so only None
        // and One end up supported.
        m_CurPanelType = PanelType.count;
        m_PanelType = PanelType.Default;

        m_FristAlertStatus = false;
        m_SecondAlertStatus = false;

        // Clearing this lets alerts through again after a logout alert.
        m_SystemLogout = false;
        JumpToAppointUI();
    }
}
