/*
 * Shows one vitality quest's reward, name and progress; a click closes the vitality panel and
 * jumps to the quest's screen.
 */
using UnityEngine;

public class VitalityItemUI : MonoBehaviour
{
	public UILabel m_Award;
	public UILabel m_Target;
	public UILabel m_Process;
	public BoxCollider m_Box;
	public GameObject m_MarkSprite;
	private int m_iQuestIndex;

	public void OnClick()
	{
		EventMG.SysEvent.PostEvent(SysEventType.QuestSys_QuitVitalityPanel);
		QuestUtility.QuestJump(m_iQuestIndex);
	}

	public void UpdateData(object _Obj)
	{
		m_iQuestIndex = (int)_Obj;
		QuestData Data = Singleton<QuestMG>.Ins.GetQuestData((int)_Obj);

		//get
		int iConditionId = Data._QuestConfig.GameEventID;
		int iConditionData = Singleton<ConfigMG>.Ins.m_GameEventTable.GetConfigByKey(iConditionId).ConditionData;


		//update UI
		m_Award.text = "" + Data._QuestConfig.RewardData1;
		m_Target.text = Localization.instance.Get(Data._QuestConfig.QuestName);

		// Unfinished states keep the collider a trigger and show progress as achieved over target,
		// e.g. 3/5; an achieved quest turns yellow, hides its progress and shows the mark, and any
		// other state leaves the row unchanged.
		switch(Data._QuestState)
		{
		case QuestState.Locked:
		case QuestState.Active:
		case QuestState.Process:
			m_Box.isTrigger = true;
			m_MarkSprite.gameObject.SetActive(false);
			m_Process.text = "" + Data._AchieveData + "/" + iConditionData;
			break;
		case QuestState.Achieve:
			m_Box.isTrigger = false;
			m_Award.color = Color.yellow;
			m_Target.color = Color.yellow;
			m_Process.gameObject.SetActive(false);
			m_MarkSprite.gameObject.SetActive(true);
			break;
		default:
			break;
		}

	}
}
