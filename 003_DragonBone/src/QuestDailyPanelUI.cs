/*
 * Keeps a grid of daily quest entries (quest type 3) in step with quest events and tracks which
 * one is selected, shown by a highlight sprite and in the shared detail panel. On wake it orders
 * the quest IDs into m_SortQuest, creates an entry for each through UpdateData and selects the
 * first. Later update, select, delete and reward events arrive through EventMG handlers registered
 * in Awake and removed in OnDestroy. m_QuestItems maps each quest ID to its entry, and m_SortQuest
 * gives the order used to pick a neighbour when the selected entry is deleted.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestDailyPanelUI : MonoBehaviour
{
    public UIGrid m_Items;
    public UISprite m_Select;
    public UILabel m_FinishProcess;
    public QuestDetailPanelUI m_QuestDetailPanel;
    /// <summary>
    /// Selected quest ID; 0 means nothing is selected, and the first entry created while it is 0
    /// becomes the selection.
    /// </summary>
    private int m_iSelectQuest = 0;
    /// <summary>
    /// Quest IDs in display priority; an ID missing at wake is appended at the end when its entry
    /// is first created.
    /// </summary>
    private List<int> m_SortQuest = new List<int>();
    private Dictionary<int, QuestItemUI> m_QuestItems = new Dictionary<int, QuestItemUI>();

    private void Awake()
    {
        EventMG.SysEvent.AddFunc(SysEventType.QuestSys_UpdateData, UpdateData);
        EventMG.SysEvent.AddFunc(SysEventType.QuestSys_SelectDailyItem, SelectQuestItem);
        EventMG.SysEvent.AddFunc(SysEventType.QuestSys_DeleteDaily, DeleteQuestItem);
        EventMG.SysEvent.AddFunc(SysEventType.QuestSys_RewardhDaily, UpdateDailyFinishLabel);

        // Shows finished over total daily quests from the shared counters, e.g. 2 finished of 5
        // reads "2/5".
        m_FinishProcess.text = "" + Singleton<DataCenter>.Ins.m_QuestRelevantData._FinishedDailyQuestNum + "/" + Singleton<DataCenter>.Ins.m_QuestRelevantData._TotleDailyQuestNum;
        //遍历，刷新一遍数据
        SortQuestList();
        //构建子节点
        foreach (var item in m_SortQuest)
        {
            UpdateData(item);
        }

        // With no daily quests nothing is selected and m_iSelectQuest stays 0.
        if (m_SortQuest.Count > 0)
        {
            SelectQuestItem(m_SortQuest[0]);
        }
    }

    private void OnDestroy()
    {
        EventMG.SysEvent.DelFunc(SysEventType.QuestSys_UpdateData, UpdateData);
        EventMG.SysEvent.DelFunc(SysEventType.QuestSys_SelectDailyItem, SelectQuestItem);
        EventMG.SysEvent.DelFunc(SysEventType.QuestSys_DeleteDaily, DeleteQuestItem);
        EventMG.SysEvent.DelFunc(SysEventType.QuestSys_RewardhDaily, UpdateDailyFinishLabel);
    }

    private void OnEnable()
    {
        // A selection made while disabled only changes state, so enabling pushes it to the detail
        // panel; with 0 the detail panel hides its content.
        m_QuestDetailPanel.UpdateData(m_iSelectQuest);
    }

    /// <summary>
    /// Creates or refreshes the entry for one boxed quest ID; null data and quests whose type is
    /// not 3 are ignored, so the panel can receive updates for every quest type.
    /// </summary>
    private void UpdateData(System.Object _Obj) 
    {
        int iQuestID = (int)_Obj;
        QuestData QuestData = Singleton<QuestMG>.Ins.GetQuestData(iQuestID);
        if (QuestData == null) 
        {
            return;
        }
        if (QuestData._QuestConfig.QuestType != 3) 
        {
            return;
        }

        QuestItemUI QuestItem = null;
        if (!m_QuestItems.ContainsKey(iQuestID))
        {
            // Each new entry is a fresh instance of the loaded prefab, parented under the grid
            // with unit scale and zero position so the grid can place it.
            Object Temp = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Quest/QuestItem");
            GameObject QuestItemPanel = Instantiate(Temp) as GameObject;

            QuestItem = QuestItemPanel.GetComponent<QuestItemUI>();
            QuestItemPanel.transform.parent = m_Items.transform;
            QuestItemPanel.transform.localScale = Vector3.one;
            QuestItemPanel.transform.localPosition = Vector3.zero;
            m_Items.repositionNow = true;
            m_QuestItems.Add(iQuestID, QuestItem);
            if (m_SortQuest.IndexOf (iQuestID) == -1) 
            {
                m_SortQuest.Add(iQuestID);
            }
            if (m_iSelectQuest == 0) 
            {
                m_iSelectQuest = iQuestID;
            }
        }
        else 
        {
            QuestItem = m_QuestItems[iQuestID];
        }
        QuestItem.UpdateData(iQuestID);

        //刷新界面
        if (m_iSelectQuest > 0 && m_QuestItems.ContainsKey(m_iSelectQuest)) 
        {
            SelectQuestItem(m_iSelectQuest);
        }
    }

    /// <summary>
    /// It increments the shared finished counter before writing it, so the count also grows in
    /// DataCenter, e.g. "2/5" becomes "3/5".
    /// </summary>
    private void UpdateDailyFinishLabel(System.Object _obj) 
    {
        m_FinishProcess.text = "" + ++Singleton<DataCenter>.Ins.m_QuestRelevantData._FinishedDailyQuestNum + "/" + Singleton<DataCenter>.Ins.m_QuestRelevantData._TotleDailyQuestNum;
    }

    /// <summary>
    /// While enabled, the ID must already have an entry in m_QuestItems, since the highlight is
    /// moved onto that entry.
    /// </summary>
    private void SelectQuestItem(System.Object _Obj) 
    {
        m_Select.gameObject.SetActive(true);
        int iQuestID = (int)_Obj;
        m_iSelectQuest = iQuestID;
        // When the component is disabled, the selection is still taken but only the highlight is
        // shown; the detail panel shows the selection from OnEnable.
        if (enabled)
        {
            QuestItemUI QuestItem = m_QuestItems[m_iSelectQuest];
            m_Select.transform.position = QuestItem.transform.position;
            m_QuestDetailPanel.UpdateData(_Obj);
        }
    }

    /// <summary>
    /// Rebuilds m_SortQuest in three passes so Achieve quests come first, then Process, then
    /// Active; other states are left out, and order within a group follows the dictionary's
    /// enumeration.
    /// </summary>
    private void SortQuestList() 
    {
        m_SortQuest.Clear();
        //可领奖
        foreach (var item in Singleton<DataCenter>.Ins.m_QuestDatas)
        {
            QuestData QuestData = item.Value;
            if (QuestData._QuestState == QuestState.Achieve && QuestData._QuestConfig.QuestType == 3)
            {
                m_SortQuest.Add(item.Key);
            }
        }
        //进行中
        foreach (var item in Singleton<DataCenter>.Ins.m_QuestDatas)
        {
            QuestData QuestData = item.Value;
            if (QuestData._QuestState == QuestState.Process && QuestData._QuestConfig.QuestType == 3)
            {
                m_SortQuest.Add(item.Key);
            }
        }
        //未接取
        foreach (var item in Singleton<DataCenter>.Ins.m_QuestDatas)
        {
            QuestData QuestData = item.Value;
            if (QuestData._QuestState == QuestState.Active && QuestData._QuestConfig.QuestType == 3)
            {
                m_SortQuest.Add(item.Key);
            }
        }
    }

    /// <summary>
    /// Unknown IDs do nothing. Deleting a quest that is not selected keeps the current selection;
    /// deleting the selected one moves the selection to its previous neighbour in m_SortQuest.
    /// </summary>
    private void DeleteQuestItem(System.Object _Obj) 
    {
        int iQuestID = (int)_Obj;
        if (!m_QuestItems.ContainsKey(iQuestID)) 
        {
            return;
        }
        //删除面板对象
        QuestItemUI QuestItem = m_QuestItems[iQuestID];
        m_QuestItems.Remove(iQuestID);
        // The immediate destroy removes the child before Reposition runs, whereas a deferred
        // Destroy would leave it in the layout for this frame.
        DestroyImmediate(QuestItem.gameObject);

        m_Items.Reposition();

        if (m_iSelectQuest != iQuestID) 
        {
            m_SortQuest.Remove(iQuestID);
            // Reselects to move the highlight after the grid reflowed.
            SelectQuestItem(m_iSelectQuest);
            return;
        }
        //如果删除的是当前选择对象
        int iIndex = -1;
        for (int i = 0; i < m_SortQuest.Count; i++) 
        {
            if (iQuestID == m_SortQuest[i]) 
            {
                iIndex = i;
                m_SortQuest.RemoveAt(i);
                break;
            }
        }
        //是否还有其他的
        if (m_SortQuest.Count == 0)
        {
            m_iSelectQuest = 0;
            m_Select.gameObject.SetActive(false);
            if (enabled)
            {
                m_QuestDetailPanel.UpdateData(0);
            }
        }
        else 
        {
            // Picks the entry before the removed one, clamped to the first. For example, with [10,
            // 20, 30], deleting selected 20 at index 1 selects 10, and deleting 10 at index 0
            // selects 20. An ID not found leaves -1, which also clamps to 0.
            iIndex -= 1;
            if (iIndex < 0) 
            {
                iIndex = 0;
            }
            SelectQuestItem(m_SortQuest[iIndex]);
        }
    }
}
