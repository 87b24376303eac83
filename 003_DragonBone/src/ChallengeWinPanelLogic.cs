/*
 * Shows the result of an arena challenge or a friend challenge, chosen by the current combat mode,
 * with the opponent's name and reward icons under the RewardItem node. Arena rewards come from an
 * arena config row keyed by the player's group; friend rewards come from the combat data's reward
 * list. A click closes the panel and switches the level to its finished state.
 */
using UnityEngine;
using System;

public class ChallengeWinPanelLogic : MonoBehaviour {
	
	public GameObject Decoration;
	public UILabel Name;
	public UILabel Score;
	public UILabel NoticeLabel;
	public GameObject ScoreNode;

	private GameObject rewardItemNode;
	/// <summary>
	/// Gates OnClick; setData schedules _setCanQuite to run two seconds after the result is drawn.
	/// </summary>
	private bool _CanQuit = true;

	void Awake () {
		// Looked up in Awake so it is set before Start draws the rewards. If it is not found, both
		// reward methods log and return.
		UnityUtility.FindChildTraversing (Decoration.transform, "RewardItem", ref rewardItemNode);
	}
	
	// Use this for initialization
	void Start () {
		LabelTextInit();
		setData ();
	}

	void LabelTextInit () {
		NoticeLabel.text = Localization.instance.Get ("prefabs_16_01");
	}
	
	void setData(){
		switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode) {

		case LevelMode.Challenge:
			Decoration.SetActive(true);
			Name.text = String.Format(Localization.instance.Get("ArenaText_009"),Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer.PlayerName);
			// A score change of zero or more shows in green with a plus sign, and a loss shows in
			// red. Both use NGUI colour tags closed by [-].
			if (Singleton<DataCenter>.Ins.m_CombatData.ChallangScore >= 0) {
				Score.text = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.score.ToString() + " [0ad900]  +("+Singleton<DataCenter>.Ins.m_CombatData.ChallangScore.ToString()+")[-]";			
			}else{
				Score.text = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.score.ToString()+ " [c80000]("+Singleton<DataCenter>.Ins.m_CombatData.ChallangScore.ToString()+")[-]";
			}
			setRewardList();
			Invoke("_setCanQuite",2.0f);
			break;
		case LevelMode.FriendChallange:
			Decoration.SetActive(true);
			ScoreNode.SetActive(false);
			Name.text = String.Format(Localization.instance.Get("ArenaText_009"),Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer.PlayerName);
			setFriendChallangeRewardList();
			Invoke("_setCanQuite",2.0f);
			break;
		default:
			break;
		}
	}

	void setRewardList(){
		if (rewardItemNode == null) {
			DebugEx.Info("rewardItemNode is null and return!");
			return;
		}
		int initid = 410000001;
		// The arena row key is the group plus a fixed base, so group 3 reads key 410000004.
		ArenaConfig arena = Singleton<ConfigMG>.Ins.m_ArenaTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group+initid);
		if(arena == null){ return;}

		// A win uses the two win reward columns and anything else uses the two lose columns.
		// Indices 1 and 2 suffix the child names.
		if (Singleton<DataCenter>.Ins.m_CombatData.isWon) {
			addRewardItemChild(rewardItemNode
			                   ,arena.WinRewardID1
			                   ,arena.WinRewardNum1
			                   ,1);
			addRewardItemChild(rewardItemNode
			                   ,arena.WinRewardID2
			                   ,arena.WinRewardNum2
			                   ,2);
		}else{
			addRewardItemChild(rewardItemNode
			                   ,arena.LoseRewardID1
			                   ,arena.LoseRewardNum1
			                   ,1);
			addRewardItemChild(rewardItemNode
			                   ,arena.LoseRewardID2
			                   ,arena.LoseRewardNum2
			                   ,2);
		}
	}

	void setFriendChallangeRewardList(){
		if (rewardItemNode == null) {
			DebugEx.Info("rewardItemNode is null and return!");
			return;
		}
		int i = 1;
		// The index starts at 1 so child names match the numbering used in the arena case.
		foreach (var item in Singleton<DataCenter>.Ins.m_CombatData.rewardItem) {
			addRewardItemChild(rewardItemNode
			                   ,item.itemidx
			                   ,item.itemnum
			                   ,i);
			i++;
		}
	}
	
	void addRewardItemChild(GameObject parent,int _id,int nums,int index){
		ItemConfig item = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey (_id);
		if(item == null){ return; }
		GameObject child  = GameObject.Instantiate(Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/BenefitActivity/item")) as GameObject;
		child.transform.parent = parent.transform;
		// Setting transform.parent keeps world scale, so local scale is reset to one to match the
		// parent.
		child.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		// Appends the index; for example, the clone item(Clone) becomes item(Clone)1.
		child.name += index;
		itemLogic data = child.GetComponent<itemLogic>();
		data.setIconState(item,nums);
		//描叙
		Cmd.ItemData_Response data2 = new Cmd.ItemData_Response();
		data2.itemidx = _id;
		data2.itemnum = nums;
		data2.level = item.Level;
		// Broadcasts an item record carrying the config level, so listeners can show a description
		// for this reward.
		Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, data2);
	}

	void _setCanQuite(){
		_CanQuit = true;
	}

	void OnClick () {
		if (_CanQuit) {
			UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
			LevelMG.Ins.SwitchToLevelState(LevelState.FinishOneLevel, null);
		}
	}

	void Update () {
	}
}
