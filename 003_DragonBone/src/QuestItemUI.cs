/*
 * Shows one quest's localized name, a state mark and quality stars, and on click posts the daily
 * select event with the quest ID it was last given, which the daily quest panel handles.
 */
using UnityEngine;

/// <summary>
/// 任务条目
/// </summary>
public class QuestItemUI : MonoBehaviour
{
    private int m_iQuestIndex;

    public UILabel m_Label;
    public UISprite m_MarkSprite;
    public UISprite[] m_StarSprites;

    public void OnClick() 
    {
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_SelectDailyItem, m_iQuestIndex);
    }

    public void UpdateData(System.Object _Obj) 
    {
        // The ID is stored first so a click reports the quest this entry last showed.
        m_iQuestIndex = (int)_Obj;
        QuestData QuestData = Singleton<QuestMG>.Ins.GetQuestData((int)_Obj);
        m_Label.text = Localization.instance.Get(QuestData._QuestConfig.QuestName);

        switch (QuestData._QuestState)
        {
            // Locked and Active quests get no mark, while Process and Achieve use different
            // sprites.
            case QuestState.Locked:
                {
                    m_MarkSprite.gameObject.SetActive(false);
                    break;
                }
            case QuestState.Active:
                {
                    m_MarkSprite.gameObject.SetActive(false);
                    break;
                }
            case QuestState.Process:
                {
                    m_MarkSprite.gameObject.SetActive(true);
                    m_MarkSprite.spriteName = "icon_6";
                    break;
                }
            case QuestState.Achieve:
                {
                    m_MarkSprite.gameObject.SetActive(true);
                    m_MarkSprite.spriteName = "icon_6_1";
                    break;
                }
            default:
                break;
        }
        // Stars below QuestQuality are shown and the rest hidden; e.g. quality 2 with five star
        // sprites shows the first two, and 0 or less shows none.
        for (int i = 0; i < m_StarSprites.Length; i++ ) 
        {
            if (i < QuestData._QuestConfig.QuestQuality)
            {
                m_StarSprites[i].gameObject.SetActive(true);
            }
            else 
            {
                m_StarSprites[i].gameObject.SetActive(false);
            }
        }
    }
}
