/*
 * Fills one leaderboard row: setLeaderBoardInfo writes rank, role name and power into two
 * colour-marked labels, and setLeaderBoardActivityState binds prize icons to children item1 to
 * item4, hides the rest and stores the ID that getActivityId returns.
 */
using UnityEngine;
public class BenefitActivityLeaderBoardLogic : MonoBehaviour {
	public UILabel playerName;
	public UILabel fightPoint;
	private int _NewActivityId;   
	// Use this for initialization
	void Start () {
	
	}

	//获取到相关活动id
	public int getActivityId()
	{
		return _NewActivityId;
	}

	//设置排行版显示数值
	public void setLeaderBoardInfo(Cmd.AllRankingData _data ,int index)
	{
		string lname="NO" + index + ":[60f0ff]" + _data.rolename+ "[-]";
		string fpoint="战力: [60f0ff]" + _data.num+ "[-]";
		playerName.text = Localization.instance.Get(lname);
		fightPoint.text = Localization.instance.Get(fpoint);
	}

	//设置相关当前活动的物品
	public void setLeaderBoardActivityState(System.Collections.Generic.List<NewActivityPrize>_prizeList,int _activityId)
	{  
		int _prizeCount = _prizeList.Count ;
		// With 2 prizes, item1 and item2 get icons and item3 and item4 are hidden; each prize
		// needs a matching itemN child.
		for(int i=1;i<=_prizeCount;i++)
		{
			Transform item =transform.FindChild("item"+i);
			itemLogic _itemLogic = item.gameObject.GetComponent<itemLogic>();
			ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_prizeList[i-1].ItemIdx);
			_itemLogic.setIconState (itemConfig,_prizeList[i-1].ItemNum );
		}
		for(int j=_prizeCount+1;j<=4;j++)
		{
			transform.FindChild ("item"+j).gameObject.SetActive(false);
		}
		_NewActivityId = _activityId;
	}
}
