/*
 * Shows a challenge target's coliseum card: name, rank and victories from its challenge data, its
 * defense queues through DefenseQueuePanelLogic, and localized captions; a click closes it.
 */
using UnityEngine;
using Cmd;
using System.Collections.Generic;

public class LookTargetColiseumInfoLogic : MonoBehaviour
{
	public UILabel NameLabel;
	public UILabel RankLabel;
	public UILabel WinLabel;
	public DefenseQueuePanelLogic DFQueueLogic;
	public List<UILabel> TeamLabels;

	public UILabel RankTextLabel;
	public UILabel WinTextLabel;

	public void SetData(TargetColiseumData data)
	{
		NameLabel.text = data.m_ChallengeData.rolename;
		RankLabel.text = data.m_ChallengeData.rank.ToString();
		WinLabel.text = data.m_ChallengeData.victory.ToString();
		DFQueueLogic.SetData(data.m_defenseQueues);
		// Every team label gets the same caption.
		foreach(UILabel label in TeamLabels)
		{
			label.text = Localization.Localize("prefabs_38_01");
		}
		RankTextLabel.text = Localization.Localize("prefabs_38_04");
		WinTextLabel.text = Localization.Localize("prefabs_38_05");
	}

	void OnClick()
	{
		Destroy(gameObject);
	}
}
