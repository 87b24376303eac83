/*
 * Drives the activity notice window, which has a scrolling list of activity titles on the left and
 * the selected activity's text and reward text on the right. Start builds six reusable rows. If
 * DataCenter has no title list yet, it asks the server for one; otherwise it fills the rows and
 * selects the first. Both server replies come in through protocol handlers that Start registers
 * and OnDestroy removes. The list reply stores the titles in DataCenter and selects row 0, and the
 * detail reply caches one activity's info by template index. Selecting a row shows cached details
 * at once or requests them, then moves the highlight.
 */
using Net;
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActivityNoticePanelLogic : MonoBehaviour
{


    public GameObject CloseBtn;
    public GameObject ActivityItemNode;
    public UILabel m_Title;
    public UILabel m_Info;
    public UILabel m_awardInfo;
    public UILabel m_Activity_Mes_Title;
    public UILabel m_Activity_Award_Title;
    public UILabel m_No_Activity_Title;

    public GameObject ActivityInfoPanel;

	public GameObject ErrorNotice;

    private UIDraggablePanelEx m_DraggablePanel;
    private GameObject m_ItemNode;
    private GameObject m_ItemPrefab;

    /// <summary>
    /// The six pooled row objects made in Start. OnSelectItem walks only these to set or clear each
    /// row's highlight.
    /// </summary>
    private List<GameObject> m_Items = new List<GameObject>();
    /// <summary>
    /// Summary of the row last picked in OnSelectItem. It stays null until a list with at least one
    /// entry is selected, and until then detail replies are only cached.
    /// </summary>
    private Cmd.ActivitySimple m_CurrentActivity;
    void Start()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
        // Handlers are registered before any request is sent below, so a list reply always finds
        // its receiver.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_ACTIVITYSIMPLELIST, OnLoadActivityListSrvResponse);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_ACTIVITYSIMPLE, OnLoadActivitySimpleSrvResponse);

        //活动标题列表
        m_DraggablePanel = this.GetComponentInChildren<UIDraggablePanelEx>();

        m_ItemPrefab = InputOutputMG.Ins.LoadResource("Prefab/UI/Activity/ActivityNoticeItem");
        // Only six row objects exist, whatever the list length. The draggable panel reuses them
        // and calls ScrollItemDataChange to bind a row to a data index.
        for (int i = 0; i < 6; i++)
        {
            GameObject item = NGUITools.AddChild(ActivityItemNode, m_ItemPrefab, true);
            // Appending the loop index gives each clone a distinct name, with suffixes 0 to 5.
            item.name += i;
            m_Items.Add(item);
            m_DraggablePanel.AddChildGameObject(item);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);


        }
        //  如果没有获取的活动的标题
        //  向服务器请求活动的列表
        //  刷新界面内容
        if (Singleton<DataCenter>.Ins.m_ActivityNoticeDatas == null)
        {
            // A null list means no successful list reply has been stored yet. Once one is stored,
            // later windows skip this request and use the cached titles.
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ACTIVITYSIMPLELIST, null);

        }
        else
        {
            RefreshLeftContent();
            // Selecting row 0 shows or requests the first activity's details as soon as the window
            // opens.
            OnSelectItem(0);
        }

        setPanelLabel();
    }
    private void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_ACTIVITYSIMPLELIST, OnLoadActivityListSrvResponse);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_ACTIVITYSIMPLE, OnLoadActivitySimpleSrvResponse);
    }

    private void setPanelLabel()
    {
        m_Title.text = Localization.instance.Get("prefabs_01_01");
        m_Activity_Mes_Title.text = Localization.instance.Get("prefabs_01_02");
        m_Activity_Award_Title.text = Localization.instance.Get("prefabs_01_03");
        m_No_Activity_Title.text = Localization.instance.Get("prefabs_01_04");
    }

    /// <summary>
    /// 请求活动列表回调
    /// </summary>
    private void OnLoadActivityListSrvResponse(object _Data)
    {
        // The event payload holds the error code first and the reply body second; detail replies
        // also carry the sent request bytes third.
        ushort errorcode = (ushort)EventData.First(_Data);
        if (errorcode != 0)
        {
            Debug.Log("CP_LOAD_ACTIVITYSIMPLELIST return error: " + errorcode);
            // On error nothing is stored, and the list stays empty for this window.
            return;
        }
        //请求活动列表返回
        byte[] MsgBuffer = (byte[])EventData.Second(_Data);

        if (MsgBuffer == null)
        {
            // A reply with no error but no body shows the error notice and leaves DataCenter
            // unchanged.
            ErrorNotice.SetActive(true);
            return;
        }
        // A fresh ActivityNoticeDatas replaces any earlier one, so details cached by the earlier
        // object are no longer reachable from DataCenter.
        Singleton<DataCenter>.Ins.m_ActivityNoticeDatas = new ActivityNoticeDatas();
        Cmd.ActivitySimpleList reault = ProtoBuf.SerializerFunc.Deserialize<Cmd.ActivitySimpleList>(MsgBuffer);
        Singleton<DataCenter>.Ins.m_ActivityNoticeDatas.m_ActivitySimpleList = reault;
        //刷新界面
        RefreshLeftContent();
        //选中第一个进行点击
        this.OnSelectItem(0);
    }
    /// <summary>
    /// 点击列表后返回的协议
    /// </summary>
    /// <param name="_Data"></param>
    private void OnLoadActivitySimpleSrvResponse(object _Data)
    {
        ushort errorcode = (ushort)EventData.First(_Data);
        if (errorcode != 0)
        {
            Debug.Log("CP_LOAD_ACTIVITYSIMPLE return error: " + errorcode);
            return;
        }
        //获取到服务器返回的活动数据
        byte[] MsgBuffer = (byte[])EventData.Second(_Data);
        // The request bytes are decoded back to the requested template index. This lets the reply
        // be keyed without relying on which row is selected now.
        byte[] MsgSend = (byte[])EventData.Third(_Data);
        if (MsgBuffer == null)
        {
            return;
        }
        int m_templateidx = ProtoBuf.SerializerFunc.Deserialize<int>(MsgSend);
        Cmd.ActivityInfo reault = ProtoBuf.SerializerFunc.Deserialize<Cmd.ActivityInfo>(MsgBuffer);
        // The indexer assignment overwrites an earlier entry for the same index instead of
        // throwing.
        Singleton<DataCenter>.Ins.m_ActivityNoticeDatas.m_ActivityInfoDictionary[m_templateidx] = reault;
        // Shows the reply only if it belongs to m_CurrentActivity. A reply for a row that is no
        // longer selected is just cached.
        if (m_CurrentActivity != null && m_CurrentActivity.templateidx == m_templateidx)
        {
            RefreshRightContent();
        }
    }

    /// <summary>
    /// Scorllview数据更新
    /// </summary>
    /// <param name="go"></param>
    /// <param name="iObjectIndex"></param>
    /// <param name="iDataIndex"></param>
    private void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // iDataIndex is the position in the title list and iObjectIndex is the pooled row being
        // reused. Only the data index is stored on the row, and it becomes the argument
        // OnSelectItem receives when that row is clicked.
        Cmd.ActivitySimple data = Singleton<DataCenter>.Ins.m_ActivityNoticeDatas.m_ActivitySimpleList.list[iDataIndex];
        go.GetComponent<ActivityNoticeItemSlot>().m_index = iDataIndex;
        //文本标题读取
        go.GetComponent<ActivityNoticeItemSlot>().SetTitle(data.title);
        //委托添加
        go.GetComponent<ActivityNoticeItemSlot>().m_ClickDele = OnSelectItem;
    }

    /// <summary>
    /// 刷新左边列表数据
    /// </summary>
    private void RefreshLeftContent()
    {
        UpdateAllItems();
    }
    /// <summary>
    /// 刷新右边内容
    /// </summary>
    private void RefreshRightContent()
    {

        // Scrolls the detail view back to its start before the text changes. The dictionary is
        // read directly, so the current template index must already be cached when this runs.
        ActivityInfoPanel.GetComponent<UIDraggablePanel>().ResetPosition();
        m_Title.text = m_CurrentActivity.title;
        m_Info.text = Singleton<DataCenter>.Ins.m_ActivityNoticeDatas.m_ActivityInfoDictionary[m_CurrentActivity.templateidx].mtext;
        m_awardInfo.text = Singleton<DataCenter>.Ins.m_ActivityNoticeDatas.m_ActivityInfoDictionary[m_CurrentActivity.templateidx].rtext;
    }
    private void UpdateAllItems()
    {
        UnityUtility.ResetScrollListView(ActivityItemNode, m_ItemNode);
        if (m_DraggablePanel != null)
        {
            // ItemMaxCount sets how many data indices the pooled rows scroll through; for example,
            // 9 titles shown over 6 rows.
            m_DraggablePanel.ItemMaxCount = Singleton<DataCenter>.Ins.m_ActivityNoticeDatas.m_ActivitySimpleList.list.Count;
            m_DraggablePanel.UpdateAllItems(true);
        }
    }


    /// <summary>
    /// 点击列表标题
    /// </summary>
    /// <param name="SelectIndex"></param>
    private void OnSelectItem(int SelectIndex)
    {
        // With an empty list nothing is selected and m_CurrentActivity keeps its old value.
        // Otherwise SelectIndex must lie inside the list: Start and the list reply pass 0, and
        // rows pass their bound data index.
        if (Singleton<DataCenter>.Ins.m_ActivityNoticeDatas.m_ActivitySimpleList.list.Count == 0)
        {
            return;
        }
        //把选中的标题数据记录下来
        m_CurrentActivity = Singleton<DataCenter>.Ins.m_ActivityNoticeDatas.m_ActivitySimpleList.list[SelectIndex];
        if (Singleton<DataCenter>.Ins.m_ActivityNoticeDatas.m_ActivityInfoDictionary.ContainsKey(m_CurrentActivity.templateidx))
        {
            RefreshRightContent();
        }
        else
        {
            // The reply is handled in OnLoadActivitySimpleSrvResponse, which fills the right side
            // only if this activity is still the current one.
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ACTIVITYSIMPLE, m_CurrentActivity.templateidx);
        }
        // Rows are matched by their bound data index, not by their position in m_Items.
        foreach (var panel in m_Items)
        {
            var highLightSolt = panel.GetComponent<ActivityNoticeItemSlot>();
            if (highLightSolt.m_index == SelectIndex)
            {
                highLightSolt.SetHighLight(true);
            }
            else
            {
                highLightSolt.SetHighLight(false);
            }
        }
    }
    //点击左上x关闭窗口
    private void OnCloseBtnClick(GameObject obj)
    {
        // Destroying the window also runs OnDestroy, which removes the protocol handlers.
        UnityEngine.Object.Destroy(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
