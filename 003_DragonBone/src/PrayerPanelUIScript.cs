/*
 * Opens and fills the prayer list. CP_LOAD_BLESSING_Handler ignores replies with an error code.
 * The first successful reply only sets a DataCenter flag; later replies open the PrayerPanel modal
 * and pass it the deserialized BlessingList, or null when there is no buffer. In Start,
 * PrayerPanelUIScript posts the enable event, keeps the prayer configs the player's VIP level
 * unlocks, hides the arrows and builds three scroll rows. ScrollItemDataChange matches each row's
 * config to a Blessing entry by templateidx, and OnDestroy posts the disable event.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CP_LOAD_BLESSING_Handler : IBaseMsgHandler
{
    public void HandleMsg(UInt16 _usErrorcode, byte[] _MsgBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0) {
            return ;
        }

        // The first successful load only sets this flag and opens nothing.
        if (!Singleton<DataCenter>.Ins.ms_bFirstLoadBlessingData) {
            Singleton<DataCenter>.Ins.ms_bFirstLoadBlessingData = true;
            return;
        }
       GameObject go = UiFactory.Ins.ShowModalUI( UiPrefabName.PrayerPanel ,true, UIEffectType.SwitchIn);

        if (_MsgBuff != null)
        {
            // A null buffer passes a null list, and every row then shows the no-data state.
            go.GetComponent<PrayerPanelUIScript>().setBlessingList(ProtoBuf.SerializerFunc.Deserialize<Cmd.BlessingList>(_MsgBuff));
        }else {
            go.GetComponent<PrayerPanelUIScript>().setBlessingList(null);
        }
    }
}

public class PrayerPanelUIScript : MonoBehaviour
{
    public GameObject     CloseBtn;                  // 关闭按钮
    public GameObject     PrayerList;                // 祷告列表
    public GameObject     ArrowLeft;                 // 左边三角形
    public GameObject     ArrowRight;                // 右边边三角形

    [HideInInspector]
    private UIDraggablePanelEx m_DraggablePanel = null;
	[HideInInspector]
    private GameObject m_CellItemNode = null;

    private Cmd.BlessingList            m_Request = null;
    /// <summary>
    /// Configs are listed in the order the table's Values enumerate.
    /// </summary>
    private List<QidaoConfig> m_QidaoList = new List<QidaoConfig>();
     
    //=========================================================================================//
    void Awake()
    {
    }

    // Use this for initialization
    void Start ()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Prayer,EventHandleType.Immediately, 
                                                                            EventHandleType.InUpdate);

        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClicked;

        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
        InitQidaoList();
        setArrow();
        InitDraggablePanel();
    }
    
    // 不再使用的时候执行
    void OnDestroy()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Prayer,null, EventHandleType.InUpdate);

    }

    // 初始化祷告列表
    private void InitQidaoList()
    {
        m_QidaoList.Clear();

        foreach (QidaoConfig qidaoConfig in Singleton<ConfigMG>.Ins.m_QidaoTable.GetConfig().Values)
        {
            // A config is listed when the player's VIPLevel is at least its UlockVip, and the one
            // ID named here is listed at every VIP level.
            if (Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel >= qidaoConfig.UlockVip || qidaoConfig.ID == 500000004)
            {
                m_QidaoList.Add(qidaoConfig);
            }
        }
    }

    // 设置是否显示左右按钮
    void setArrow(){
        // Always hides both arrows.
        showArrow(false);
    }

    // 显示或这隐藏左右按钮
    void showArrow(bool isShow){
        ArrowLeft.SetActive(isShow);
        ArrowRight.SetActive(isShow);
    }

    // 初始化列表
    void InitDraggablePanel()
    {
        // 创建英雄列表
        GameObject LineTemp = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(@"Prefab/UI/PrayerPanel/PrayerCell", typeof(GameObject)) as GameObject;
        // Only three row objects are created, and the panel rebinds them through
        // ScrollItemDataChange.
        for (int i = 0; i < 3; ++i)
        {
            GameObject tempLine = NGUITools.AddChild(PrayerList, LineTemp, true);
            tempLine.name = tempLine.name + i.ToString();
            m_DraggablePanel.AddChildGameObject(tempLine);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }
        UpdateDraggable();
    }

    //=========================================================================================//
    void OnCloseBtnClicked(GameObject go)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    // 刷数据调用函数
    void ScrollItemDataChange(GameObject uiObject, int iObjectIndex, int iDataIndex)
    {
        if (m_Request != null)
        {
            foreach (Cmd.Blessing bless in m_Request.list)
            {
				// Searches the list in a line for each row, and the first Blessing whose
				// templateidx matches the config ID wins.
				if (m_QidaoList[iDataIndex].ID == bless.templateidx){
					uiObject.GetComponent<PrayerCellUIScript>().setPlayerCellData(m_QidaoList[iDataIndex],gameObject,bless.total);
					// The remaining time is the entry's timestamp minus the current Unix time,
					// both as int. For example, timestamp 1000 at time 940 gives 60.
					uiObject.GetComponent<PrayerCellUIScript>().UpdateData(bless.count, (int)bless.timestamp - (int)UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now));
					return;
				}
            }
        }

        // Reached when there is no list or no matching entry: total -1, count 0 and time 0.
        uiObject.GetComponent<PrayerCellUIScript>().setPlayerCellData(m_QidaoList[iDataIndex], gameObject, -1);
        uiObject.GetComponent<PrayerCellUIScript>().UpdateData(0,0);
		
    }

    // 更新滚动条
    private void UpdateDraggable()
    {
		UnityUtility.ResetScrollListView(PrayerList,m_CellItemNode);
		
        if (m_DraggablePanel != null)
        {
            // One data row for each listed config.
            m_DraggablePanel.ItemMaxCount = m_QidaoList.Count;
            m_DraggablePanel.UpdateAllItems(true);
        }
    }

    public void setBlessingList(Cmd.BlessingList list)
    {
        m_Request = list;
    }

}
