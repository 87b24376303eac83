/*
 * Runs the expedition panel: it shows a strip of level nodes, scrolls the strip to the current
 * node and puts an arrow effect on that node. Awake sets the in-expedition flag and subscribes to
 * the notification events, and OnDestroy removes the same handlers. The panel is filled when
 * On_Load_Yuan_Zheng arrives: the stored level id becomes a 1-based node index, the labels are
 * set, and the strip is moved. Reset and level-pass events change the shared level data in
 * DataCenter. Each tween ends in HotweenComplete, which moves the arrow to the node index that was
 * captured when the tween was built.
 */
using UnityEngine;
using Holoville.HOTween;
using Net;

public class YuanzhengPanelLogic : MonoBehaviour
{
    public GameObject CombatDetailsLabel;
	public GameObject LevelNode;
	public GameObject CloseBtn;
	public GameObject selectDifficultBtn;
	public GameObject rulesBtn;
	public GameObject exchangeBtn;
	public GameObject leftTimesLabel;
	public GameObject restartBtn;
	/// <summary>
	/// Shows the expedition currency count, which updateYuanzhengItem refreshes on each
	/// Yuan_Zheng_Item_Update.
	/// </summary>
	public UILabel yuanzhengItem; // 元征

    private GameObject firstLevel;
	private Vector3 oldLevelPos;
	/// <summary>
	/// A 1-based position along LevelNode that matches the "Node N" child names; it is derived from
	/// the DataCenter id and advanced together with it.
	/// </summary>
	private int currentTowerIdx;
	private DBAnimator _animator;
	/// <summary>
	/// The one arrow effect instance, created on first use and then re-parented to each current
	/// node.
	/// </summary>
	private GameObject effectGo;
    
	private void Awake()
	{
		// Only the close button clears this flag again.
		Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng = true;
		NotificationMG.Ins.AddListener(AllEvent.On_Load_Yuan_Zheng, setYuanzhengData);
		NotificationMG.Ins.AddListener<bool>(AllEvent.On_Reset_Yuan_Zheng, resetYuanzhengLevel);
		NotificationMG.Ins.AddListener(AllEvent.Open_Chest_Success, playChestSuccessfulAnimation);
		NotificationMG.Ins.AddListener<bool>(AllEvent.On_Get_Award_Yuan_Zheng, showYuanzhengAwardItem);
		NotificationMG.Ins.AddListener(AllEvent.Yuan_Zheng_Item_Update, updateYuanzhengItem);
	}
	
	private void Start()
	{
		UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClicked;
		UIEventListener.Get(selectDifficultBtn).onClick = OnSelectDifficultBtnClicked;
		UIEventListener.Get(rulesBtn).onClick = OnRulesBtnClicked;
		UIEventListener.Get(exchangeBtn).onClick = onExchangeBtnClicked;
		UIEventListener.Get(restartBtn).onClick = OnRestartBtnClicked;
		// Fires the handler registered in Awake, which runs before Start, so the currency label is
		// filled as soon as the panel opens.
		NotificationMG.Ins.Broadcast(AllEvent.Yuan_Zheng_Item_Update);
	}
	
	private void OnDestroy()
	{
		// Each removal must use the same delegate and generic argument as its AddListener call in
		// Awake.
		NotificationMG.Ins.RemoveListener(AllEvent.On_Load_Yuan_Zheng, setYuanzhengData);
		NotificationMG.Ins.RemoveListener<bool>(AllEvent.On_Reset_Yuan_Zheng,resetYuanzhengLevel);
		NotificationMG.Ins.RemoveListener(AllEvent.Open_Chest_Success, playChestSuccessfulAnimation);
		NotificationMG.Ins.RemoveListener<bool>(AllEvent.On_Get_Award_Yuan_Zheng, showYuanzhengAwardItem);
		NotificationMG.Ins.RemoveListener(AllEvent.Yuan_Zheng_Item_Update, updateYuanzhengItem);
	}

