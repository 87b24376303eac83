/*
 * Switches the daily-quest refresh control between a free button showing the free refreshes left
 * and a paid button, and both send the same refresh request. The choice is made on Start and again
 * on each QuestSys_RefreshDaily event, whose handler is removed in OnDestroy.
 */
using UnityEngine;

public class QuestRefreshBtn : MonoBehaviour
{
	public UILabel m_FreeRefreshTimes;
	public GameObject m_PayRefreshBtn;
	public GameObject m_FreeRefreshBtn;

	void Start () 
	{
		CheckBtnShow();
		EventMG.SysEvent.AddFunc(SysEventType.QuestSys_RefreshDaily, RefeshBtn);
	}
	
	void OnDestroy()
	{
		EventMG.SysEvent.DelFunc(SysEventType.QuestSys_RefreshDaily, RefeshBtn);
	}

	void CheckBtnShow()
	{
		// At one or more free refreshes the free button and its count show; at zero or below only
		// the paid button shows.
		if(Singleton<DataCenter>.Ins.m_QuestRelevantData._RefreshDailyQuestLeftTimes > 0)
		{
			m_FreeRefreshBtn.SetActive(true);
			m_PayRefreshBtn.SetActive(false);
			m_FreeRefreshTimes.text = "" + Singleton<DataCenter>.Ins.m_QuestRelevantData._RefreshDailyQuestLeftTimes;
		}
		else
		{
			m_FreeRefreshBtn.SetActive(false);	
			m_PayRefreshBtn.SetActive(true);
		}
	}

	void OnFreeRefreshBtn()
	{
		Singleton<QuestMG>.Ins.QueryRefreshQuest();
	}

	void OnPayRefreshBtn()
	{
		//refresh one quest cost token
		int iCost = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("RefreshQuestCost").Value;

		//is enough token
		if(Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(
			ResourceType.TOKEN,
			iCost,
			true,
			0,
			null))
		{
			Singleton<QuestMG>.Ins.QueryRefreshQuest();
		}
	}

	void RefeshBtn(object _Obj)
	{
		CheckBtnShow();
	}
}
