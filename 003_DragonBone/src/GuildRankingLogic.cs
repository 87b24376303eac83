/*
 * Shows the guild list as a scrolling, searchable table, and lets the player apply to join a guild
 * or open the create-guild panel. Start builds six row objects that UIDraggablePanelEx reuses
 * while scrolling, asking ScrollItemDataChange to fill a row for a given visible index. Guild data
 * arrives in pages of ten through OnReceiveGuildData, which keeps asking for the next page until a
 * short page arrives, then sorts the list and redraws. UpdateAllItems rebuilds m_GuildShowIndexs
 * from the search text. That list maps every visible row to an entry in m_GuildDatas, so all row
 * lookups go through it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Net;
using ProtoBuf;

public class GuildRankingLogic : MonoBehaviour
{
    public GameObject BackBtn;
    GameObject m_GuildItemNode;
    GameObject m_GuildItemPrefab;
    public GameObject RootActorView;
    UIDraggablePanelEx m_DraggablePanel;
    GameObject m_GuildSearchTextInput;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; null while no ranking panel exists.
    /// </summary>
    public static GuildRankingLogic s_Instance;

    /// <summary>
    /// Every guild received so far, kept in arrival order until the final page triggers the sort.
    /// </summary>
    List<Cmd.Guild_Response> m_GuildDatas = new List<Cmd.Guild_Response>();
    // 只显示搜索出来的工会索引
    List<int> m_GuildShowIndexs = new List<int>();

    void Awake()
    {
        s_Instance = this;
    }

    void OnDestroy()
    {
        s_Instance = null;
    }

    /// <summary>
    /// Closes this panel with the switch-out effect.
    /// </summary>
    public void AddGuildData(Cmd.Guild_Response data)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
    }

    /// <summary>
    /// Enables or disables the create button if the panel has one; Start passes true only when the
    /// player has not joined a guild.
    /// </summary>
    private void EnabledCreateButton(bool benable)
    {
        GameObject CreateBtn = null;
        UnityUtility.FindChildTraversing(gameObject.transform, "CreateBtn", ref CreateBtn);
        if (CreateBtn != null)
        {
            UIButton componentCreate = CreateBtn.GetComponent<UIButton>();
            // 没参加工会, 可以创建工会
            componentCreate.isEnabled = benable;
        }
    }

	void Start()
    {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

        GameObject CreateBtn = null;
        UnityUtility.FindChildTraversing(gameObject.transform, "CreateBtn", ref CreateBtn);
        if (CreateBtn != null)
        {
            UIEventListener.Get(CreateBtn).onClick = OnCreateBtnClicked;
        }

        GameObject GuildSearchBtn = null;
        UnityUtility.FindChildTraversing(gameObject.transform, "GuildSearchBtn", ref GuildSearchBtn);
        if (GuildSearchBtn != null)
        {
            UIEventListener.Get(GuildSearchBtn).onClick = OnGuildSearchBtnClicked;
        }

        m_GuildSearchTextInput = null;
        UnityUtility.FindChildTraversing(gameObject.transform, "GuildSearchTextInput", ref m_GuildSearchTextInput);

        EnabledCreateButton(!Singleton<DataCenter>.Ins.m_GuildData.IsJoinGuild());

        UnityUtility.FindChildTraversing(gameObject.transform, "GuildItemNode", ref m_GuildItemNode);

        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();

        m_GuildItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildItemArea");
        // Six row objects serve the whole list: the draggable panel recycles them and refills each
        // one through ScrollItemDataChange.
        for (int i = 0; i < 6; ++i)
        {
            GameObject sceneObject = NGUITools.AddChild(RootActorView, m_GuildItemPrefab, true);

            m_DraggablePanel.AddChildGameObject(sceneObject);
        }

        m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);

        // Runs before any guild data arrives, so the list starts with zero rows.
        UpdateAllItems();

        // 请求是否有加入过社团
        Singleton<DataCenter>.Ins.m_GuildData.LoadGuildApplyDataFromSrv();
        // 请求所有社团数据
		Singleton<DataCenter>.Ins.m_GuildData.LoadGuildListData(m_GuildDatas.Count, 10, OnReceiveGuildData);
        // 发送提示界面事件
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Guild, EventHandleType.Immediately, EventHandleType.InUpdate);
    }

    /// <summary>
    /// Appends one page. A full page of 10 triggers a request for the next page at offset
    /// m_GuildDatas.Count, and a shorter page ends paging. With 23 guilds the requests start at 0,
    /// 10 and 20, and the 3-entry page stops it; with exactly 20, a third request returns 0 entries
    /// and stops it.
    /// </summary>
    public void OnReceiveGuildData(Cmd.GuildList data)
    {
        for (int i = 0; i < data.list.Count; i++)
        {
            m_GuildDatas.Add(data.list[i]);
        }

        if (data.list.Count == 10)
        {
            Singleton<DataCenter>.Ins.m_GuildData.LoadGuildListData(m_GuildDatas.Count, 10, OnReceiveGuildData);
        }
        else
        {
            // Sorting and redrawing wait for the final page, so the whole list is ordered once
            // over all entries.
            m_GuildDatas.Sort(GuildRankingCompare);
            UpdateAllItems();
        }
    }


    /// <summary>
    /// Orders ascending by the sort value GuildDataCenter derives from guildrank. List.Sort is not
    /// stable, so guilds with equal values may change their relative order.
    /// </summary>
    static int GuildRankingCompare(Cmd.Guild_Response a, Cmd.Guild_Response b)
    {
        int iA = GuildDataCenter.GetGuildPostSortValue(a.guildrank);
        int iB = GuildDataCenter.GetGuildPostSortValue(b.guildrank);
        if (iA > iB)
        {
            return 1;
        }
        else if (iA < iB)
        {
            return -1;
        }

        return 0;
    }


    public void UpdateAllItems()
    {
        // The label's text is the search term; an empty term shows every guild.
        UILabel searchDescLable = m_GuildSearchTextInput.GetComponentInChildren<UILabel>();
        string strSearchText = string.Empty;
        if (searchDescLable != null)
        {
            strSearchText = searchDescLable.text;
        }

        m_GuildShowIndexs.Clear();
        for (int i = 0; i < m_GuildDatas.Count; ++i)
        {
            if (string.IsNullOrEmpty(strSearchText))
            {
                m_GuildShowIndexs.Add(i);
            }
            else
            {
                // string.Contains is case-sensitive and ordinal. With names Red, Blue and Redwood
                // and the term Red, the show list becomes [0, 2], and visible row 1 shows
                // m_GuildDatas[2].
                if (m_GuildDatas[i].guildname.Contains(strSearchText))
                {
                    m_GuildShowIndexs.Add(i);
                }
            }
        }

        // The scroll position is reset because the number of visible rows can change with each
        // search.
        m_DraggablePanel.ResetPosition();
        m_DraggablePanel.ItemMaxCount = m_GuildShowIndexs.Count;
        m_DraggablePanel.UpdateAllItems(true);
    }

    /// <summary>
    /// Called on every row refill. Assigning onClick with = replaces the previous handler, so
    /// reused rows never stack handlers.
    /// </summary>
    private void EnabledApplyButton(GameObject go, bool bEnable)
    {
        GameObject applyBtn = null;
        UnityUtility.FindChildTraversing(go.transform, "ApplyBtn", ref applyBtn);
        applyBtn.SetActive(true);

        UIButton component = applyBtn.GetComponent<UIButton>();
        component.isEnabled = bEnable;

        // 设置背景变灰
        Transform spriteBG = applyBtn.transform.Find("Background");
        if (spriteBG != null)
        {
            UISprite sprite = spriteBG.GetComponent<UISprite>();
            sprite.color = component.isEnabled ? Color.white : Color.gray;
        }

        UIEventListener.Get(applyBtn).onClick = OnApplyBtnClicked;
    }

    /// <summary>
    /// iInDataIndex is the visible row index; it is mapped through m_GuildShowIndexs before any
    /// guild data is read.
    /// </summary>
    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iInDataIndex)
    {
        int iDataIndex = m_GuildShowIndexs[iInDataIndex];
        UnityUtility.SetChildObjectValue(go, "RankText", m_GuildDatas[iDataIndex].guildrank.ToString());
        UnityUtility.SetChildObjectValue(go, "GuildNameText", m_GuildDatas[iDataIndex].guildname);
        UnityUtility.SetChildObjectValue(go, "ChairmanText", m_GuildDatas[iDataIndex].chairmanname);
        UnityUtility.SetChildObjectValue(go, "LevelText", m_GuildDatas[iDataIndex].guildlv.ToString());

        int iMemberLimit = Singleton<DataCenter>.Ins.m_GuildData.GetMemberLimit(m_GuildDatas[iDataIndex].guildlv);
        // Shows current members against the limit for the guild's level, for example 18/30.
        UnityUtility.SetChildObjectValue(go, "ManCountText", m_GuildDatas[iDataIndex].memnum.ToString() + "/" + iMemberLimit.ToString());
        bool beanable = Singleton<DataCenter>.Ins.m_GuildData.EnableApplyJoinGuild(m_GuildDatas[iDataIndex].guildidx);

        EnabledApplyButton(go, beanable);
    }

    public void OnGuildSearchBtnClicked(GameObject obj)
    {
        UpdateAllItems();
    }

    public void OnApplyBtnClicked(GameObject obj)
    {
        GameObject parentObj = obj.transform.parent.gameObject;
        // The button sits directly under the row object, so its parent identifies the row. The
        // panel returns that row's visible index, which is then mapped to the guild entry.
        int iIndex = m_DraggablePanel.GetDataIndexFromChild(parentObj);

        Cmd.GuildApply_Request req = new Cmd.GuildApply_Request();
        req.guildidx = m_GuildDatas[m_GuildShowIndexs[iIndex]].guildidx;
        req.username = Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.role_Name;

        // The button is disabled and the guild is recorded as applied before the request goes out.
        EnabledApplyButton(parentObj, false);
        Singleton<DataCenter>.Ins.m_GuildData.AddApplayJoinGuildData(req.guildidx);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_GUILD_APPLY, req);
    }

    void Update()
    {
    }

    void OnCreateBtnClicked(GameObject obj)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.CreateGuildPanel, false, true, UIEffectType.PopOut, true);
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
        // Pairs with the UISys_EnableUI event posted in Start.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Guild);
    }
}


/// <summary>
/// Receives the server reply to a join application sent from OnApplyBtnClicked.
/// </summary>
public class CP_GUILD_APPLY_Handler : IBaseMsgHandler
{
    public CP_GUILD_APPLY_Handler()
    {

    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
        {
            return;
        }

        if (_MsgBuffer != null)
        {
            if (Singleton<DataCenter>.Ins != null)
            {
            }
        }
    }
}