	private void setYuanzhengData()
    {
		// A stored id of 0 maps to the first node; any other id is offset, so 130019005 gives
		// 130019005 - 130019000 + 1 = 6. This must run before init and moveLevelPos, because both
		// read the field.
		currentTowerIdx = Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx == 0 ? 1 : Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx - 130019000 + 1;
		init();     
		moveLevelPos(currentTowerIdx);
	}
	
	private void setText()
	{
		selectDifficultBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_Expedition_01");
	 	rulesBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_Expedition_02");
		exchangeBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_Expedition_03");
		restartBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_Expedition_05");
        setCurrentTower();
        setLeftResetTimesLabel();
	}

	private void addJianTou(GameObject obj)
	{
		// The effect prefab is loaded and instantiated only on the first call.
		if (effectGo == null)
		{
			GameObject res = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/effect_dangqianguanqia_01");
			effectGo = NGUITools.AddChild(obj, res, true);
		}
		
		// Re-parenting moves the existing arrow to the new node, placed at local z 50 on it.
		effectGo.transform.parent = obj.transform;
		effectGo.transform.localPosition = new Vector3(0,0,50);
	}

	private void setJiantou(int currentTowerIdx)
	{
		GameObject showObj = null;
		// If no child has that name, the arrow stays where it was.
		UnityUtility.FindChildTraversing(LevelNode.transform, "Node " + (currentTowerIdx), ref showObj);
		
		if (showObj == null)
			return;
		
		addJianTou(showObj);
	}
	
	private void HotweenComplete(Holoville.HOTween.TweenEvent e)
	{
		 // parms is the array built from the second OnComplete argument, so element 0 is the boxed
		 // currentTowerIdx from the moment the tween was created.
		 setJiantou((int)((object[])e.parms)[0]);
	}

	private void setCurrentTower()
	{
		// Up to index 40 the label shows "current / total", where the total is the number of
		// entries in LevelNodeLogicList. Above 40 it shows a localized text instead.
		if (currentTowerIdx <= 40)
		{
        	CombatDetailsLabel.GetComponent<UILabel>().text = currentTowerIdx + " / " + LevelNode.GetComponent<LevelFloorLogic>().LevelNodeLogicList.Count;
		}
        else
        {
            CombatDetailsLabel.GetComponent<UILabel>().text = Localization.instance.Get("ranshaoyuanzheng_001");
        }
	}
	
	private void setLeftResetTimesLabel()
	{
		// The remaining reset count fills the placeholder in the localized format string.
		leftTimesLabel.GetComponent<UILabel>().text = string.Format(Localization.instance.Get("prefabs_Expedition_04"),Singleton<DataCenter>.Ins.m_YuanzhengData.leftResetCount);
	}
	
	private void init()
	{
		setText();
		setYuanzhengLevel();
	}

