/*
 * Shows one achievement goal: it takes the first type-1 entry from the achievement controller,
 * fills in its text and progress count, and refreshes on each Achieve_Goal_Notice_Update
 * broadcast. Clicking opens the achievement panel if the goal is finished, and the level select
 * panel if not.
 */
using System.Collections.Generic;


using UnityEngine;


public class AchievementGoalLogic : MonoBehaviour
{
	public UILabel Condition;

	public GameObject HasFinished;

	public GameObject FinishedSprite;

	public GameObject NotFinishedSprite;

	public UILabel Count;

	private List<AchievementData> mAchievementList;

	private AchievementData currentData;

	void Awake()
	{
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Achieve_Goal_Notice_Update, UpdateAchievementGoal);
	}

	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Achieve_Goal_Notice_Update, UpdateAchievementGoal);
	}

	void Start()
	{
		this.UpdateAchievementGoal();
	}

	/// <summary>
	/// Shows the first achievement of type 1; if none exists, currentData stays null and the display
	/// is left as it was.
	/// </summary>
	void UpdateAchievementGoal()
	{
		this.mAchievementList = Singleton<GlobalMG>.Ins.m_AchievementController.GetCurrentShowAchievementData();
		this.currentData = null;
		foreach (var data in mAchievementList)
		{
			if (data.type == 1)
			{
				this.currentData = data;
				break;
			}
		}

		if (this.currentData == null)
		{
			return;
		}

		ScoremainConfig config = Singleton<ConfigMG>.Ins.m_ScoremainTable.GetConfigByKey(currentData.id);

		// Only condition 9 fills in the text and count; any other condition leaves the labels
		// unchanged.
		switch(config.Condition)
		{
		//mastered level
		case 9:
			SetFinished(this.currentData.hasFinished);

			// The key is "achieve" plus the condition number, and its format item receives the
			// localized name of the level in Data1.
			var condition = "achieve" + config.Condition.ToString();
			var levelName = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(config.Data1).LevelName);

			this.Condition.text = SetTextColorByIsFinished(this.currentData.hasFinished, string.Format(Localization.instance.Get(condition), levelName));


			// The target is LevelLevel minus one, so LevelLevel 12 with topestLevel 5 reads
			// (5/11).
			var count = "(" + Singleton<DataCenter>.Ins.m_LevelData.topestLevel.ToString() + "/" + (Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(config.Data1).LevelLevel - 1).ToString() + ")";
			this.Count.text = SetTextColorByIsFinished(this.currentData.hasFinished, count);
			break;
		}
	}

	void SetFinished(bool hasFinished)
	{
		HasFinished.SetActive(hasFinished);
		FinishedSprite.SetActive(hasFinished);
		NotFinishedSprite.SetActive(!hasFinished);
	}

	string SetTextColorByIsFinished(bool hasFinished, string text)
	{
		if(hasFinished)
		{
			// Finished text is wrapped in an NGUI colour tag that is closed by [-].
			return "[098c2b]" + text + "[-]";
		}
		return text;
	}

	void OnClick()
	{
		if (this.currentData == null)
		{
			return;
		}

		if (this.currentData.hasFinished)
		{
			UiFactory.Ins.ShowModalUI(UiPrefabName.AchievementPanel, true, UIEffectType.SwitchIn);
		}
		else
		{
			UiFactory.Ins.ShowUI(UiPrefabName.LevelSelectPanel, false, false, UIEffectType.SwitchIn);
		}
	}

	void Update()
	{

	}
}
