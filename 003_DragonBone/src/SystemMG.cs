/*
 * Tracks which main-menu systems are open for the player's corps level, using the mercenary config
 * table. Init first builds the open flags, closing each entry whose level is not yet reached and
 * registering an unlock callback for it, then works out the next system to open. When an unlock
 * fires, OnUnLockSystem opens the flag, tells the guide and the single registered listener, and
 * may show a popup. It also stores simple UI state and sets or counts role grid and out-fight grid
 * flags in DataCenter.
 */
using UnityEngine;

public class SystemMG : Singleton<SystemMG> 
{
    /// <summary>
    /// Open flags indexed by MaimSceneMenuType values, so every SystemID in the mercenary table and
    /// every type passed in must be below MaimSceneMenuType.count.
    /// </summary>
    bool[] SystemIfOpen = new bool[(int)MaimSceneMenuType.count];
    /// <summary>
    /// A single listener, called with the menu type of each unlocked system; SetSystemOpenDelegate
    /// replaces any earlier one.
    /// </summary>
    private System.Action<MaimSceneMenuType> m_delegate;
    /// <summary>
    /// Config id from the last unlock callback, read later by PopSystemOpenedPanel.
    /// </summary>
    private int configId;
    /// <summary>
    /// Set when an unlock needs the popup, and cleared once it is shown.
    /// </summary>
    private bool HasNotPop = false;
    private UiSystemState m_UiSystemState;
    private bool IsInlay = false;
    public void Init()
    {
        SystemIfOpenInit();

        UpdateNextOpenSystemData();
    }
    private void SystemIfOpenInit()
    {
        // Everything starts open; each entry whose required level Value is above the player's
        // corps level is closed, and its unlock is watched with OnUnLockSystem as the callback.
        int Count = SystemIfOpen.Length;
        for (int i = 0; i < Count; i++)
        {
            SystemIfOpen[i] = true;
        }
        foreach (var item in Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfig().Values)
        {
            if (DataCenter.Ins.m_PlayerData._CorpsLevel < item.Value)
            {
                SystemIfOpen[item.SystemID] = false;
                if (Singleton<UnLockMG>.Ins != null)
                    Singleton<UnLockMG>.Ins.CheckSystemUnLock(item.ID, OnUnLockSystem);
            }
        }
    }
    public void SetUiSystemState(UiSystemState state)
    {
        m_UiSystemState = state;
    }
    public UiSystemState GetUiSystemState()
    {
        return m_UiSystemState;
    }
    public bool GetBlacksmithIsInlay()
    {
        return IsInlay;
    }

    public void SetBlacksmithIsInlay(bool state)
    {
        IsInlay = state;
    }
    public void OpenSystemIfOpen(MaimSceneMenuType type)
    {
        SystemIfOpen[(int)type] = true;
    }
    public bool GetSystemIfOpen(MaimSceneMenuType type, bool IsCheckAndPop = false)
    {
        // For a closed system, only the first config with that system id is looked up, and only to
        // show its message when IsCheckAndPop is true; the flag returned does not change.
        if (!SystemIfOpen[(int)type])
        {
            foreach (MercenaryConfig config in Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfig().Values)
            {
                if (config.SystemID == (int)type)
                {
                    if (IsCheckAndPop)
                    {
                        //弹框!
                        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(config.MessageID));
                    }
                    break;
                }
            }
        }
        return SystemIfOpen[(int)type];
    }
    public void UpdateNextOpenSystemData()
    {
        DataCenter.Ins.m_NextOpendSystemData = FindNextOpenSystem();
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Next_Open_System_Update);
    }
    public void OpenRoleGrid(int hasopend)
    {
        GameRoleSystemUiData data = DataCenter.Ins.mGameRoleSystemUiData;
        data.hasOpenLockNum = hasopend;
        // The first hasopend grids are unlocked and the rest locked; e.g. 2 with four grids gives
        // open, open, locked, locked, and 0 or less locks all.
        for (int i = 0; i < data.mRoleGridInfoList.Count; i++)
            if (i < hasopend)
            {
                data.mRoleGridInfoList[i].IsOpenLock = true;
            }
            else
            {
                data.mRoleGridInfoList[i].IsOpenLock = false;
            }
    }
    public void InitOpenOutFightGrid(int hasopend)
    {
        GameRoleSystemUiData data = DataCenter.Ins.mGameRoleSystemUiData;
        for (int i = 0; i < data.mOutFightGrid.Length; i++)
        {
            if (i < hasopend)
            {
                data.mOutFightGrid[i] = true;
            }
            else
            {
                data.mOutFightGrid[i] = false;
            }
        }
    }

    public int GetOpenedOutFightGridNum()
    {
        // Counts the true flags, which equals the hasopend given to InitOpenOutFightGrid when it
        // is between 0 and the array length.
        int num = 0;
        GameRoleSystemUiData data = DataCenter.Ins.mGameRoleSystemUiData;
        for (int i = 0; i < data.mOutFightGrid.Length; i++)
        {
            if (data.mOutFightGrid[i])
            {
                num++;
            }
        }
        return num;
    }

    public void SetSystemOpenDelegate(System.Action<MaimSceneMenuType> dele)
    {
        m_delegate = dele;
    }
    private void OnUnLockSystem(object _Data)
    {
        // The callback data is a mercenary config id; an id missing from the table, or a SystemID
        // of 0, opens no system.
        configId = (int)_Data;
        int SystemID = 0;
        if (Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfig().ContainsKey(configId))
        {
            SystemID = Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfigByKey(configId).SystemID;
        }                        
        if (SystemID != 0)
        {
            OpenSystemIfOpen((MaimSceneMenuType)SystemID);
            if (NewGuideMainScene.instance != null)
            {
                NewGuideMainScene.instance.Initialize();
            }
            if (m_delegate != null)
            {
                m_delegate((MaimSceneMenuType)SystemID);
            }
        }
        // The popup is shown only for configs whose IfCapion is nonzero.
        if (Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfigByKey(configId).IfCapion == 0) return;
        HasNotPop = true;
        PopSystemOpenedPanel();
    }

    private MercenaryConfig FindNextOpenSystem()
    {
        // A Value of 100 marks "none found". The loop stops at the first entry with Value 100 or
        // more, so later entries are not considered. It picks the smallest Value above the corps
        // level among visible entries: level 10 with values 5, 12 and 15 gives 12.
        MercenaryConfig mConfig = new MercenaryConfig();
        mConfig.Value = 100;
        foreach (MercenaryConfig config in Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfig().Values)
        {
            if (config.Visable == 0) continue;
            if (config.Value >= 100)//100都是额外开启相关Panel
            {
                break;
            }
            if (config.Value > DataCenter.Ins.m_PlayerData._CorpsLevel && config.Value < mConfig.Value)
            {
	            mConfig = config;
            }
        }

        if (mConfig.Value == 100)
        {
            return null;
        }
        return mConfig;
    }
    private void PopSystemOpenedPanel()
    {
        if (HasNotPop)
        {
            // The popup carries the config id of the system just unlocked.
            CombatEventData _Data = new CombatEventData(new EventData(PopWaitBoxType.SystemUnlock, configId));
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoTwoAlert, GameAlertType.kPopAchieveBox, MsgAlertType.kMsgFristAlert, _Data);
            HasNotPop = false;
        }
    }

}