	private void updateYuanzhengItem()
	{
		yuanzhengItem.text = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.YUANZHENG_ITEM).ToString();
	}

    public static void getYuanzhengDataAndShow( bool shouldShowYuanzhengPanel = true )
    {
    	// With true, the modal panel is shown and then the load request is sent with a null
    	// payload. With false, only the request is sent, with false as its payload.
    	if(shouldShowYuanzhengPanel)
    	{
    		UiFactory.Ins.ShowModalUI(UiPrefabName.YuanzhengPanel);
            NetMG.Ins.SendToMainSrv<object>(NetProtocol.CP_TOWER_LOAD_EXPEDITION, null);
    	}
    	else
    	{
			NetMG.Ins.SendToMainSrv<object>(NetProtocol.CP_TOWER_LOAD_EXPEDITION, false);
    	}
    }

	public void setYuanzhengLevel()
	{
		LevelNode.GetComponent<LevelFloorLogic>().setYuanzhengDifficultType(LevelDifficultType.Normal);
	}

	private void OnCloseBtnClicked(GameObject obj)
	{
		UiFactory.Ins.UnshowUI(gameObject);
		Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng = false;
	}
	
	private void OnSelectDifficultBtnClicked(GameObject obj)
	{

	}
	
	private void OnRulesBtnClicked(GameObject obj)
	{
		UiFactory.Ins.ShowModalUI(UiPrefabName.YuanzhengRulePanel);
	}
	
	private void onExchangeBtnClicked(GameObject obj)
	{
		GameObject mainStorePanelObj = UiFactory.Ins.ShowModalUI(UiPrefabName.MainStorePanel);
		mainStorePanelObj.GetComponent<MainStorePanelLogic>().setMainStoreData(StoreMode.YuanzhengStore);
	}
	
	private void OnRestartBtnClicked(GameObject obj)
	{
		// When resets remain, a confirmation alert is shown with resetYuanzheng as its callback.
		// Otherwise an alert with no callback is shown.
		if( Singleton<DataCenter>.Ins.m_YuanzhengData.leftResetCount > 0 )
		{
			AlertMsgData.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert,
			                                 GameAlertType.kPopNormal,
			                                 MsgAlertType.kMsgSecondAlert,
			                                 new CombatEventData(210000137),
			                                 resetYuanzheng,
			                                 null);
		}
		else
		{
			AlertMsgData.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
			                                 GameAlertType.kPopNormal,
			                                 MsgAlertType.kNone,
			                                 new CombatEventData(210000138),
			                                 null,
			                                 null);

		}
	}
	
	private void resetYuanzheng()
	{
		NetMG.Ins.SendToMainSrv<object>(NetProtocol.CP_TOWER_RESET_EXPEDITON, null);
	}

	private void showYuanzhengAwardItem(bool isDirect)
	{
		if( isDirect ) // 自动领取
		{
			GameObject YuanzhengChestPanelObj = UiFactory.Ins.ShowModalUI(UiPrefabName.YuanzhengChestPanel);
			// The chest panel receives the stored level id plus 400000.
			YuanzhengChestPanelObj.GetComponent<YuanzhengChestPaneLogic>().setLevelData(Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx + 400000);
		}
		else // 点击释放
		{
			NotificationMG.Ins.Broadcast<object>(AllEvent.On_Open_Chest_Yuan_Zheng, null);
		}
	}

	private void showAwardPopBox()
	{
		// This depends on an active object named "AwardPopBox(Clone)" being in the scene already.
		GameObject awarqPopBoxObj = GameObject.Find("AwardPopBox(Clone)");
        awarqPopBoxObj.GetComponent<AwardPopBox>().setYuanzhengState();
	}
	
	private void resetYuanzhengLevel(bool isReSet)
	{
		// On reset, every expedition and boss level is locked and marked unpassed, and the local
		// index goes back to 1. On a pass, the current level is marked passed, both indices
		// advance by one, and then the level under the new id is unlocked.
		if(isReSet)
		{
			foreach (LevelInfo info in Singleton<DataCenter>.Ins.m_LevelData.levelInfos.Values) {
                int type = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(info.ConfigId).Type;
				if (type == (int)LevelType.YuanZheng || type == (int)LevelType.YuanZheng_BOSS)
				{
					info.isLocked = true;
					info.isPassed = false;
				}
            }
			
			setLeftResetTimesLabel();
			currentTowerIdx = 1;
		}
		else
		{
            // 显示奖励
            showAwardPopBox();
            Singleton<DataCenter>.Ins.m_LevelData.levelInfos[Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx].isPassed = true;
            Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx = Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx + 1;
            currentTowerIdx += 1;
            // The DataCenter id has already been incremented here, so this unlocks the next level
            // and not the one just passed.
            Singleton<DataCenter>.Ins.m_LevelData.levelInfos[Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx].isLocked = false;
		}
        
		// Both branches refresh the counter and the difficulty. A reset then scrolls the whole
		// strip, while a pass only moves the arrow.
		setCurrentTower();
		setYuanzhengLevel();
		if(isReSet)
		{
			moveLevelPos(currentTowerIdx);
		}
		else
		{
			setJiantou(currentTowerIdx);
		}
	}

	private void moveLevelPos(int oldNodeIndex,int currentNodeIndex)
	{
		if(oldNodeIndex == currentNodeIndex)
			return;

		oldLevelPos = new Vector3(LevelNode.transform.localPosition.x,LevelNode.transform.localPosition.y,LevelNode.transform.localPosition.z);

		GameObject oldNode = null;
		UnityUtility.FindChildTraversing(LevelNode.transform, "Node " + oldNodeIndex, ref oldNode);

		GameObject currentNode = null;
		UnityUtility.FindChildTraversing(LevelNode.transform, "Node " + currentNodeIndex, ref currentNode);
		
		float move_x = oldLevelPos.x - (currentNode.transform.localPosition.x - oldNode.transform.localPosition.x) ;
		HOTween.To(LevelNode.transform, 1, new TweenParms().Prop("localPosition", new Vector3(10f, 20f, 30f)).OnComplete( HotweenComplete,currentTowerIdx ));
	}

	private void moveLevelPos(int currentNodeIdx)
	{
		// Indices above 40 are clamped to the last node. The first node sets the strip's x to 25
		// with zero duration, and the completion callback still places the arrow.
		if(currentNodeIdx > 40)
		{
			currentNodeIdx = 40;
		}
		if(currentNodeIdx == 1)
		{
			Vector3 oldPos = LevelNode.transform.localPosition;
			HOTween.To(LevelNode.transform, 0, new TweenParms().Prop("localPosition", new Vector3(25, oldPos.y, oldPos.z)).OnComplete( HotweenComplete, currentTowerIdx ));
			return;
		}
		
		GameObject showObj = null;
		UnityUtility.FindChildTraversing (LevelNode.transform, "Node " + currentNodeIdx, ref showObj);
		
		if (showObj == null)
		{
			// If the target node does not exist, the arrow is hidden instead of being left on an
			// old node.
			if (effectGo != null)
			{
				effectGo.SetActive(false);
			}
			return;
		}
		
		Vector3 currentPos = showObj.transform.localPosition;
		
		// A node at or left of local x 0 needs no scrolling, so only the arrow is moved.
		if (currentPos.x <= 0)
		{
			setJiantou(currentTowerIdx);
			return;
		}

		Vector3 moveObjPos = LevelNode.transform.localPosition;
		// The strip shifts left by the node's local x, so a strip at 0 with the node at 300 moves
		// to -300. The tween has zero duration, so the jump is immediate and HotweenComplete still
		// places the arrow.
		float move_x = (moveObjPos.x - currentPos.x);
		HOTween.To(LevelNode.transform, 0, new TweenParms().Prop("localPosition", new Vector3(move_x, moveObjPos.y, moveObjPos.z)).OnComplete( HotweenComplete,currentTowerIdx ));
	}

	private void playChestAnimation(int _currentTowerIdx)
	{
		GameObject showObj = null;
		UnityUtility.FindChildTraversing (LevelNode.transform, "Node " + _currentTowerIdx, ref showObj);
		
		if (showObj == null)
			return;
		
		int levelConfigId = showObj.GetComponent<LevelNodeLogic>().CurrentLevelConfigId;
		LevelConfig config = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelConfigId);
		
		// Only boss-type levels get a chest, and a missing config counts as no chest.
		if( config == null || config.Type != (int)LevelType.YuanZheng_BOSS )
		{
			return;
		}

		// Only one chest animator exists at a time; a later call returns while _animator is set.
		if( _animator != null )
		{
			return;
		}
		
		// The chest is parented to the node's origin at unit scale on UILayer, and its idle
		// animation plays.
		_animator = DBAnimationMG.Instance.createOneAnimator("baoxiang", "baoxiang");
		RoleHeadIamgeAnimation.SetLayer(_animator.transform.gameObject);
		_animator.transform.parent = showObj.transform;
		_animator.transform.localPosition = new Vector3 (0f, 0f, 0f);
		_animator.transform.localScale = new Vector3 (1f, 1f, 1f);
		_animator.changeLayer("UILayer");
		_animator.Play ("idle", PlayMode.StopSameLayer);
	}

	private void playChestSuccessfulAnimation()
	{
		if( _animator == null )
		{
			return;
		}
	}

	private void cancelChectAnimation()
	{
		Destroy (_animator);
	}
}
