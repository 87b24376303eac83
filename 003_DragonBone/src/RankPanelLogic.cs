/*
 * Shows a four-tab leaderboard: the top three of the chosen board as animated hero models wearing
 * their equipment, the rest in a pooled scrolling list, and the player's own standing. Start
 * builds seven reusable rows and selects the level board after 0.4 seconds. SelectType draws from
 * ranking data cached in DataCenter and sends a load request when the cache is short or the shared
 * timer has run out. OnRefreshUi, called directly or through the Ranking_Get_Heros_Items
 * notification, splits equipment among the top three and redraws everything for currentType. Every
 * per-type array uses the same index: 0 gold, 1 consumed tokens, 2 fighting capacity, 3 level.
 */
using UnityEngine;
using System.Collections;
using Cmd;

public class RankPanelLogic : MonoBehaviour {
	

	/// <summary>
	/// One model per podium place, replaced on every refresh; PlayPreAttack and OnAnimationClick
	/// index it 0 to 2.
	/// </summary>
	iCombatInstance[] CombatInstance = new iCombatInstance[3];
	/// <summary>
	/// Equipment of each top-three hero, rebuilt by OnRefreshUi before the models are created.
	/// </summary>
	ItemList_Response[] EuqipItemsList = new ItemList_Response[3];

	public GameObject BackBtn;
	GameObject[] rankBeforeThree = new GameObject[3];
	public GameObject First;
	public GameObject Second;
	public GameObject Third;

	public GameObject MyRank;
	public GameObject Title;
	/// <summary>
	/// The OffSet child of each podium, used as the parent of that place's model.
	/// </summary>
	GameObject[] Off = new GameObject[3];
	public GameObject ItemTypeCheckGroup;
	GameObject[] TypeCheckBox = new GameObject[4];

	/// <summary>
	/// Localized board names by type index, used in the title and value labels.
	/// </summary>
	string[] typeStr = new string[4];
	/// <summary>
	/// The player's own values by type, read once from Awake through FindResource.
	/// </summary>
	string[] LocalRankNum = new string[4];

	GameObject m_StoreItemNode;
	GameObject m_StoreItemPrefab;
    public GameObject RootActorView;
	UIDraggablePanelEx m_DraggablePanel;
	int currentType;
	/// <summary>
	/// Row whose team panel is open, kept so its highlight can be cleared when that panel finishes.
	/// </summary>
	RankingItemSlot currentSlot;

	public UILabel Notice;

	//textLabel
	public UILabel myRankLabel;
	public UILabel myGold;
	public UILabel nameLabel;
	public UILabel rankLabel;
	public UILabel levelLabel;

