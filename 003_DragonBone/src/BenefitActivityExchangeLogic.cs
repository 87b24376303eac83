/*
 * Shows one exchange activity: its condition items, prize items, remaining repeat count and an
 * exchange button. setExchangeActivityState fills grid children named item1, item2 and so on, with
 * conditions first and prizes after. It hides any unused children up to item3, then stores the
 * activity id and reads that activity's config for the button and count labels. Clicking the
 * button passes the id and the button to BenefitActivityLogic1.s_Instance, which sends the
 * request.
 */
using System.Collections.Generic;
using UnityEngine;

public class BenefitActivityExchangeLogic : MonoBehaviour
{
	public GameObject exchangeBtn; //兑换按钮
	public GameObject gridPanel;   //列表面板
	public UILabel leftTimesLabel; //剩余次数
	public UILabel targetLabel; //目标
	public GameObject backGround; //按钮背景
	private UIGrid grid;

	private int  m_NewActivityId;
	private int leftExchangeTimes;
	// Use this for initialization
	void Start ()
	{
		grid = gridPanel.GetComponent<UIGrid>();
		UIEventListener.Get(exchangeBtn).onClick = onClickExchangeBtn;
	}

    public void refreshState(bool can)
    {
        exchangeBtn.GetComponent<UIButton>().isEnabled = can;
        backGround.SetActive(can);
    }

    //新活动，设置兑换按钮状态
    private void setRewardBtnState(int _id)
    {
        // Uses the stored m_NewActivityId, which setExchangeActivityState sets just before calling
        // this.
        UILabel btnLab = exchangeBtn.GetComponentInChildren<UILabel>();

        NewActivityConf config = Singleton<NewActivityMG>.Ins.getConfigById(m_NewActivityId);

        if (btnLab != null)
        {
            btnLab.text = config.AfterText;
        }

        bool isCanExchange = Singleton<NewActivityMG>.Ins.canBeReward(config);

        // The button and its background are switched together, as refreshState also does.
        exchangeBtn.GetComponent<UIButton>().isEnabled = isCanExchange;
		backGround.SetActive(isCanExchange);

		targetLabel.text =Localization.instance.Get(config.ConditionWord);
    }

    public int ActivityId
    {
        get { return m_NewActivityId; }
        set { m_NewActivityId = value; }
    }
    
    public int getActivityId()
    {
        return m_NewActivityId;
    }

    //刷新当前活动的条件和奖励
    public void setExchangeActivityState(List<NewActivityCondition> _conditionList, List<NewActivityPrize> _prizeList, int _activityId)
    {

        int conditionNum = _conditionList.Count;
        for (int i = 0; i < conditionNum; i++)
        {
            // Children are found by name, so condition i goes to item(i+1); for example, two
            // conditions fill item1 and item2.
            GameObject item = gridPanel.transform.FindChild("item" + (i + 1)).gameObject;
            itemLogic conditionItem = item.GetComponent<itemLogic>();

            ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_conditionList[i].Target);

            conditionItem.setIconState(config, _conditionList[i].FinishValue);
        }


        int rewardsNum = _prizeList.Count;
        // Prizes continue after the conditions: with 2 conditions, prize 0 fills item3.
        for (int i = conditionNum; i < rewardsNum + conditionNum; i++)
        {
            GameObject item = gridPanel.transform.FindChild("item" + (i + 1)).gameObject;

            itemLogic iLogic = item.GetComponent<itemLogic>();

            ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_prizeList[i - conditionNum].ItemIdx);
            iLogic.setIconState(config, _prizeList[i - conditionNum].ItemNum);
        }

        //配置文件中 条件和奖励要保证有3个
        for (int i = conditionNum + rewardsNum; i < 3; i++)
        {
            // With one condition and one prize only item3 is hidden; children after item3 are
            // never hidden here.
            GameObject item = gridPanel.transform.FindChild("item" + (i + 1)).gameObject;

            item.SetActive(false);
        }

        gridPanel.GetComponent<UIGrid>().Reposition();

        m_NewActivityId = _activityId;
        setRewardBtnState(m_NewActivityId);

        setLeftTimes();
    }

    public void setLeftTimes()
    {
        NewActivityConf config = Singleton<NewActivityMG>.Ins.getConfigById(m_NewActivityId);

        leftExchangeTimes = config.leftRepeatTimes;
        // The localized format string gets leftRepeatTimes as its first argument and Repeat as its
        // second.
        leftTimesLabel.text = string.Format(Localization.instance.Get("prefabs_40_05"), leftExchangeTimes, config.Repeat);
    }

    private void onClickExchangeBtn(GameObject obj)
    {
        //发送兑换协议
        BenefitActivityLogic1.s_Instance.sendGetRewardRequest(m_NewActivityId, obj);
    }
}
