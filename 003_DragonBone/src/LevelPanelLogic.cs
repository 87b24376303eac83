/*
 * Runs a level-select panel in which each tower config is a floor of levels, and each level exists
 * in three difficulties whose IDs differ by 1000 in the thousands digit. Awake subscribes to
 * notifications, wires clicks, builds one side-bar button per tower config and loads the floor to
 * show; Start sets up the top menus. Choosing a floor loads its prefab, slides the old one away,
 * then refreshes the side bar, hero marker, progress, star counts and reward badges. The static
 * difficulty field and the LevelData fields LastEnteredLevelID and ShowLevelSelectIndicator are
 * state shared with the static entry points, which fill them before the panel opens. Switching
 * difficulty remembers the last floor seen in each difficulty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;


public class LevelPanelLogic : MonoBehaviour
{
	#region inspector

	public GameObject BtnBack;
	public GameObject RewardBtn;
	
	public GameObject FightCapacityBtn;

	public UILabel FloorNameLabel;
	public UISprite FloorNameBGSprite;

	public UISprite RewardBackgroundSprite;

	public GameObject PrefabEffect;

	public UIGrid LevelFloorSelectSideBarRootGrid;
	
	public GameObject LevelFloorNode;

	public UIAnchor LevelDifficultyCheckBox;

	public bool ShouldShowMainUI = false;
	
	public UICheckbox NormalCheckBox;
	public UICheckbox EliteCheckBox;
	public UICheckbox LegendCheckBox;
	
	/// <summary>
	/// Filled in Start by findHorizontalMenuItem. UpdateAchievementNotice reads indices 0, 2 and 5,
	/// and setMenuIfLocked reads 0 to 7, so the configured count must be at least 8.
	/// </summary>
	private GameObject[] HorizontalmenuItems = new GameObject[RightTopMenuScript.HorizontalItemCount];
	private GameObject[] VerticalmenuItems = new GameObject[RightTopMenuScript.VerticalItemCount];
	
	public GameObject RewardEffect;
	
	public UISlider LevelProgressSlider;
	
	public UILabel FloorUnlockLabel;
	
	/// <summary>
	/// These four arrays are indexed by difficulty, with 0 for Normal, 1 for Elite and 2 for
	/// Legend, as RefreshFloorProgress uses them.
	/// </summary>
	public UISprite[] BtnSprites;
	public UISprite[] BtnLockSprites;
	public UILabel[] BtnLevelLabels;
	public GameObject[] BtnStarNodes;

	public GameObject FloorStarNode;
	
	public GameObject FloorSelectEffect;
	public GameObject FloorSelectBtnScrollView;
	/// <summary>
	/// Holds one slot per MaimSceneMenuType value. Only the slots assigned in setMenuIfLocked are
	/// non-null, and the loop there skips the rest.
	/// </summary>
	private GameObject[] MainSceneMenus = new GameObject[(int)MaimSceneMenuType.count];
	public GameObject m_QuestBox;
	public GameObject NextOpenSystem;

	// action sequence
	private Sequence m_seq = null;

	#endregion

	#region private varients

	/// <summary>
	/// The LevelFloorLogic on the floor instance now shown; SetCurrentSelectedFloor replaces it.
	/// Most refresh methods dereference it without a null check, so a floor must be loaded before
	/// they run.
	/// </summary>
	private LevelFloorLogic _CurretnSelectedFloor = null;
	private GameObject LevelTypeCheckBox = null;

	/// <summary>
	/// Debounce deadline in Time.time seconds, shared by both menu click handlers.
	/// </summary>
	private float m_LastBuyItemTime = 0.0f;
	/// <summary>
	/// Static, so it is shared by every instance and outlives the panel. The static entry points
	/// set it before the panel opens and closing resets it. None means "not chosen yet", and
	/// SetCurrentSelectedFloor resolves it.
	/// </summary>
	private static LevelDifficultType _LevelDifficultType = LevelDifficultType.None;

	/// <summary>
	/// The difficulty last applied through UpdateFloorByLevelDifficulty. GetTopDifficultForCurFloor
	/// hands it back to fill a None difficulty when the floor changes.
	/// </summary>
	private LevelDifficultType _currentDifficultType = LevelDifficultType.None;
	
	/// <summary>
	/// Last floor shown in each difficulty, with 0 meaning none yet. setEachPreFloorId and
	/// setPreFloor write these, and setPreFloor reads them on a switch.
	/// </summary>
	private int preEnterNormalFloorId = 0;
	private int preEnterEliteFloorId = 0;
	private int preEnterLegendFloorId = 0;
	
	#endregion

	#region mono

	void Awake()
	{
		// Each subscription here has a matching removal in OnDestroy with the same handler; keep
		// the two lists paired.
		Singleton<NotificationMG>.Ins.AddListener<NoticeType>(AllEvent.Menu_Notice_Update,UpdateAchievementNotice);//获取提示消息
		EventMG.SysEvent.AddFunc(SysEventType.QuestSys_UpdateData,UpdateData);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Level_Refresh_Star_Reward_Btn, RefreshStarRewardBtn);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Show_Level_Back_Btn, OnShowBackBtn);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Hide_Level_Back_Btn, OnHideBackBtn);
		Singleton<NotificationMG>.Ins.AddListener<LevelDifficultType>(AllEvent.Reposition_Level_Floors, RefreshFocusOnTopFloor);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Next_Open_System_Update, RefreshNextOpenSystemBtn);

		UIEventListener.Get(BtnBack).onClick = OnBtnCloseClicked;
		UIEventListener.Get(RewardBtn).onClick = OnRewardBtnClicked;
		UIEventListener.Get(FightCapacityBtn).onClick = OnFightCapatityBtnClicked;
		
		// All three difficulty checkboxes share one handler, which tells them apart by GameObject
		// name.
		UIEventListener.Get(NormalCheckBox.gameObject).onClick = OnLevelDifficultBtnClicked;
		UIEventListener.Get(LegendCheckBox.gameObject).onClick = OnLevelDifficultBtnClicked;
		UIEventListener.Get(EliteCheckBox.gameObject).onClick = OnLevelDifficultBtnClicked;

		UIEventListener.Get(NextOpenSystem).onClick = OnNextOpenSystemClick;
		m_QuestBox.GetComponent<QuestBoxUI>().setShowType(1);
		
		// InitLevelFloors must run first, because selecting a floor looks up side-bar buttons by
		// name. With its default Normal argument, the centering still handles a remembered Elite
		// or Legend level, since such IDs are reduced to the Normal ID before the floor search.
		InitLevelFloors();
		SetCurrentFloorOnCenter();
		
		// Found by a scene-wide name search; Start and OnFloorSelectBtnClicked re-lay out its
		// grid.
		LevelTypeCheckBox = GameObject.Find("LevelTypeCheckBox");
		
		RewardBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Level_chest_003");
	}

	// Use this for initialization
	void Start () 
	{
		// Tells the UI system that this panel is enabled; OnDestroy posts the matching disable.
		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Wujinzhita, EventHandleType.Immediately, EventHandleType.InUpdate);
		
		showFightCapacityBtn();
		// findMenuItem must come before setMenuIfLocked, which copies entries out of
		// HorizontalmenuItems.
		findMenuItem();
		setMenuIfLocked();
		
		RefreshNextOpenSystemBtn();

		if (LevelTypeCheckBox.GetComponent<UIGrid>() != null)
		{
			LevelTypeCheckBox.GetComponent<UIGrid>().Reposition();
		}
	}
	
	void OnDestroy()
	{
		// Mirrors the Awake subscriptions one for one and posts the UI disable event.
		Singleton<NotificationMG>.Ins.RemoveListener<NoticeType>(AllEvent.Menu_Notice_Update,UpdateAchievementNotice);//获取提示消息
		EventMG.SysEvent.DelFunc(SysEventType.QuestSys_UpdateData,UpdateData);
		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Wujinzhita, null, EventHandleType.InUpdate);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Level_Refresh_Star_Reward_Btn, RefreshStarRewardBtn);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Show_Level_Back_Btn, OnShowBackBtn);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Hide_Level_Back_Btn, OnHideBackBtn);
		Singleton<NotificationMG>.Ins.RemoveListener<LevelDifficultType>(AllEvent.Reposition_Level_Floors, RefreshFocusOnTopFloor);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Next_Open_System_Update, RefreshNextOpenSystemBtn);
	}

	#endregion

	/// <summary>
	/// Picks a level to focus on, finds the floor that holds it, shows that floor and optionally
	/// marks the level with a one-shot effect.
	/// </summary>
	private void SetCurrentFloorOnCenter(LevelDifficultType _difficultType = LevelDifficultType.Normal)
	{
		// If no search below matches, these fallbacks keep the first floor.
		int CurrentFloorId = 130100001;
		int CurrentLevelId = 130100001;
		// With no remembered level, the target is the level after the highest cleared one of the
		// given difficulty, if levelInfos has it; otherwise it is the highest cleared level. For
		// example, with 130000012 cleared and 130000013 present, the target is 130000013.
		if (Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID == 0)
		{
			switch(_difficultType)
			{
			case LevelDifficultType.Normal:
					if(Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(Singleton<DataCenter>.Ins.m_LevelData.topestLevelConfigId + 1))
					{
						CurrentLevelId = Singleton<DataCenter>.Ins.m_LevelData.topestLevelConfigId + 1;
					}
					else
					{
						CurrentLevelId = Singleton<DataCenter>.Ins.m_LevelData.topestLevelConfigId;
					}
					break;
				case LevelDifficultType.Elite:
					if(Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(Singleton<DataCenter>.Ins.m_LevelData.topestEliteLevelConfigId + 1))
					{
						CurrentLevelId = Singleton<DataCenter>.Ins.m_LevelData.topestEliteLevelConfigId + 1;
					}
					else
					{
						CurrentLevelId = Singleton<DataCenter>.Ins.m_LevelData.topestEliteLevelConfigId;
					}
					break;
				case LevelDifficultType.Legend:
					if(Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(Singleton<DataCenter>.Ins.m_LevelData.topestLegendLevelConfigId + 1))
					{
						CurrentLevelId = Singleton<DataCenter>.Ins.m_LevelData.topestLegendLevelConfigId + 1;
					}
					else
					{
						CurrentLevelId = Singleton<DataCenter>.Ins.m_LevelData.topestLegendLevelConfigId;
					}
					break;
				default:
					break;
			}
		}
		else
		{
			// The thousands digit gives the difficulty: 130001005 % 10000 = 1005, and 1005 / 1000
			// = 1. Subtracting 1000 or 2000 yields the Normal ID of the same slot, 130000005.
			int difficulty = (Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID % 10000) / 1000;
			if(difficulty == 1)//精英
			{
				CurrentLevelId = Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID-1000;
			}
			else if(difficulty == 2)//传奇
			{
				CurrentLevelId = Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID-2000;
			}
			else
			{
				CurrentLevelId = Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID;
			}
			// This overwrites the static difficulty to match the remembered level.
			_LevelDifficultType = (LevelDifficultType)difficulty;
		}
		
		if(_difficultType== LevelDifficultType.Normal)
		{
			// Uses a substring test on the comma-separated sub-level list; the first tower whose
			// list contains the ID text wins.
			foreach(KeyValuePair<int,TowerConfig> pair in Singleton<ConfigMG>.Ins.m_TowerTable.GetConfig())
			{
				if(pair.Value.TowerSubLevel.Contains(CurrentLevelId.ToString()))
				{
					CurrentFloorId = pair.Key;
					break;
				}
			}
		}
		else
		{
			// The content-table key is the level ID + 400000, and the floor ID is LevelFloor +
			// 130100000, so LevelFloor 3 gives 130100003. There is no break, so the last matching
			// entry wins.
			foreach(KeyValuePair<int,LevelContentConfig> pair in Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfig())
			{
				if(pair.Value.ID == CurrentLevelId + 400000)
				{
					CurrentFloorId = pair.Value.LevelFloor + 130100000;
				}
			}
		}
		
		SetCurrentSelectedFloor(CurrentFloorId);
		// The flag is one-shot: it is cleared only after the effect is attached to the node whose
		// Normal ID matches, and it stays set if no node on the floor matches.
		if (Singleton<DataCenter>.Ins.m_LevelData.ShowLevelSelectIndicator)
		{
			foreach (LevelNodeLogic node in _CurretnSelectedFloor.LevelNodeLogicList)
			{
				if (node.NormalLevelConfigID != CurrentLevelId)
					continue;
				
				// add selected tip
				GameObject effObj = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/effect_levelselect");
				GameObject eff = NGUITools.AddChild(node.gameObject, effObj);
				eff.transform.localPosition = new Vector3(0, 6f, -20f);
				Singleton<DataCenter>.Ins.m_LevelData.ShowLevelSelectIndicator = false;
				break;
			}
		}
		// Runs even when SetCurrentSelectedFloor returned early on a missing prefab, in which case
		// it uses the previous floor.
		RefreshFloorProgress();
	}
	
	/// <summary>
	/// Shows the floor's head icon over one node, choosing a pending chain-unlock node first and
	/// otherwise the next level to play in the given difficulty.
	/// </summary>
	private void SetHeroAnim(LevelDifficultType _type, bool isSwitchFloor)
	{
		_CurretnSelectedFloor.GOHeadIcon.SetActive(false);
		foreach (LevelNodeLogic node in _CurretnSelectedFloor.LevelNodeLogicList)
		{
			// The first node whose level is flagged for a chain-unlock animation and has a normal
			// link gets the icon, and the link keeps a reference to it. The levelInfos indexer
			// needs every node's CurrentLevelConfigId to be present.
			if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos[node.CurrentLevelConfigId].ShouldUnlockChainAnim && node.refLinkNormal != null)
			{
				_CurretnSelectedFloor.AddHeroAnimation();
				_CurretnSelectedFloor.GOHeadIcon.SetActive(true);
				node.refLinkNormal.GoHead = _CurretnSelectedFloor.GOHeadIcon;
				_CurretnSelectedFloor.GOHeadIcon.transform.localPosition = node.transform.localPosition + new Vector3(0, 20, 0);
				return;
			}
		}
		// The offset is (int)_type * 1000, but only for a floor switch; after a difficulty switch
		// it is 0 and CurrentLevelConfigId is compared as it is.
		int offset = 0;
		if (isSwitchFloor)
		{
			offset += ((int)_type)*1000;
		}
		
		foreach (LevelNodeLogic node in _CurretnSelectedFloor.LevelNodeLogicList)
		{
			bool bIsTargetLevel = false;
			switch (_type)
			{
				case LevelDifficultType.Normal:
					// The Normal target is the node whose Normal ID equals the highest cleared ID
					// + 1.
					if (node.NormalLevelConfigID != Singleton<DataCenter>.Ins.m_LevelData.topestLevelConfigId + 1)
					{
						bIsTargetLevel = false;
					}
					else
					{
						bIsTargetLevel = true;
					}
					
					break;
				case LevelDifficultType.Elite:
					// The Elite target is the highest cleared Elite ID + 1, or 130001001 when none
					// is cleared. Legend below uses 130002001 the same way.
					if (node.CurrentLevelConfigId + offset != (Singleton<DataCenter>.Ins.m_LevelData.topestEliteLevelConfigId == 0 ? 130001000 : Singleton<DataCenter>.Ins.m_LevelData.topestEliteLevelConfigId) + 1)
					{
						bIsTargetLevel = false;
					}
					else
					{
						bIsTargetLevel = true;
					}
					
					break;
				case LevelDifficultType.Legend:
					if (node.CurrentLevelConfigId + offset != (Singleton<DataCenter>.Ins.m_LevelData.topestLegendLevelConfigId == 0 ? 130002000 : Singleton<DataCenter>.Ins.m_LevelData.topestLegendLevelConfigId) + 1)
					{
						bIsTargetLevel = false;
					}
					else
					{
						bIsTargetLevel = true;
					}
					
					break;
			}

			// If no node matches, the icon stays hidden from the first line of this method.
			if (!bIsTargetLevel)
				continue;
		
			_CurretnSelectedFloor.AddHeroAnimation();
			_CurretnSelectedFloor.GOHeadIcon.SetActive(true);
			_CurretnSelectedFloor.GOHeadIcon.transform.localPosition = node.transform.localPosition + new Vector3(0, 20, 0);
			return;
		}
	}
	
	/// <summary>
	/// The label is the localized phase description, a space and the localized tower name. The
	/// background sprite follows the static difficulty, None leaves it unchanged, and MarkAsChanged
	/// makes NGUI redraw it.
	/// </summary>
	private void RefreshFloorName()
	{
		FloorNameLabel.text = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(_CurretnSelectedFloor.FloorConfigId).TowerPhaseDesc) + " " + Localization.instance.Get(Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(_CurretnSelectedFloor.FloorConfigId).TowerName);
		
		switch (_LevelDifficultType)
		{
			case LevelDifficultType.Normal:
				FloorNameBGSprite.spriteName = "g_2";
				break;
			case LevelDifficultType.Elite:
				FloorNameBGSprite.spriteName = "g_2_01";
				break;
			case LevelDifficultType.Legend:
				FloorNameBGSprite.spriteName = "g_2_02";
				break;
			default:
				break;
		}
		FloorNameBGSprite.MarkAsChanged();
	}

	private void RefreshFloorProgress()
	{
		TowerConfig towerConfig = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(_CurretnSelectedFloor.FloorConfigId);
		string[] arr = towerConfig.TowerSubLevel.Split(new char[]{','});

		// The total counts every sub-level in all three difficulties, reaching the Elite and
		// Legend IDs by adding 1000 * j. With 8 sub-levels and 10 passed, the slider shows 10 / 24
		// ≈ 0.42. The indexer throws if any of these IDs is missing.
		int totalLevelNum = arr.Length * 3;
		int levelPassedNum = 0;

		int[] levelPassedNums = new int[3];
		for (int j = 0; j < 3; j++)
		{
			int num = 0;
			for (int i = 0; i < arr.Length; i++)
			{
				if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(arr[i])+1000*j].isPassed)
				{
					num++;
				}
			}
			levelPassedNums[j] = num;
			levelPassedNum += num;
		}
		
		LevelProgressSlider.sliderValue = (float)levelPassedNum / (float)totalLevelNum;
		
		// Labels are cleared first, so locked difficulties keep them empty; star labels are
		// cleared only on active nodes.
		foreach (UILabel lbl in BtnLevelLabels)
		{
			lbl.text = String.Empty;
		}
		
		foreach (GameObject go in BtnStarNodes)
		{
			if (go.activeSelf)
			{
				go.GetComponentInChildren<UILabel>().text = String.Empty;
			}
		}

		// Legend counts as open once any Legend level is cleared or its first level is open. Its
		// label shows "floor-number" of the next level, from key (highest or 130002000) + 1 +
		// 400000. Its star text is this floor's Legend stars over a third of the floor maximum, so
		// a maximum of 72 gives "x/24".
		if (Singleton<DataCenter>.Ins.m_LevelData.topestLegendLevelConfigId > 0 || Singleton<DataCenter>.Ins.m_LevelData.isLevelOpen(130002001))
		{
			BtnSprites[2].color = new Color(1, 1, 1);
			BtnLockSprites[2].enabled = false;
			LegendCheckBox.enabled = true;
			int topestLevelID = Singleton<DataCenter>.Ins.m_LevelData.topestLegendLevelConfigId == 0 ? 130002000 : Singleton<DataCenter>.Ins.m_LevelData.topestLegendLevelConfigId;
			LevelContentConfig cfg = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(topestLevelID + 1 + 400000);
			
			if (cfg != null)
			{
				BtnLevelLabels[2].text = cfg.LevelFloor + "-" + cfg.LevelNum;
			}
			
			BtnStarNodes[2].GetComponentInChildren<UILabel>().text = Singleton<DataCenter>.Ins.m_LevelData.getCurrentFloorStarNumsByDifficult(_CurretnSelectedFloor.FloorConfigId, LevelDifficultType.Legend) + "/" + (Singleton<DataCenter>.Ins.m_LevelData.getCurrentFloorMaxStarNums(_CurretnSelectedFloor.FloorConfigId) / 3);
		}
		else
		{
			// When locked, the button is greyed to 0.3, shows the lock, disables the checkbox and
			// hides the star node. Nothing in this method makes the node active again.
			BtnSprites[2].color = new Color(0.3f, 0.3f, 0.3f);
			BtnLockSprites[2].enabled = true;
			LegendCheckBox.enabled = false;
			BtnStarNodes[2].SetActive(false);
		}
		
		if (Singleton<DataCenter>.Ins.m_LevelData.topestEliteLevelConfigId > 0 || Singleton<DataCenter>.Ins.m_LevelData.isLevelOpen(130001001))
		{
			BtnSprites[1].color = new Color(1, 1, 1);
			BtnLockSprites[1].enabled = false;
			EliteCheckBox.enabled = true;
			int topestLevelID = Singleton<DataCenter>.Ins.m_LevelData.topestEliteLevelConfigId == 0 ? 130001000 : Singleton<DataCenter>.Ins.m_LevelData.topestEliteLevelConfigId;
			LevelContentConfig cfg = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(topestLevelID + 1 + 400000);
			
			if (cfg != null)
			{
				BtnLevelLabels[1].text = cfg.LevelFloor + "-" + cfg.LevelNum;
			}
			BtnStarNodes[1].GetComponentInChildren<UILabel>().text = Singleton<DataCenter>.Ins.m_LevelData.getCurrentFloorStarNumsByDifficult(_CurretnSelectedFloor.FloorConfigId, LevelDifficultType.Elite) + "/" + (Singleton<DataCenter>.Ins.m_LevelData.getCurrentFloorMaxStarNums(_CurretnSelectedFloor.FloorConfigId) / 3);
		}
		else
		{
			BtnSprites[1].color = new Color(0.3f, 0.3f, 0.3f);
			BtnLockSprites[1].enabled = true;
			EliteCheckBox.enabled = false;
			BtnStarNodes[1].SetActive(false);
		}
		
		// Normal has no locked branch; its next-level key is (highest or 130000000) + 1 + 400000.
		LevelContentConfig cfg1 = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey((Singleton<DataCenter>.Ins.m_LevelData.topestLevelConfigId == 0 ? 130000000 : Singleton<DataCenter>.Ins.m_LevelData.topestLevelConfigId) + 1 + 400000);
		
		if (cfg1 != null)
		{
			BtnLevelLabels[0].text = cfg1.LevelFloor + "-" + cfg1.LevelNum;
		}
		BtnStarNodes[0].GetComponentInChildren<UILabel>().text = Singleton<DataCenter>.Ins.m_LevelData.getCurrentFloorStarNumsByDifficult(_CurretnSelectedFloor.FloorConfigId, LevelDifficultType.Normal) + "/" + (Singleton<DataCenter>.Ins.m_LevelData.getCurrentFloorMaxStarNums(_CurretnSelectedFloor.FloorConfigId) / 3);
		
		BtnLockSprites[0].enabled = false;
		
		NormalCheckBox.gameObject.SetActive(true);
		EliteCheckBox.gameObject.SetActive(true);
		LegendCheckBox.gameObject.SetActive(true);
		NormalCheckBox.transform.parent.parent.gameObject.SetActive(true);
		
		// The unlock hint depends on whether the floor's first sub-level is locked in the static
		// difficulty. It stays empty when that level is open or the difficulty is None.
		if (_LevelDifficultType == LevelDifficultType.Elite && Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(arr[0])+1000].isLocked)
		{
			FloorUnlockLabel.text = Localization.instance.Get("Tower_selectlevel_002");
		}
		else if (_LevelDifficultType == LevelDifficultType.Legend && Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(arr[0])+2000].isLocked)
		{
			FloorUnlockLabel.text = Localization.instance.Get("Tower_selectlevel_003");
		}
		else if (_LevelDifficultType == LevelDifficultType.Normal && Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(arr[0])].isLocked)
		{
			FloorUnlockLabel.text = Localization.instance.Get("Tower_selectlevel_001");
		}
		else
		{
			FloorUnlockLabel.text = String.Empty;
		}
		
		FloorStarNode.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("Level_chest_001") + ":";
		// The total star line adds up all three difficulties against the whole floor maximum.
		FloorStarNode.transform.FindChild("StarNums").GetComponent<UILabel>().text = (Singleton<DataCenter>.Ins.m_LevelData.getCurrentFloorStarNumsByDifficult(_CurretnSelectedFloor.FloorConfigId, LevelDifficultType.Normal)+Singleton<DataCenter>.Ins.m_LevelData.getCurrentFloorStarNumsByDifficult(_CurretnSelectedFloor.FloorConfigId, LevelDifficultType.Elite)+Singleton<DataCenter>.Ins.m_LevelData.getCurrentFloorStarNumsByDifficult(_CurretnSelectedFloor.FloorConfigId, LevelDifficultType.Legend)) + "/" + Singleton<DataCenter>.Ins.m_LevelData.getCurrentFloorMaxStarNums(_CurretnSelectedFloor.FloorConfigId);
	}
	
	/// <summary>
	/// Collects every floor whose first sub-level is open in the mode and requests reward data for
	/// them. The callback receives a floor ID and updates that floor's button.
	/// </summary>
	private void GetAllFloorStarRewardBtn(LevelDifficultType _mode)
	{
		List<int> towerConfigIDs = new List<int>(Singleton<ConfigMG>.Ins.m_TowerTable.GetConfig().Keys);
		List<int> floors = new List<int>();
		foreach (int ID in towerConfigIDs)
		{
			if (IsFloorDifficultTypeUnlocked(ID, _mode))
			{
				floors.Add(ID);
			}
		}
		
		Singleton<GlobalMG>.Ins.m_LevelControl.GetFloorStarRewardData(floors, 
		                                                              new GetStarRewardDataCallBack(OnGetAllStarRewardData));
	}
	
	/// <summary>
	/// Triggered by notification and limited to the current floor.
	/// </summary>
	private void RefreshStarRewardBtn()
	{
		Singleton<GlobalMG>.Ins.m_LevelControl.GetFloorStarRewardData(_CurretnSelectedFloor.FloorConfigId,
		                                                              new GetStarRewardDataCallBack(OnGetStarRewardData));
	}
	
	/// <summary>
	/// The child index is floorId - 130100001, so 130100004 maps to child 3. This relies on
	/// InitLevelFloors adding the buttons in tower-ID order with consecutive IDs. The shake starts
	/// only for the selected floor, but any floor with nothing left to claim turns the shared
	/// effect off.
	/// </summary>
	private void OnGetAllStarRewardData(List<int> rewardData, int floorId)
	{
		GameObject floorBtn = LevelFloorSelectSideBarRootGrid.transform.GetChild(floorId - 130100001).gameObject;
		LevelFloorSelectBtnLogic selectedBtn = floorBtn.GetComponent<LevelFloorSelectBtnLogic>();

		if (GetUnRewardedFloorCount(rewardData, floorId) > 0)
		{
			selectedBtn.ShowRedPoint(true);
			if (floorId == _CurretnSelectedFloor.FloorConfigId)
			{
				RewardEffect.SetActive(true);
				StartPlay();
			}
		}
		else
		{
			RewardEffect.SetActive(false);
			StopPlay();
			selectedBtn.ShowRedPoint(false);
		}
	}
	
	/// <summary>
	/// Ignores its floorId argument and always evaluates the selected floor.
	/// </summary>
	private void OnGetStarRewardData(List<int> rewardData, int floorId)
	{
		GameObject floorBtn = LevelFloorSelectSideBarRootGrid.transform.GetChild(_CurretnSelectedFloor.FloorConfigId - 130100001).gameObject;
		LevelFloorSelectBtnLogic selectedBtn = floorBtn.GetComponent<LevelFloorSelectBtnLogic>();
		if (GetUnRewardedFloorCount(rewardData, _CurretnSelectedFloor.FloorConfigId) > 0)
		{
			RewardEffect.SetActive(true);
			StartPlay();
			selectedBtn.ShowRedPoint(true);
		}
		else
		{
			RewardEffect.SetActive(false);
			StopPlay();
			selectedBtn.ShowRedPoint(false);
		}
	}

	/// <summary>
	/// Stars are the sum of Rank over all three difficulties of each sub-level; IDs missing from
	/// levelInfos are skipped. Tier k counts when its threshold is reached and k is not in
	/// rewardData. With thresholds 5/10/15, 12 stars and rewardData {1}, tiers 1 and 2 are reached,
	/// 1 is claimed, and the result is 1.
	/// </summary>
	private int GetUnRewardedFloorCount(List<int> rewardData, int floorId=0)
	{
		string[] arr = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorId).TowerSubLevel.Split(new char[]{','});
		int curStarNum = 0;
		foreach(string str in arr)
		{
			if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(int.Parse(str)))
			{
				curStarNum += Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(str)].Rank;
			}
			if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(int.Parse(str) + 1000))
			{
				curStarNum += Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(str)+1000].Rank;
			}
			if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(int.Parse(str) + 2000))
			{
				curStarNum += Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(str)+2000].Rank;
			}
		}

		int rewardID = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorId).LevelRewardID;
		LevelRewardConfig cfg = Singleton<ConfigMG>.Ins.m_LevelRewardTable.GetConfigByKey(rewardID);
		int leftRewards = 0;

		if(cfg.LevelStarNum1 <= curStarNum && !rewardData.Contains(1))
		{
			leftRewards++;
		}
		if(cfg.LevelStarNum2 <= curStarNum && !rewardData.Contains(2))
		{
			leftRewards++;
		}
		if(cfg.LevelStarNum3 <= curStarNum && !rewardData.Contains(3))
		{
			leftRewards++;
		}
		if(cfg.LevelStarNum4 <= curStarNum && !rewardData.Contains(4))
		{
			leftRewards++;
		}
		if(cfg.LevelStarNum5 <= curStarNum && !rewardData.Contains(5))
		{
			leftRewards++;
		}
		if(cfg.LevelStarNum6 <= curStarNum && !rewardData.Contains(6))
		{
			leftRewards++;
		}
		if(cfg.LevelStarNum7 <= curStarNum && !rewardData.Contains(7))
		{
			leftRewards++;
		}
		if(cfg.LevelStarNum8 <= curStarNum && !rewardData.Contains(8))
		{
			leftRewards++;
		}
		return leftRewards;
	}
	
	private void OnShowBackBtn()
	{
		BtnBack.SetActive(true);
	}
	
	private void OnHideBackBtn()
	{
		BtnBack.SetActive(false);
	}
	
	/// <summary>
	/// Files the current floor under the slot for the static difficulty; None files nothing.
	/// </summary>
	private void setEachPreFloorId()
	{
		switch (_LevelDifficultType)
		{
			case LevelDifficultType.Normal:
				preEnterNormalFloorId = _CurretnSelectedFloor.FloorConfigId;
				break;
			case LevelDifficultType.Elite:
				preEnterEliteFloorId = _CurretnSelectedFloor.FloorConfigId;
				break;
			case LevelDifficultType.Legend:
				preEnterLegendFloorId = _CurretnSelectedFloor.FloorConfigId;
				break;
		}
	}
	
	/// <summary>
	/// On a switch, returns to the floor last seen in the target difficulty unless it equals the
	/// source difficulty's remembered floor; otherwise it goes to the highest floor of the target.
	/// The floor that results is then recorded for the target.
	/// </summary>
	private void setPreFloor(LevelDifficultType _fromType, LevelDifficultType _toType)
	{
		// Elite : Normal
		if(_fromType == LevelDifficultType.Normal && _toType == LevelDifficultType.Elite)
		{
			// In this pair only, a remembered Elite floor equal to the Normal one runs neither
			// call, so the current floor stays.
			if(preEnterEliteFloorId != 0 && preEnterEliteFloorId != preEnterNormalFloorId)
			{
				SetCurrentSelectedFloor(preEnterEliteFloorId);
			}
			else if(preEnterEliteFloorId == 0)
			{
				SetCurrentSelectedFloor(Singleton<DataCenter>.Ins.m_LevelData.getDifficultTopestFloorId(_toType));
			}
			
			preEnterEliteFloorId = _CurretnSelectedFloor.FloorConfigId;
		}
		// Legend : Normal
		else if(_fromType == LevelDifficultType.Normal && _toType == LevelDifficultType.Legend)
		{
			if(preEnterLegendFloorId != 0 && preEnterLegendFloorId != preEnterNormalFloorId)
			{
				SetCurrentSelectedFloor(preEnterLegendFloorId);
			}
			else
			{
				SetCurrentSelectedFloor(Singleton<DataCenter>.Ins.m_LevelData.getDifficultTopestFloorId(_toType));
			}
			preEnterLegendFloorId = _CurretnSelectedFloor.FloorConfigId;
		}
		// Normal : Elite
		else if(_fromType == LevelDifficultType.Elite && _toType == LevelDifficultType.Normal)
		{
			if(preEnterNormalFloorId != 0 && preEnterNormalFloorId != preEnterEliteFloorId)
			{
				SetCurrentSelectedFloor(preEnterNormalFloorId);
			}
			else
			{
				SetCurrentSelectedFloor(Singleton<DataCenter>.Ins.m_LevelData.getDifficultTopestFloorId(_toType));
			}
			preEnterNormalFloorId = _CurretnSelectedFloor.FloorConfigId;
		}
		// Legend : Elite
		else if(_fromType == LevelDifficultType.Elite && _toType == LevelDifficultType.Legend)
		{
			if(preEnterLegendFloorId != 0 && preEnterLegendFloorId != preEnterEliteFloorId)
			{
				SetCurrentSelectedFloor(preEnterLegendFloorId);
			}
			else
			{
				SetCurrentSelectedFloor(Singleton<DataCenter>.Ins.m_LevelData.getDifficultTopestFloorId(_toType));
			}
			preEnterLegendFloorId = _CurretnSelectedFloor.FloorConfigId;
		}
		// Normal : Legend
		else if(_fromType == LevelDifficultType.Legend&& _toType == LevelDifficultType.Normal)
		{
			if(preEnterNormalFloorId != 0 && preEnterNormalFloorId != preEnterLegendFloorId)
			{
				SetCurrentSelectedFloor(preEnterNormalFloorId);
			}
			else
			{
				SetCurrentSelectedFloor(Singleton<DataCenter>.Ins.m_LevelData.getDifficultTopestFloorId(_toType));
			}
			preEnterNormalFloorId = _CurretnSelectedFloor.FloorConfigId;
		}
		// Elite : Legend
		else if(_fromType == LevelDifficultType.Legend && _toType == LevelDifficultType.Elite)
		{
			if(preEnterEliteFloorId != 0 && preEnterEliteFloorId != preEnterLegendFloorId)
			{
				SetCurrentSelectedFloor(preEnterEliteFloorId);
			}
			else
			{
				SetCurrentSelectedFloor(Singleton<DataCenter>.Ins.m_LevelData.getDifficultTopestFloorId(_toType));
			}
			preEnterEliteFloorId = _CurretnSelectedFloor.FloorConfigId;
		}
		else
		{
			// first time : to normal
			preEnterNormalFloorId = _CurretnSelectedFloor.FloorConfigId;
		}
		// Applies the new difficulty to whichever floor ended up selected.
		UpdateFloorByLevelDifficulty();
	}
	
	/// <summary>
	/// Saves the old static difficulty before overwriting it, because setPreFloor needs both. The
	/// icon is then placed with isSwitchFloor false, so offset 0. Reached through Invoke by name.
	/// </summary>
	private void SwitchToNormalMode()
	{
		LevelDifficultType tmpLastType = _LevelDifficultType;
		
		_LevelDifficultType = LevelDifficultType.Normal;
		setPreFloor(tmpLastType, _LevelDifficultType);
		SetHeroAnim(_LevelDifficultType, false);
	}
	
	private void SwitchToEliteMode()
	{
		LevelDifficultType tmpLastType = _LevelDifficultType;
		
		_LevelDifficultType = LevelDifficultType.Elite;
		setPreFloor(tmpLastType, _LevelDifficultType);
		SetHeroAnim(_LevelDifficultType, false);
	}

	private void SwitchToLegendMode()
	{
		LevelDifficultType tmpLastType = _LevelDifficultType;
		_LevelDifficultType = LevelDifficultType.Legend;
		setPreFloor(tmpLastType,_LevelDifficultType);
		SetHeroAnim(_LevelDifficultType, false);
	}

	/// <summary>
	/// Ticks the checkbox matching the static difficulty; None ticks nothing.
	/// </summary>
	private void SetLevelDifficultType()
	{
		if (_LevelDifficultType == LevelDifficultType.Normal)
		{
			NormalCheckBox.isChecked = true;
		}
		else if (_LevelDifficultType == LevelDifficultType.Elite)
		{
			EliteCheckBox.isChecked = true;
		}
		else if (_LevelDifficultType == LevelDifficultType.Legend)
		{
			LegendCheckBox.isChecked = true;
		}
	}

	/// <summary>
	/// Returns the last applied difficulty, not a value computed for the floor.
	/// </summary>
	private LevelDifficultType GetTopDifficultForCurFloor()
	{
		return _currentDifficultType;
	}
	
	/// <summary>
	/// Returns true when the floor's first sub-level is locked. RefreshFloorSelectBtns greys out
	/// and hides a floor when it is true.
	/// </summary>
	private bool IsFloorUnlocked(int floorid)
	{
		string id = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorid).TowerSubLevel.Split(new char[]{','})[0];
		if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(id)].isLocked)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Returns true when the first sub-level is open in the given difficulty. For a first entry
	/// "130000017", Elite checks 130001017.
	/// </summary>
	private bool IsFloorDifficultTypeUnlocked(int floorid, LevelDifficultType _type)
	{
		string id = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorid).TowerSubLevel.Split(new char[]{','})[0];
		int firstLevelID = int.Parse(id);
		switch(_type)
		{
			case LevelDifficultType.Normal:
				break;
			case LevelDifficultType.Elite:
				firstLevelID += 1000;
				break;
			case LevelDifficultType.Legend:
				firstLevelID += 2000;
				break;
			default:
				break;
		}
		if (!Singleton<DataCenter>.Ins.m_LevelData.levelInfos[firstLevelID].isLocked)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Shows only the floors open in the difficulty and gives the last open button before the first
	/// locked one the "new" mark. GetChild(i - 1) needs the first floor to be open. Reposition
	/// re-lays out the grid after the visibility changes.
	/// </summary>
	private void showCurrentDifficultFloor(LevelDifficultType _type)
	{
		int childCount = LevelFloorSelectSideBarRootGrid.transform.childCount;
		bool bIsFirstLockFloor = true;
		for (int i = 0; i < childCount; i++)
		{
			Transform child = LevelFloorSelectSideBarRootGrid.transform.GetChild(i);
			LevelFloorSelectBtnLogic selBtn = child.gameObject.GetComponent<LevelFloorSelectBtnLogic>();
			selBtn.setNewMark(false);
			int floorID = selBtn.FloorID;
			bool bIsUnlocked = IsFloorDifficultTypeUnlocked(floorID, _type);
			child.gameObject.SetActive(bIsUnlocked);
			if (bIsFirstLockFloor && !bIsUnlocked)
			{
				bIsFirstLockFloor = false;
				LevelFloorSelectBtnLogic selBtn1 = LevelFloorSelectSideBarRootGrid.transform.GetChild(i-1).GetComponent<LevelFloorSelectBtnLogic>();
				selBtn1.setNewMark(true);
			}
		}
		LevelFloorSelectSideBarRootGrid.Reposition();
	}
	
	private void InitLevelFloors()
	{
		List<int> towerConfigIDs = new List<int>(Singleton<ConfigMG>.Ins.m_TowerTable.GetConfig().Keys);
		// If the button prefab fails to load, no buttons are made, and later lookups by name find
		// nothing.
		GameObject floorBtn = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/Levels/LevelFloorSelectBtn") as GameObject;
		if (floorBtn == null)
		{
			return;
		}
		GameObject temp = null;
		foreach (int ID in towerConfigIDs)
		{
			temp = GameObject.Instantiate(floorBtn) as GameObject;
			// Named by tower ID so that FindChild in RefreshFloorSelectBtns can locate it.
			temp.name = ID.ToString();
			temp.transform.parent = LevelFloorSelectSideBarRootGrid.transform;
			temp.transform.localScale = new Vector3(1, 1, 1);
			temp.transform.localPosition = new Vector3(0, 0, 0);

			temp.GetComponent<LevelFloorSelectBtnLogic>().FloorID = ID;
			UIEventListener.Get(temp).onClick = OnFloorSelectBtnClicked;
		}
		
		// Defers the layout to the grid's own update.
		LevelFloorSelectSideBarRootGrid.repositionNow = true;
	}

	/// <summary>
	/// Needs a button named for every tower ID, as InitLevelFloors creates them.
	/// </summary>
	private void RefreshFloorSelectBtns()
	{
		List<int> towerConfigIDs = new List<int>(Singleton<ConfigMG>.Ins.m_TowerTable.GetConfig().Keys);
		
		foreach (int ID in towerConfigIDs)
		{
			Transform floor = LevelFloorSelectSideBarRootGrid.transform.FindChild(ID.ToString());
			
			if (IsFloorUnlocked(ID))
			{
				// 0x66 / 0xff ≈ 0.4, a grey tint, applied before the button is hidden.
				floor.GetComponent<LevelFloorSelectBtnLogic>().FloorBGTexture.color = new Color((float)0x66/(float)0xff, (float)0x66/(float)0xff, (float)0x66/(float)0xff);
				floor.GetComponent<LevelFloorSelectBtnLogic>().FloorNameLabel.color = new Color((float)0x66/(float)0xff, (float)0x66/(float)0xff, (float)0x66/(float)0xff);
				floor.gameObject.SetActive(false);
			}
			else
			{
				floor.GetComponent<LevelFloorSelectBtnLogic>().FloorBGTexture.color = Color.white;
				floor.GetComponent<LevelFloorSelectBtnLogic>().FloorNameLabel.color = Color.white;
			}
		}
		// Moves the highlight under the selected floor's button and zeroes its offset.
		FloorSelectEffect.transform.parent = LevelFloorSelectSideBarRootGrid.transform.FindChild(_CurretnSelectedFloor.FloorConfigId.ToString());
		FloorSelectEffect.transform.localPosition = new Vector3();
		FloorSelectEffect.transform.GetComponent<UISprite>().MarkAsChanged();
		
		// floorNum is the last two digits minus 1, so 130100003 gives 2. The allowed clip y is
		// [282 - 80 * (7 - 2), 282 + 80 * 2] = [-118, 442]. Outside that range, clip y snaps to
		// the nearer bound and the view moves by the opposite amount.
		int floorNum = _CurretnSelectedFloor.FloorConfigId % 100 - 1;
		Vector4 clip = FloorSelectBtnScrollView.GetComponent<UIPanel>().clipRange;
		float topLastY = clip.y;
		float topLimitY = 282 - 80*(7-floorNum);
		float topLimitY1 = 282 + 80*floorNum;
		
		if (topLastY > topLimitY1)
		{
			FloorSelectBtnScrollView.GetComponent<UIPanel>().clipRange = new Vector4(clip.x, topLimitY1, clip.z, clip.w);
			FloorSelectBtnScrollView.transform.localPosition = new Vector3(FloorSelectBtnScrollView.transform.localPosition.x, -topLimitY1, FloorSelectBtnScrollView.transform.localPosition.z);
		}
		else if (topLastY < topLimitY)
		{
			FloorSelectBtnScrollView.GetComponent<UIPanel>().clipRange = new Vector4(clip.x, topLimitY, clip.z, clip.w);
			FloorSelectBtnScrollView.transform.localPosition = new Vector3(FloorSelectBtnScrollView.transform.localPosition.x, -topLimitY, FloorSelectBtnScrollView.transform.localPosition.z);
		}
	}
	
	private void findMenuItem()
	{
		findHorizontalMenuItem();
		findVerticalMenuItem();
	}
	
	/// <summary>
	/// Maps the first eight horizontal items to menu types. Each item then shows its lock sprite
	/// when the system is closed, its effect when it is open, and passes the state to its
	/// MenuItemSlot.
	/// </summary>
	private void setMenuIfLocked()
	{
		MainSceneMenus[(int)MaimSceneMenuType.Role] = HorizontalmenuItems[0];
		MainSceneMenus[(int)MaimSceneMenuType.Bag] = HorizontalmenuItems[1];
		MainSceneMenus[(int)MaimSceneMenuType.Quset] = HorizontalmenuItems[2];
		MainSceneMenus[(int)MaimSceneMenuType.Friend] = HorizontalmenuItems[3];
		MainSceneMenus[(int)MaimSceneMenuType.Rank] = HorizontalmenuItems[4];
		MainSceneMenus[(int)MaimSceneMenuType.Log] = HorizontalmenuItems[5];
		MainSceneMenus[(int)MaimSceneMenuType.Settting] = HorizontalmenuItems[6];
		MainSceneMenus[(int)MaimSceneMenuType.FinalSkill] = HorizontalmenuItems[7];
		for (int i = 0, n = MainSceneMenus.Length; i < n; i++)
		{
			if (MainSceneMenus[i] == null)
				continue;
			GameObject go = MainSceneMenus[i];
			if (go.transform.FindChild("LockSprite") != null)
			{
				go.transform.FindChild("LockSprite").transform.gameObject.SetActive(!Singleton<SystemMG>.Ins.GetSystemIfOpen((MaimSceneMenuType)i, false));
			}
			if (go.transform.FindChild("Effect") != null)
			{
				go.transform.FindChild("Effect").transform.gameObject.SetActive(Singleton<SystemMG>.Ins.GetSystemIfOpen((MaimSceneMenuType)i, false));
			}
			if (go.GetComponentInChildren<MenuItemSlot>() != null)
			{
				go.GetComponentInChildren<MenuItemSlot>().SetIfOpened(Singleton<SystemMG>.Ins.GetSystemIfOpen((MaimSceneMenuType)i, false));
			}
		}
	}
	
	/// <summary>
	/// Looks for "GridLayer" under the panel, then menuItem{i+1}/ItemBtn; a missing child throws.
	/// It also refreshes the notice for type i + 100.
	/// </summary>
	private void findHorizontalMenuItem()
	{
		GameObject layer = null;
		UnityUtility.FindChildTraversing(transform,"GridLayer",ref layer);
		for (int i = 0; i < HorizontalmenuItems.Length; i++)
		{
			string name1 = "menuItem" + (i+1).ToString();
			string name2 = "ItemBtn";
			HorizontalmenuItems[i] = layer.transform.FindChild(name1).FindChild(name2).gameObject;
			UpdateAchievementNotice((NoticeType)(i+100));
			//添加点击
			UIEventListener.Get(HorizontalmenuItems[i]).onClick = OnHorizontalMenuItemsClicked;
			
		}
	}
	/// <summary>
	/// Same lookup for the vertical array, refreshing notice type i.
	/// </summary>
	private void findVerticalMenuItem()
	{
		GameObject layer = null;
		UnityUtility.FindChildTraversing(transform,"GridLayer",ref layer);
		for (int i = 0; i < VerticalmenuItems.Length; i++)
		{
			string name1 = "menuItem" + (i+1).ToString();
			string name2 = "ItemBtn";
			VerticalmenuItems[i] = layer.transform.FindChild(name1).FindChild(name2).gameObject;
			UpdateAchievementNotice((NoticeType)(i));
			//添加点击
			UIEventListener.Get(VerticalmenuItems[i]).onClick = OnVerticalMenuItemsClicked;
			
		}
	}
	#region data logic

	/// <summary>
	/// 更新数据(任务状态变化的时候调用)
	/// </summary>
	/// <param name="_Obj">Object.</param>
	private void UpdateData(object _Obj )
	{
		// Rebroadcasts a Quest notice so that UpdateAchievementNotice, subscribed in Awake,
		// recounts the quest badge.
		Singleton<NotificationMG>.Ins.Broadcast<NoticeType>(AllEvent.Menu_Notice_Update,NoticeType.Quest);
	}

	/// <summary>
	/// 更新选项卡提示信息
	/// </summary>
	/// <param name="type">Type.</param>
	private void UpdateAchievementNotice(NoticeType type)
	{
		// Log sets item 5 to the mail count, Quest sets item 2 to the number of quests in the
		// Achieve state, and hireHero sets item 0 to the hireable count. This needs
		// HorizontalmenuItems filled, which happens in Start, while the subscription begins in
		// Awake.
		switch (type)
		{
			// set email notify
		case NoticeType.Log:
			if (HorizontalmenuItems[5].GetComponent<MenuItemSlot>() != null)
			{
				HorizontalmenuItems[5].GetComponent<MenuItemSlot>().SetNotice(Singleton<DataCenter>.Ins.mEmailItemList.Count);
			}
			break;
		case NoticeType.Achieve:
			
			break;
			//task
		case NoticeType.Quest:
			int questReward = 0;
			foreach(KeyValuePair<int, QuestData> pair in Singleton<DataCenter>.Ins.m_QuestDatas)
			{
				if(pair.Value._QuestState == QuestState.Achieve)
				{
					questReward++;
				}
			}
			
			if(HorizontalmenuItems[2].GetComponent<MenuItemSlot>() != null)
			{
				HorizontalmenuItems[2].GetComponent<MenuItemSlot>().SetNotice(questReward);
			}
			break;
		case NoticeType.hireHero:
			if (HorizontalmenuItems[0].GetComponent<MenuItemSlot>() != null)
			{
				HorizontalmenuItems[0].GetComponent<MenuItemSlot>().SetNotice(Singleton<DataCenter>.Ins.mCanHireHeroNum);
			}
			break;
			
		default:
			break;
		}
	}

	private void OnVerticalMenuItemsClicked(GameObject obj)
	{ 
		//防止多次点击
		if (m_LastBuyItemTime < Time.time)
		{
			m_LastBuyItemTime = Time.time + 0.5f;
		}
		else
		{
			return;
		}
		
		obj.GetComponent<MenuItemSlot>().DeleteUiEffect();
		
		// Dispatches on the parent's name; only menuItem4 acts here.
		switch (obj.transform.parent.name)
		{
		case "menuItem1":
			break;
		case "menuItem2":
			break;
		case "menuItem3":
			break;
		case "menuItem4":
			Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Achievement_Clicked();
			break;
		default:
			break;
		}
	}

	private void OnHorizontalMenuItemsClicked(GameObject obj)
	{
		//防止多次点击
		if (m_LastBuyItemTime < Time.time)
		{
			m_LastBuyItemTime = Time.time + 0.5f;
		}
		else
		{
			return;
		}
		
		obj.GetComponent<MenuItemSlot>().DeleteUiEffect();
		
		switch (obj.transform.parent.name)
		{
		case "menuItem1":
			Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_RoleSystem_Clicked();
			break;
		case "menuItem2":
			// Started by name, so the string must match the coroutine's name.
			StartCoroutine("OnQueueEditBtnClicked");
			break;
		case "menuItem3":
			UiFactory.Ins.ShowModalUI(UiPrefabName.QuestPanel, false, UIEffectType.None);
			break;
		case "menuItem4":
			Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Friend_Clicked();
			break;
		case "menuItem5":
			Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Rank_Clicked();
			break;
		case "menuItem6":
			Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Log_Clicked();
			break;
		case "menuItem7":
			Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Settting_Clicked();
			break;
		case "menuItem8":
			// Checks that the FinalSkill system is open before opening its panel, and returns
			// otherwise.
			if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.FinalSkill, true))
			{
				return;
			}
			UiFactory.Ins.ShowModalUI(UiPrefabName.FinalSkillPanel, false, UIEffectType.None);
			break;
		case "menuItem9":
			MobileMG.SendEmail("","","","","");
			break;
		default:
			break;
		}
	}

	private void RefreshNextOpenSystemBtn()
	{
		// Hides the button when there is no next-system data.
		if (Singleton<DataCenter>.Ins.m_NextOpendSystemData == null)
		{
			NextOpenSystem.SetActive(false);
		}
		else
		{
			// An inactive button is skipped, and this method never activates it.
			if (!NextOpenSystem.activeSelf)
				return;
			
			MercenaryConfig _data = Singleton<DataCenter>.Ins.m_NextOpendSystemData;
			NextOpenSystem.GetComponentInChildren<UILabel>().text = Localization.instance.Get(_data.SystemName);
			TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(_data.SystemIconName, _data.SystemIconAtlas);
			if (tex != null)
			{
				tex.setUITexture(NextOpenSystem.GetComponentInChildren<UITexture>());
			}
		}
	}
	
	/// <summary>
	/// Shows the spinner, waits one frame so it can appear, switches the UI state, then schedules
	/// JumpToBackPack by name 0.5 s later.
	/// </summary>
	private IEnumerator OnQueueEditBtnClicked()
	{
		MoreMessageSpin.Ins.Show();
		yield return null;
		Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.RoleSystem);
		Invoke("JumpToBackPack", 0.5f);
		yield return null;
	}
	
	void JumpToBackPack()
	{
		Singleton<PanelJumpMG>.Ins.JumpByPanelType(PanelType.BackPack, null);
	}
	
	#endregion
	
	public void UpdateFloorByLevelDifficulty()
	{
		if (_CurretnSelectedFloor == null)
		{
			return;
		}
		
		// Copies the difficulty first so a later floor change can fall back to it. Name and
		// progress read the static value, while the badges and side bar are filtered by it.
		_currentDifficultType = _LevelDifficultType;
		_CurretnSelectedFloor.SetFloorDifficultType(_LevelDifficultType);
		RefreshFloorName();
		RefreshFloorProgress();
		GetAllFloorStarRewardBtn(_currentDifficultType);
		showCurrentDifficultFloor(_currentDifficultType);
	}
	
	/// <summary>
	/// Static setup read by the next SetCurrentFloorOnCenter: the difficulty from the thousands
	/// digit (130002007 gives 2), the remembered level and the one-shot indicator.
	/// </summary>
	public static void SetDefaultFoucedLevel(int levelConfigId)
	{
		int difficulty = (levelConfigId % 10000) / 1000;
		_LevelDifficultType = (LevelDifficultType)difficulty;
		Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID = levelConfigId;
		Singleton<DataCenter>.Ins.m_LevelData.ShowLevelSelectIndicator = true;
		
	}
	
	public static void ShowLeveInforPanelDirect(int levelConfigId)
	{
		// Same setup as SetDefaultFoucedLevel, and it also opens the info panel for the level at
		// once.
		int difficulty = (levelConfigId % 10000) / 1000;
		_LevelDifficultType = (LevelDifficultType)difficulty;
		Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID = levelConfigId;
		Singleton<DataCenter>.Ins.m_LevelData.ShowLevelSelectIndicator = true;
		
		GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.LevelInforPanel, false, UIEffectType.None);
		go.GetComponent<LevelInforPanelLogic>().SetLevelConfigId(levelConfigId, (LevelDifficultType)difficulty);
	}

	private void OnFloorSelectBtnClicked(GameObject go)
	{
		int floorid = go.GetComponent<LevelFloorSelectBtnLogic>().FloorID;
		
		// Clicking the floor already shown does nothing.
		if (_CurretnSelectedFloor != null && _CurretnSelectedFloor.FloorConfigId == floorid)
		{
			return;
		}

		// set default level difficult(only use for : next => pre; pre => next)
		_LevelDifficultType = LevelDifficultType.None;
		// Because the difficulty is None, SetCurrentSelectedFloor falls back to
		// _currentDifficultType and keeps the difficulty last applied.
		SetCurrentSelectedFloor(floorid);
		UpdateFloorByLevelDifficulty();
		// Uses cached reward data indexed by floor number: 130100004 - 130100000 = 4.
		OnGetStarRewardData(Singleton<DataCenter>.Ins.m_LevelData.StarRewardData[_CurretnSelectedFloor.FloorConfigId - 130100000], _CurretnSelectedFloor.FloorConfigId);
		if (LevelTypeCheckBox.GetComponent<UIGrid>() != null)
		{
			LevelTypeCheckBox.GetComponent<UIGrid>().Reposition();
		}
	}

	private void SetCurrentSelectedFloor(int floorid)
	{
		// The prefab path ends in the floor ID; a missing prefab logs and leaves the current
		// floor.
		GameObject floorPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/Levels/" + floorid) as GameObject;
		if (floorPrefab == null)
		{
			Debug.LogError("can not load prefab for level floor " + floorid);
			return;
		}
		if (_CurretnSelectedFloor != null)
		{
			// Reselecting the shown floor returns here, after the prefab load.
			if (floorid == _CurretnSelectedFloor.FloorConfigId)
			{
				return;
			}

			Vector3 offset;
			// Going to a higher floor slides the old one to -700 while the new one enters from
			// +700; a lower floor reverses this. Both take 0.2 s ease-out, and the old floor
			// destroys itself when its tween finishes.
			if (floorid > _CurretnSelectedFloor.FloorConfigId)
			{
				offset = new Vector3(0,-700,0);
			}
			else
			{
				offset = new Vector3(0,700,0);
			}

			var anim = TweenPosition.Begin(_CurretnSelectedFloor.gameObject, 0.2f, offset);
			anim.method = UITweener.Method.EaseOut;
			anim.onFinished = delegate(UITweener tweener)
			{
				GameObject.Destroy(tweener.gameObject);
			};
		}
		
		GameObject newFloor = GameObject.Instantiate(floorPrefab) as GameObject;
		newFloor.transform.parent = LevelFloorNode.transform;
		newFloor.transform.localScale = new Vector3(1, 1, 1);
		newFloor.transform.localPosition = new Vector3(0, 0, 0);
		
		if (_CurretnSelectedFloor != null)
		{
			Vector3 offset;
			if(floorid > _CurretnSelectedFloor.FloorConfigId)
			{
				offset = new Vector3(0,700,0);
			}
			else
			{
				offset = new Vector3(0,-700,0);
			}	

			var anim = TweenPosition.Begin(newFloor, 0.2f, offset, Vector3.zero);
			anim.method = UITweener.Method.EaseOut;
		}

		// From here, every other method sees the new floor.
		_CurretnSelectedFloor = newFloor.GetComponent<LevelFloorLogic>();

		// The side bar and highlight update first, then a None difficulty is resolved, the
		// checkbox ticked, the floor recorded and the icon placed with the floor-switch offset.
		RefreshFloorSelectBtns();
		if (_LevelDifficultType == LevelDifficultType.None)
		{
			_LevelDifficultType = GetTopDifficultForCurFloor();
		}
		SetLevelDifficultType();
		setEachPreFloorId();
		SetHeroAnim(_LevelDifficultType, true);
	}
	
	private void RefreshFocusOnTopFloor(LevelDifficultType _type)
	{
		// Clearing the remembered level makes SetCurrentFloorOnCenter use the highest-progress
		// branch for _type.
		Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID = 0;
		_LevelDifficultType = _type;
		SetCurrentFloorOnCenter(_type);
		UpdateFloorByLevelDifficulty();
	}

	private void OnRewardBtnClicked(GameObject go)
	{
		GameObject rewardPanel = UiFactory.Ins.ShowModelessUI(UiPrefabName.LevelFloorRewardPanel, true, UIEffectType.None);
		rewardPanel.GetComponent<LevelFloorRewardPanelLogic>().SetData(_CurretnSelectedFloor.FloorConfigId);
	}
	
	private void showFightCapacityBtn()
	{
		// For corps level 30 the key is 550000030. The dot shows when fighting capacity is below
		// IdealPower, and this runs once in Start.
		int lvID = 550000000 + Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel;
		if (Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity - Singleton<ConfigMG>.Ins.m_PowerTable.GetConfigByKey(lvID).IdealPower >= 0)
		{
			FightCapacityBtn.transform.Find("dot").gameObject.SetActive(false);
		}
		else
		{
			FightCapacityBtn.transform.Find("dot").gameObject.SetActive(true);
		}
	}
	
	private void OnFightCapatityBtnClicked(GameObject go)
	{
		UiFactory.Ins.ShowModalUI(UiPrefabName.FightCapacityPanel, true, UIEffectType.None);
	}

	private void OnBtnCloseClicked(GameObject go)
	{
		if (ShouldShowMainUI)
		{
			UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
			UiFactory.Ins.ShowUI(UiPrefabName.MainScene, false, false, UIEffectType.SwitchIn, true);
		}
		else
		{
			UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
		}
		
		// Clearing the remembered level and the static difficulty makes the next opening center on
		// the highest progress.
		Singleton<DataCenter>.Ins.m_LevelData.LastEnteredLevelID = 0;
		_LevelDifficultType = LevelDifficultType.None;
	}
	
	/// <summary>
	/// Only validates the click and plays an effect; the actual switch comes from the OnXModeActive
	/// handlers. Normal checks the current floor's first Normal level, Elite and Legend check their
	/// global first levels and show an alert if locked, and any other name counts as Normal.
	/// </summary>
	private void OnLevelDifficultBtnClicked(GameObject go)
	{
		LevelDifficultType btnType = LevelDifficultType.Normal;
		int floorid = _CurretnSelectedFloor.LevelNodeLogicList[0].NormalLevelConfigID;
		
		if (go.name == "CheckboxNormal")
		{
			if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos[floorid].isLocked == true)
				return;
		}
		else if (go.name == "CheckboxElite")
		{
			if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos[130001001].isLocked == true)
			{
				BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
				                                             GameAlertType.kPopNormal,
				                                             MsgAlertType.kNone,
				                                             new CombatEventData(210000139),
				                                             null,
				                                             null);
				return;
			}
			btnType = LevelDifficultType.Elite;
		}
		else if (go.name == "CheckboxLegend")
		{
			if(Singleton<DataCenter>.Ins.m_LevelData.levelInfos[130002001].isLocked == true)
			{
				BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
				                                             GameAlertType.kPopNormal,
				                                             MsgAlertType.kNone,
				                                             new CombatEventData(210000140),
				                                             null,
				                                             null);
				return;
			}
			btnType = LevelDifficultType.Legend;
		}
		
		if (_LevelDifficultType != btnType)
		{
			NGUITools.AddChild(gameObject, PrefabEffect);
		}
	}
	
	/// <summary>
	/// Ignores deactivation and schedules the switch by name after 0.1 s; the OnElite and OnLegend
	/// handlers below work the same way.
	/// </summary>
	private void OnNormalModeActive(bool bIsActive)
	{
		if(!bIsActive)
		{
			return;
		}

		Invoke("SwitchToNormalMode", 0.1f);
	}
	
	private void OnEliteModeActive(bool bIsActive)
	{
		if(!bIsActive)
		{
			return;
		}
		
		Invoke("SwitchToEliteMode", 0.1f);
	}

	private void OnLegendModeActive(bool bIsActive)
	{
		if(!bIsActive)
		{
			return;
		}
		
		Invoke("SwitchToLegendMode", 0.1f);
	}
	
	private void OnNextOpenSystemClick(GameObject obj)
	{
		UiFactory.Ins.ShowModalUI(UiPrefabName.NextOpenSystemPanel, false, UIEffectType.PopOut);
	}
	
	/// <summary>
	/// Does nothing if already running. Twelve 0.03 s steps rotate z through 10, 0, -10, 0 three
	/// times (0.36 s), then pause 1.2 s, a 1.56 s cycle that Loops(-1) repeats until StopPlay.
	/// </summary>
	private void StartPlay()
	{
		if (m_seq != null)
			return;

		m_seq = new Sequence(new SequenceParms().Loops(-1));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,10)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,0)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,-10)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,0)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,10)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,0)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,-10)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,0)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,10)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,0)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,-10)))));
		m_seq.Append(HOTween.To(RewardBackgroundSprite.transform, 0.03f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0,0,0)))));
		m_seq.AppendInterval(1.2f);
		m_seq.Play();
	}
	
	/// <summary>
	/// Nulls the sequence so StartPlay can rebuild it, and resets the rotation because the kill can
	/// land between steps.
	/// </summary>
	private void StopPlay()
	{
		if (m_seq != null)
		{
			m_seq.Kill();
			m_seq = null;
		}
		RewardBackgroundSprite.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
	}
}
