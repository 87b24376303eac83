/*
 * Runs the maze list panel: it builds one MazeItemSlot per BraveConfig and handles buying extra
 * entries for a maze. Awake replaces the shared BraveMazeData, asks the server to load maze data
 * and listens for Brave_Maze_Update, which redraws every slot. A slot with no tries left calls
 * ResetBraveMaze, which prices the reset, checks tokens and asks for confirmation.
 * _OnResetBtnClicked then sends the request. _OnResetResult stores the new counts, reports the
 * token change and redraws the slots, which also replays the click on the reset maze.
 */
using Cmd;
using Net;
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MazePanelLogic : MonoBehaviour
{
    public GameObject MazeItemLayer;
    public GameObject Prefab;
    public GameObject BackBtn;
    private List<GameObject> BraveItems = new List<GameObject>();
    public UILabel title;
    public UILabel Des;
    /// <summary>
    /// Price of the pending reset, kept so _OnResetResult can report it as a token change.
    /// </summary>
    private int cost;
    /// <summary>
    /// Maze ID of the last reset offer; it is read when the reset result arrives and by every
    /// UpdateMazeInfo call.
    /// </summary>
    private int ClickBraveId;

    private void _OnResetBtnClicked()
    {
        // The result handler is registered just before sending and removes itself when the
        // response arrives, so each confirmed reset gets one callback.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_TOWER_BUYTIME, new EventCenterWithFunc<NetProtocol>.EventFunc(this._OnResetResult));
        TowerIdx_Request body = new TowerIdx_Request {
            toweridx = this.ClickBraveId
        };
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<TowerIdx_Request>(NetProtocol.CP_TOWER_BUYTIME, body);
    }

    private void _OnResetResult(object _Data)
    {
        // A new delegate for the same instance and method compares equal in C#, so this matches
        // the one added in _OnResetBtnClicked.
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_TOWER_BUYTIME, new EventCenterWithFunc<NetProtocol>.EventFunc(this._OnResetResult));
        ushort result = (ushort) EventData.First(_Data);
        if (result == 0)
        {
            OtherTower_Response response = SerializerFunc.Deserialize<OtherTower_Response>((byte[]) EventData.Second(_Data));
            // Server counts are copied only for a maze ID already known locally.
            if (Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos.ContainsKey(response.toweridx))
            {
                Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[response.toweridx].TriedTime = response.enter;
                Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[response.toweridx].ResetTime = response.reset;
                Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[response.toweridx].EnterCDStamp = response.cdtime;
            }
            BraveMazeInfo info = Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[this.ClickBraveId];
            // The entry time stamp is set to one minute before now as a Unix time, replacing the
            // server's cdtime.
            info.EnterCDStamp = ((int) UnityUtility.ConvertToUnixTimestamp(DateTime.Now)) - 60;
            // Listeners receive the token change as a negative amount, e.g. -90 for a reset
            // costing 90.
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -this.cost);
            this.UpdateMazeInfo();
        }
        else if (result == 11084)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100091, string.Empty, false, false), null, null);
        }
        else
        {
            Debug.LogError("CP_TOWER_BUYTIME server return error: " + result);
        }
    }

    private void Awake()
    {
        // Slots read barveInfos in SetItemData, and Awake runs before Start, so the data object
        // exists before MazeItemsInit builds them.
        Singleton<DataCenter>.Ins.m_BraveMazeData = new BraveMazeData();
        Singleton<DataCenter>.Ins.m_BraveMazeData.initialize();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_OTHERTOWER, null);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Brave_Maze_Update, new Callback(this.UpdateMazeInfo));
    }

    private void MazeItemsInit()
    {
        int num = 1;
        this.BraveItems.Clear();
        // Each slot gets its reset callback before SetItemData. Slots are named MazeItem1,
        // MazeItem2 and so on in the order the config values are enumerated.
        foreach (BraveConfig config in Singleton<ConfigMG>.Ins.m_BraveTable.GetConfig().Values)
        {
            GameObject item = NGUITools.AddChild(this.MazeItemLayer, this.Prefab, true);
            item.name = "MazeItem" + num.ToString();
            this.BraveItems.Add(item);
            item.GetComponent<MazeItemSlot>()._deleReset = new Action<int>(this.ResetBraveMaze);
            item.GetComponent<MazeItemSlot>().SetItemData(config);
            num++;
        }
        // Lays the newly added children out in the grid.
        this.MazeItemLayer.GetComponent<UIGrid>().Reposition();
    }

    private void OnBackBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(base.gameObject, UIEffectType.None);
        // Pairs with the UISys_EnableUI event posted in Start.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.BraveMaze, null, EventHandleType.InUpdate);
    }

    private void OnDestroy()
    {
        // Removes the listener added in Awake; the fresh delegate compares equal to it.
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Brave_Maze_Update, new Callback(this.UpdateMazeInfo));
    }

    private void ResetBraveMaze(int braveConfigId)
    {
        this.ClickBraveId = braveConfigId;
        int resetCost = Singleton<ConfigMG>.Ins.m_BraveTable.GetConfigByKey(braveConfigId).ResetCost;
        int resetTime = Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[braveConfigId].ResetTime;
        int costStep = Singleton<ConfigMG>.Ins.m_BraveTable.GetConfigByKey(braveConfigId).CostStep;
        int maxCost = Singleton<ConfigMG>.Ins.m_BraveTable.GetConfigByKey(braveConfigId).MaxCost;
        // A reset is offered while the resets so far do not exceed the VIP purchase limit;
        // otherwise an alert is shown.
        if (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.BraveMazeMaxBuyTimes) >= resetTime)
        {
            // The price grows by CostStep per earlier reset and is capped at MaxCost. With base 50
            // and step 20, 2 resets give 90, and 3 resets give 110, capped to a MaxCost of 100.
            this.cost = Math.Min(resetCost + (costStep * resetTime), maxCost);
            // When tokens are short, the resource check shows its own prompt and no confirmation
            // follows.
            if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, this.cost, true, 0, null))
            {
                // The message shows the price and the purchases left, which is the VIP limit minus
                // the resets so far.
                string str = string.Format(Localization.instance.Get("message_ui_00109"), this.cost, Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.BraveMazeMaxBuyTimes) - resetTime);
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000112, str, false, true), new MsgPanelBoxDelegate(this._OnResetBtnClicked), null);
            }
        }
        else
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100091), null, null);
        }
    }

    private void setPanelLabel()
    {
        this.title.text = Localization.instance.Get("prefabs_74_01");
    }

    private void Start()
    {
        UIEventListener.Get(this.BackBtn).onClick = new UIEventListener.VoidDelegate(this.OnBackBtnClick);
        this.MazeItemsInit();
        this.Des.text = Localization.instance.Get("maze_des_01");
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.BraveMaze, EventHandleType.Immediately, EventHandleType.InUpdate);
        this.setPanelLabel();
    }

    private void UpdateMazeInfo()
    {
        foreach (GameObject current in this.BraveItems)
        {
            if (current.GetComponent<MazeItemSlot>() != null)
            {
                current.GetComponent<MazeItemSlot>().RefreshUiData();
                current.GetComponent<MazeItemSlot>().RevertBuyWithBraveId(this.ClickBraveId);
            }
        }
    }
}
