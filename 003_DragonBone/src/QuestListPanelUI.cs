/*
 * Switches the main and daily quest panels on and off from two checkboxes. Between Awake and
 * OnDestroy it listens for menu notice updates, and it also calls that handler once in Start for
 * quest notices.
 */
using UnityEngine;

/// <summary>
/// 任务、成就列表主界面
/// </summary>
public class QuestListPanelUI : MonoBehaviour
{
    public GameObject m_MainPanel;
    public GameObject m_DailyPanel;
    public GameObject m_Notice;

    private void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener<NoticeType>(AllEvent.Menu_Notice_Update, UpdateDailyQuestNumNotice);
    }

    void Start()
    {
        UpdateDailyQuestNumNotice(NoticeType.Quest);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<NoticeType>(AllEvent.Menu_Notice_Update, UpdateDailyQuestNumNotice);
    }

	private void UpdateDailyQuestNumNotice(NoticeType type)
	{
	}

    /*checkbox关闭
     * 
     */
    public void OnActiveMainCheckBox(bool _bActive) 
    {
        // The checkbox state maps directly to whether the main panel is active.
        if (_bActive)
        {
            m_MainPanel.SetActive(true);
        }
        else
        {
            m_MainPanel.SetActive(false);
        }
    }

    public void OnActiveDailyCheckBox(bool _bActive) 
    {
        if (_bActive)
        {
            m_DailyPanel.SetActive(true);
        }
        else
        {
            m_DailyPanel.SetActive(false);
        }
    }
}