	void Awake()
	{
		FindResource();
		// Listeners are added in Awake, before Start sends any request, and removed in OnDestroy.
		Singleton<NotificationMG>.Ins.AddListener<ItemList_Response>(AllEvent.Ranking_Get_Heros_Items, OnRefreshUi);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Ranking_Load_All_Fail, LoadAllRankFail);
	}
	
	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener<ItemList_Response>(AllEvent.Ranking_Get_Heros_Items, OnRefreshUi);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Ranking_Load_All_Fail, LoadAllRankFail);

	}

	void Start()
	{
		// The spinner stays until OnRefreshUi or LoadAllRankFail hides it.
		MoreMessageSpin.Ins.Show();
		
		UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;

		UIEventListener.Get(TypeCheckBox[0]).onClick = OnTypeCheckBoxClick;
		UIEventListener.Get(TypeCheckBox[1]).onClick = OnTypeCheckBoxClick;
		UIEventListener.Get(TypeCheckBox[2]).onClick = OnTypeCheckBoxClick;
		UIEventListener.Get(TypeCheckBox[3]).onClick = OnTypeCheckBoxClick;

        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
		m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Ranking/RankingItem");
		// Seven rows are recycled for the whole list; the panel calls ScrollItemDataChange to fill
		// a row for a given data index.
		for(int i=0; i<7; i++)
        {
            
            GameObject go = NGUITools.AddChild(RootActorView, m_StoreItemPrefab);
            m_DraggablePanel.AddChildGameObject(go);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }
		// The level board is shown first, selected 0.4 seconds later through Invoke.
		currentType = 3;

		Invoke ("_SelectType", 0.4f);
		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Rank, EventHandleType.Immediately);
		setPanelLabel ();
    }

	void setPanelLabel()
	{
		Notice.text = Localization.instance.Get("prefabs_86_01");
		myRankLabel.text = Localization.instance.Get ("prefabs_86_02");
		myGold.text = Localization.instance.Get ("prefabs_86_03");
		nameLabel.text = Localization.instance.Get ("prefabs_86_05");
		rankLabel.text = Localization.instance.Get ("prefabs_86_06");
		levelLabel.text = Localization.instance.Get ("prefabs_86_07");
	}

	void FindResource()
	{
		rankBeforeThree [0] = First;
		rankBeforeThree [1] = Second;
		rankBeforeThree [2] = Third;

		typeStr [0] = Localization.instance.Get("item_gold_name_0001");
		typeStr [1] = Localization.instance.Get("Ranking_string001");
		typeStr [2] = Localization.instance.Get("Ranking_string002");
		typeStr [3] = Localization.instance.Get("Ranking_string003");

		LocalRankNum [0] = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum (ResourceType.GOLD).ToString();
		LocalRankNum [1] = Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().consumeToken.ToString();
		LocalRankNum [2] = Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity.ToString();
		LocalRankNum [3] = Singleton<DataCenter>.Ins.m_LevelData.topestLevel.ToString();

		// Tab order sets the type index: GoldRank 0, ConsumedRank 1, FightRank 2, LevelRank 3;
		// each child must exist under the group.
		TypeCheckBox [0] = ItemTypeCheckGroup.transform.FindChild ("GoldRank").gameObject;
		TypeCheckBox [1] = ItemTypeCheckGroup.transform.FindChild ("ConsumedRank").gameObject;
		TypeCheckBox [2] = ItemTypeCheckGroup.transform.FindChild ("FightRank").gameObject;
		TypeCheckBox [3] = ItemTypeCheckGroup.transform.FindChild ("LevelRank").gameObject;
		for (int i = 0; i < 3; i++) {
			Off [i] = rankBeforeThree [i].transform.FindChild ("OffSet").gameObject;
		}
	}

    /// <summary>
    /// Fills a recycled row from list entry iDataIndex + 3, because the first three entries sit on
    /// the podium; data index 0 shows the fourth entry.
    /// </summary>
    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
		go.GetComponent<RankingItemSlot> ().Rank.text = Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [iDataIndex + 3].ranking.ToString();
		go.GetComponent<RankingItemSlot> ().Name.text = Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [iDataIndex + 3].rolename;
		if (currentType == 3) {
			// On the level board num is added to a fixed base to form a level-content key, e.g.
			// num 5 gives 130400004, and shown as floor-number; a missing config leaves the
			// previous text.
			LevelContentConfig config = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(130399999+ Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [iDataIndex + 3].num);
			if(config != null)
				{
					go.GetComponent<RankingItemSlot>().Value.text = config.LevelFloor.ToString() + "-" + config.LevelNum.ToString(); 
				}
		} else {
			go.GetComponent<RankingItemSlot> ().Value.text = Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [iDataIndex + 3].num.ToString();
		}
		if (go.GetComponent<RankingItemSlot> ().MercenaryLevelLabel != null) {
			go.GetComponent<RankingItemSlot> ().MercenaryLevelLabel.text = Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [iDataIndex + 3].mclv.ToString ();
		}
		go.GetComponent<RankingItemSlot>().SetRoleHeadIconInfo(Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [iDataIndex + 3].avatar);

		// The row keeps its list index so _OnShowTeam can look up that player's uid.
		go.GetComponent<RankingItemSlot>().iDataIndex = iDataIndex + 3;
		go.GetComponent<RankingItemSlot> ().mOnSelectClick = _OnShowTeam;
    }

	void UpdateAllItems()
	{
		// Resets the scroll view, then sizes it to the entries past the top three: 20 entries give
		// 17 rows of data.
		UnityUtility.ResetScrollListView(RootActorView, m_StoreItemNode);
		
		if(m_DraggablePanel != null)
		{
			m_DraggablePanel.ItemMaxCount = Singleton<DataCenter>.Ins.mRankingData.mRankList[currentType].Count - 3;
			m_DraggablePanel.UpdateAllItems();
		}
	}

	void LoadAllRankFail( )
	{
		Notice.gameObject.SetActive (true);
		MoreMessageSpin.Ins.Hide ();
	}

	/// <summary>
	/// Called by SelectType with a cached list or by the notification with fresh data; either way
	/// it draws the board for currentType.
	/// </summary>
	void OnRefreshUi(ItemList_Response equipList)
	{
		MoreMessageSpin.Ins.Hide ();
		// Fresh lists on each call keep equipment from an earlier board off the new models.
		EuqipItemsList [0] = new ItemList_Response ();
		EuqipItemsList [1] = new ItemList_Response ();
		EuqipItemsList [2] = new ItemList_Response ();

		foreach(ItemData_Response itemEquip in equipList.list)
		{
			for (int i = 0; i < 3; i++) {
				// An item goes to a place only when both the player uid and the hero tid match
				// that place's entry; entries 0 to 2 are read, so the list needs at least three.
				if (itemEquip.uid == Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [i].uid
				    && itemEquip.herotid == Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [i].herotid) {
					EuqipItemsList [i].list.Add (itemEquip);
				}
			}
		}

		Title.transform.FindChild ("Type").GetComponent<UILabel> ().text = typeStr [currentType];

        UpdateAllItems();
		StartCoroutine ("RefreshBeforeThreeRank");

		RefreshMySelfRank ();
	}

	/// <summary>
	/// Waits a frame, replaces the old models with new ones built from each place's hero and
	/// equipment, fills the podium labels, then after another frame starts idle and the repeating
	/// attack display.
	/// </summary>
	IEnumerator RefreshBeforeThreeRank()
	{
		yield return null;
		for(int j = 0; j < 3; j ++)
		{
			if(CombatInstance[j] != null)
			{
				DestroyObject(CombatInstance[j].transform.gameObject);
			}
		}

		for(int i = 0; i < 3; i ++)
		{
			RoleData role = RoleDataMG.GetRoleDataForPlayer(Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [i].herotid, 1);
			Singleton<GlobalMG>.Ins.m_PlayDataController.InitHeroEquipment(role, EuqipItemsList[i]);
			CombatInstance[i] = new UIPlayerCreator().CreateIns(role, Off[i].transform);
			// Each model sits at a fixed local offset under its anchor, with its animator scale
			// reset to 1.
			CombatInstance[i].transform.localPosition = new Vector3(21f, 0, -5f);
			CombatInstance[i].transform.FindChild("Animator").localScale = new Vector3(1,1,1);
			UIEventListener.Get(CombatInstance[i].transform.gameObject).onClick = OnAnimationClick;

			// Gold shows the sprite and the bare number, level shows the sprite and the name with
			// floor-number, others show the name and number only; the Type label is hidden in
			// every case.
			if(currentType == 0)
			{
				rankBeforeThree[i].transform.FindChild("TypeSrite").gameObject.SetActive(true);
				rankBeforeThree[i].transform.FindChild("Type").gameObject.SetActive(false);
				rankBeforeThree[i].transform.FindChild("Value").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [i].num.ToString();
			}else if(currentType == 3)
			{
				LevelContentConfig config = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(130399999+ Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [i].num);
				rankBeforeThree[i].transform.FindChild("TypeSrite").gameObject.SetActive(true);
				rankBeforeThree[i].transform.FindChild("Type").gameObject.SetActive(false);
				rankBeforeThree[i].transform.FindChild("Value").GetComponent<UILabel>().text = typeStr[currentType] + " " + config.LevelFloor.ToString() + "-" + config.LevelNum.ToString();
				
			}
			else
			{
				rankBeforeThree[i].transform.FindChild("TypeSrite").gameObject.SetActive(false);
				rankBeforeThree[i].transform.FindChild("Type").gameObject.SetActive(false);
				rankBeforeThree[i].transform.FindChild("Value").GetComponent<UILabel>().text = typeStr[currentType] + " " + Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [i].num.ToString();
			}
			rankBeforeThree[i].transform.FindChild("Type").GetComponent<UILabel>().text = typeStr[currentType];
			rankBeforeThree[i].transform.FindChild("Name").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [i].rolename;
			rankBeforeThree[i].transform.FindChild("levelRoot").FindChild("level").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.mRankingData.mRankList [currentType] [i].mclv.ToString();
		}
		
		yield return null;	
		foreach(iCombatInstance ci in CombatInstance)
		{
			DBAnimator anim = ci.transform.GetComponentInChildren<DBAnimator>();
			anim.Play("idle");
		}
		// Every 10 seconds, starting after 3, one random top-three hero plays its attack sequence;
		// the repeat of an earlier refresh is cancelled first.
		CancelInvoke ("PlayPreAttack");
		InvokeRepeating ("PlayPreAttack", 3.0f, 10.0f);
	}

	/// <summary>
	/// Animator of the last randomly chosen model; the attack callbacks act on whichever model it
	/// holds when they fire.
	/// </summary>
	DBAnimator m_Anim;
	void PlayPreAttack()
	{
		// Picks one of the three models and chains its clips: the end of attack1 runs
		// PlayPostAttack, the end of attack2 runs PlayIdle.
		int ranNum = Random.Range(0,3);
		m_Anim = CombatInstance[ranNum].transform.GetComponentInChildren<DBAnimator>();
		m_Anim.AddCBToAnimationClip("attack1", PlayPostAttack);
		m_Anim.Play("attack1");
	}

	void PlayPostAttack()
	{
		m_Anim.AddCBToAnimationClip("attack2", PlayIdle);
		m_Anim.Play("attack2");
	}

	void PlayIdle()
	{
		m_Anim.AddCBToAnimationClip("attack2", PlayIdle);
		m_Anim.Play("idle");
	}


	/// <summary>
	/// Matches the clicked model to its place, highlights it and opens the team info panel for that
	/// place's player.
	/// </summary>
	void OnAnimationClick(GameObject obj)
	{
		for(int i = 0; i < 3; i ++)
		{
			if(obj == CombatInstance[i].transform.gameObject)
			{
				CombatInstance[i].transform.GetComponentInChildren<DBAnimator>().changeAnimatorColor(AnimColorState.Selected);
				GameObject go =  UiFactory.Ins.ShowModalUI(UiPrefabName.TeamInforPanel, false);
				int uid = Singleton<DataCenter>.Ins.mRankingData.mRankList[currentType] [i].uid;
				go.GetComponent<TeamInforPanelLogic>().SetFriendUID(uid, 0, Cmd.TeamType.TEAM_TYPE_INFO);
			}
		}
	}

	/// <summary>
	/// Moves each model's animator to UILayer, skipping models that have none.
	/// </summary>
	void SetLayer()
	{
		for(int i = 0; i < 3; i ++)
		{
			DBAnimator anim = CombatInstance[i].GetComponentInChildren<DBAnimator>();
			if(anim != null)
			{
				anim.changeLayer("UILayer");
			}
		}
	}

	void RefreshMySelfRank()
	{
		// The type sprite appears only on the gold board; the label text is the same in both
		// branches.
		if (currentType == 0) {
			MyRank.transform.FindChild("RankTypeSprite").gameObject.SetActive(true);
			MyRank.transform.FindChild("RankType").GetComponent<UILabel> ().text = Localization.instance.Get ("Ranking_string004") + typeStr [currentType] + ":";
		} else {
			MyRank.transform.FindChild("RankTypeSprite").gameObject.SetActive(false);
			MyRank.transform.FindChild("RankType").GetComponent<UILabel> ().text = Localization.instance.Get ("Ranking_string004") + typeStr [currentType] + ":";
		}
		// With no own entry or a rank of zero or less, the value comes from local data and the
		// rank shows localized text instead of a number.
		if((Singleton<DataCenter>.Ins.mRankingData.MyselfRankList [currentType] == null) || Singleton<DataCenter>.Ins.mRankingData.MyselfRankList [currentType].ranking <= 0)
		{
			MyRank.transform.FindChild ("Value").GetComponent<UILabel> ().text = GetDataFromType(currentType);
			MyRank.transform.FindChild ("RankNum").GetComponent<UILabel> ().text = Localization.instance.Get ("Ranking_string005");
		}else
		{
			MyRank.transform.FindChild ("Value").GetComponent<UILabel> ().text = Singleton<DataCenter>.Ins.mRankingData.MyselfRankList [currentType].num.ToString ();
			MyRank.transform.FindChild ("RankNum").GetComponent<UILabel> ().text = Singleton<DataCenter>.Ins.mRankingData.MyselfRankList [currentType].ranking.ToString ();
		}
	}

	/// <summary>
	/// Reads the same local sources as LocalRankNum, by type index; any other type returns an empty
	/// string.
	/// </summary>
	string GetDataFromType(int RankType)
	{
		switch(RankType)
		{
		case 0:
			return Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum (ResourceType.GOLD).ToString();
		case 1:
			return Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().consumeToken.ToString();
		case 2:
			return Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity.ToString();
		case 3:
			return Singleton<DataCenter>.Ins.m_LevelData.topestLevel.ToString();
		default:
			return string.Empty;
		}
	}

	void _OnShowTeam(RankingItemSlot slot)
	{
		currentSlot = slot;
		GameObject go =  UiFactory.Ins.ShowModalUI(UiPrefabName.TeamInforPanel, false);
		int uid = Singleton<DataCenter>.Ins.mRankingData.mRankList[currentType] [slot.iDataIndex].uid;
		go.GetComponent<TeamInforPanelLogic>().SetFriendUID(uid, 0, Cmd.TeamType.TEAM_TYPE_INFO);
		// The callback clears this row's highlight once the team panel finishes.
		go.GetComponent<TeamInforPanelLogic>().OnFinish = _OnFinishShow;
	}

	void _OnFinishShow()
	{
		currentSlot.HighLight.SetActive(false);
	}

	/// <summary>
	/// A click on anything other than the four tabs changes nothing.
	/// </summary>
	void OnTypeCheckBoxClick(GameObject obj)
	{
		for (int i = 0; i < 4; i ++) {
			if(obj == TypeCheckBox[i])
			{
				currentType = i;
				SelectType(currentType);
				return;
			}
		}
	}

	void _SelectType()
	{
		SelectType(currentType);
	}

	void SelectType(int type)
	{
		Notice.gameObject.SetActive (false);
		// Cached rankings are shown at once, and a new request is sent only once the timer has run
		// down to 0, which starts it again; with fewer than three cached (the top three can't be
		// shown) a request is always sent.
		if(Singleton<DataCenter>.Ins.mRankingData.mRankList[type].Count >= 3) {
			if(Singleton<DataCenter>.Ins.mRankingData.UpdateRankTimeCounter <= 0)
			{
				Singleton<DataCenter>.Ins.mRankingData.UpdateRankTimeCounter = 2 * 60 * 60;
				AllRanking_Request req = new AllRanking_Request();
				// The request type is one more than the tab index: tab 0 sends 1, the level tab
				// sends 4.
				req.type = type+1;
				req.isself = 2;
				NetMG.Ins.SendToMainSrv<AllRanking_Request>(Net.NetProtocol.CP_LOAD_RANKING, req);
			}
			// Redraws at once from this type's cached equipment list, whether or not a request was
			// just sent.
			OnRefreshUi(Singleton<DataCenter>.Ins.mRankingData.mEquipItemList[type]);
		} else {
			// Nothing is drawn until a notification arrives; a failure shows the notice and hides
			// the spinner.
			AllRanking_Request req = new AllRanking_Request();
			req.type = type+1;
			req.isself = 2;
			NetMG.Ins.SendToMainSrv<AllRanking_Request>(Net.NetProtocol.CP_LOAD_RANKING, req);
		}
	}
	
	void OnBackBtnClick(GameObject obj)
	{
		// Destroy takes effect at the end of the frame, so the disable event below is still
		// posted.
		Destroy(this.gameObject);
		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Rank);
	}

	void Update()
	{
		// The shared timer counts down from 7200 seconds (2 hours) and stays at zero once it passes
		// below it, until SelectType asks for a board again.
		Singleton<DataCenter>.Ins.mRankingData.UpdateRankTimeCounter -= Time.deltaTime;
		if (Singleton<DataCenter>.Ins.mRankingData.UpdateRankTimeCounter < 0) {
			Singleton<DataCenter>.Ins.mRankingData.UpdateRankTimeCounter = 0;
		}
	}
}
