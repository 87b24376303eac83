/*
 * Fills up to four reward slots from each liveness-reward config whose LivenessNum matches the
 * given mark, and disables its button when clicked.
 */
using UnityEngine;

public class VitalityRewardItemUI : MonoBehaviour
{
	public AwardItemSlot[] m_Items;
	public UIButton m_Button;
	private int m_iAwardNum;

	public void UpdateData(int _iAwardNum)
	{
		m_iAwardNum = _iAwardNum;

		foreach (var pair in Singleton<ConfigMG>.Ins.m_LivenessRewardTable.GetConfig())
		{
			LivenessRewardConfig config = pair.Value;
			
			// Configs for other marks are skipped; if several match, each one overwrites the slots
			// set by the one before.
			if(config.LivenessNum != _iAwardNum)
			{
				continue;
			}
			
			// An item ID of 0 means no reward in that position, so the slot is hidden; slot n
			// takes RewardItemIDn and RewardItemNumn.
			if(config.RewardItemID1 != 0)
			{
				m_Items[0].SetItemByConfig(config.RewardItemID1, false, Vector3.zero, config.RewardItemNum1);
			}
			else
			{
				m_Items[0].gameObject.SetActive(false);
			}
			
			if(config.RewardItemID2 != 0)
			{
				m_Items[1].SetItemByConfig(config.RewardItemID2, false, Vector3.zero, config.RewardItemNum2);
			}
			else
			{
				m_Items[1].gameObject.SetActive(false);
			}
			
			if(config.RewardItemID3 != 0)
			{
				m_Items[2].SetItemByConfig(config.RewardItemID3, false, Vector3.zero, config.RewardItemNum3);
			}
			else
			{
				m_Items[2].gameObject.SetActive(false);
			}
			
			if(config.RewardItemID4 != 0)
			{
				m_Items[3].SetItemByConfig(config.RewardItemID4, false, Vector3.zero, config.RewardItemNum4);
			}
			else
			{
				m_Items[3].gameObject.SetActive(false);
			}
			
		}

	}

	public void OnClick()
	{
		// Only the button is disabled and the mark logged; no reward request is sent here.
		m_Button.isEnabled = false;
		DebugEx.DDebug("Reward " + m_iAwardNum);
	}
}
