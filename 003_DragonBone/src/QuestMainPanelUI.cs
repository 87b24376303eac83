/*
 * Shows the status of a type 1 quest in a title label, a mark sprite and a mark on the main quest
 * button, and keeps a detail panel on that quest. Awake subscribes to quest updates, runs
 * UpdateData once for every quest in DataCenter, then posts the event enabling the quest UI;
 * OnDestroy removes the subscription. Every call broadcasts a quest notice update first, whatever
 * the quest.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主线任务界面
/// </summary>
public class QuestMainPanelUI : MonoBehaviour
{
    public UILabel m_QuestTitle;
    public UISprite m_QuestMark;
    public QuestCheckBtnUI m_MainQuestBtn;
    public QuestDetailPanelUI m_QuestDetailPanel;

    /// <summary>
    /// Last type 1 quest passed to UpdateData; when there are several, the last one handled wins.
    /// </summary>
    private int m_iQuestID = 0;

    private void Awake()
    {
        EventMG.SysEvent.AddFunc(SysEventType.QuestSys_UpdateData, UpdateData);

        //拥有的主线&支线&活动任务
        foreach (KeyValuePair<int, QuestData> item in Singleton<DataCenter>.Ins.m_QuestDatas)
        {
            // Each quest's _ConfigID is passed as the ID to look up.
            UpdateData(item.Value._ConfigID);
        }
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Quest, EventHandleType.Immediately);
    }

    private void OnDestroy()
    {
        EventMG.SysEvent.DelFunc(SysEventType.QuestSys_UpdateData, UpdateData);
    }

    private void OnEnable()
    {
        m_QuestDetailPanel.UpdateData(m_iQuestID);
    }

    protected void UpdateData(System.Object _Obj)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.Quest); //UI刷新，发送消息
        QuestData QuestData = Singleton<QuestMG>.Ins.GetQuestData((int)_Obj);
        if (QuestData == null)
        {
            return;
        }
        if (QuestData._QuestConfig.QuestType != 1)
        {
            return;
        }

        m_iQuestID = (int)_Obj;

        // Active and other states fall through without touching the title or marks.
        switch (QuestData._QuestState)
        {
            case QuestState.Locked:
                {
                    m_QuestMark.gameObject.SetActive(false);
                    m_QuestTitle.color = Color.gray;
                    m_QuestTitle.text = Localization.instance.Get(QuestData._QuestConfig.QuestName) + Localization.instance.Get(QuestData._QuestConfig.LockDes);
                    break;
                }
            case QuestState.Process:
                {
                    m_QuestMark.gameObject.SetActive(true);
                    m_QuestMark.spriteName = "icon_6";
                    m_QuestTitle.color = Color.white;
                    m_QuestTitle.text = Localization.instance.Get(QuestData._QuestConfig.QuestName);
                    m_MainQuestBtn.OnHideMark();
                    break;
                }
            case QuestState.Achieve:
                {
                    m_QuestMark.gameObject.SetActive(true);
                    m_QuestMark.spriteName = "icon_6_1";
                    m_QuestTitle.color = Color.green;
                    m_QuestTitle.text = Localization.instance.Get(QuestData._QuestConfig.QuestName);
                    m_MainQuestBtn.OnShowMark();
                    break;
                }
            default:
                break;
        }
        // Details refresh only while enabled; OnEnable pushes m_iQuestID when the panel comes
        // back.
        if (enabled && (int)_Obj == m_iQuestID)
        {
            m_QuestDetailPanel.UpdateData(m_iQuestID);
        }
    }
}
