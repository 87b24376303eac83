/*
 * Drives one "new server" reward row. setNewServerActivityState fills up to four prize icons, the
 * goal text, the button label and a progress bar built from the activity's first condition. Awake
 * wires the button and hides the progress bar and the highlight sprite until the row is filled. A
 * click jumps to the activity's JumpUI while the activity is unfinished and has a jump target;
 * otherwise it claims through BenefitActivityLogic1.s_Instance.
 */
using System.Collections.Generic;
using UnityEngine;
public class BenefitActivityNewServerLogic : MonoBehaviour
{
	public GameObject m_getRewardBtn;
	public GameObject m_targetLabel;
	public GameObject m_progress;
	public GameObject m_sprite;
	private GameObject m_progressLabel;
	private GameObject backGround;
	private int m_NewActivityId;
	private void Awake()
	{
		UIEventListener.Get(this.m_getRewardBtn).onClick = new UIEventListener.VoidDelegate(this.onClickgetRewardBtn);
		this.m_progressLabel = this.m_progress.transform.FindChild("ProgressLabel").gameObject;
		this.m_progress.SetActive(false);
		this.backGround = base.transform.FindChild("BackGround").gameObject;
		this.m_sprite.SetActive(false);
	}
	private void setRewardBtnState(int _id)
	{
		UILabel componentInChildren = this.m_getRewardBtn.GetComponentInChildren<UILabel>();
		if (componentInChildren != null)
		{
			componentInChildren.text = Singleton<NewActivityMG>.Ins.ActivityStateString(_id, this.m_getRewardBtn);
		}
	}
	private void setProgressState(int _id)
	{
		NewActivityConf configById = Singleton<NewActivityMG>.Ins.getConfigById(_id);
		NewActivityCondition newActivityCondition = configById.ConditionList[0];
		this.m_progress.SetActive(true);
		// Both values are cast to float so the ratio is not cut to zero; currentValue 3 and
		// FinishValue 10 give a slider at 0.3 and the label "3/10".
		this.m_progress.GetComponent<UISlider>().sliderValue = (float)newActivityCondition.currentValue / (float)newActivityCondition.FinishValue;
		this.m_progressLabel.GetComponent<UILabel>().text = string.Concat(new object[]
		{
			newActivityCondition.currentValue,
			"/",
			newActivityCondition.FinishValue
		});
		// The sprite is only switched on here for a done but unclaimed activity and is never
		// switched off again in this class.
		if (this.backGround != null && configById.HasDone && !configById.HasGetReward)
		{
			this.m_sprite.SetActive(true);
		}
	}
	/// <summary>
	/// Adds one to the first condition's progress in DataCenter and marks the activity done only
	/// when progress equals FinishValue exactly, then redraws the bar and the button.
	/// </summary>
	private void setStateToAchieve(int _id)
	{
		NewActivityConf newActivityConf = Singleton<DataCenter>.Ins.m_NewActivityData[_id];
		newActivityConf.ConditionList[0].currentValue++;
		if (newActivityConf.ConditionList[0].currentValue == newActivityConf.ConditionList[0].FinishValue)
		{
			newActivityConf.HasDone = true;
		}
		this.setProgressState(_id);
		this.setRewardBtnState(_id);
	}
	public int getActivityId()
	{
		return this.m_NewActivityId;
	}
	public void setNewServerActivityState(List<NewActivityPrize> _prizeList, string target, int _activityId)
	{
		// Prize i goes into the child named "item" + i; with 3 prizes, item1 to item3 are filled
		// and item4 is hidden.
		int count = _prizeList.Count;
		for (int i = 1; i <= count; i++)
		{
			itemLogic component = base.transform.FindChild("item" + i).gameObject.GetComponent<itemLogic>();
			ItemConfig configByKey = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_prizeList[i - 1].ItemIdx);
			component.setIconState(configByKey, _prizeList[i - 1].ItemNum);
		}
		for (int j = count + 1; j <= 4; j++)
		{
			base.transform.FindChild("item" + j).gameObject.SetActive(false);
		}
		// A null or empty target keeps whatever text the label already has.
		if (target != null && target.Length > 0)
		{
			this.m_targetLabel.GetComponent<UILabel>().text = Localization.instance.Get(target);
		}
		this.m_NewActivityId = _activityId;
		this.setRewardBtnState(this.m_NewActivityId);
		this.setProgressState(this.m_NewActivityId);
	}
	private void onClickgetRewardBtn(GameObject obj)
	{
		NewActivityConf configById = Singleton<NewActivityMG>.Ins.getConfigById(this.m_NewActivityId);
		// An unfinished activity with a jump target opens that UI instead of sending a claim.
		if (!configById.HasDone && configById.JumpUI > 0)
		{
			Singleton<PanelJumpMG>.Ins.JumpByConfigID(configById.JumpUI, null);
			return;
		}
		BenefitActivityLogic1.s_Instance.sendGetRewardRequest(this.m_NewActivityId, obj);
	}
}
