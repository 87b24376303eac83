/*
 * Runs a two-pane benefit activity panel. The left list gets one entry for each title type that
 * has at least one activity, and the right pane shows the activities of the selected entry. Start
 * builds the left list and selects its first entry. SelectItemObject calls showDetailInfoRight,
 * which rebuilds the right pane from each activity's ShowType: type 1 shows the recharge package
 * panel in place of the list, and types 2, 3 and 4 add new-server, leaderboard and exchange rows.
 * A claim goes through sendGetRewardRequest, which keeps the activity id and the clicked button in
 * static fields. rewardSuccess later reads those fields to remove rows, refresh red points, and
 * drop a left entry once its right pane is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class BenefitActivityLogic1 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake so row components such as BenefitActivityNewServerLogic can reach
	/// sendGetRewardRequest without holding a reference.
	/// </summary>
	public static BenefitActivityLogic1 s_Instance;
	public UIButton backBtn;
	public GameObject titleNode;
	public GameObject leftContent;
	public GameObject rightContent;
	public GameObject RechargePackage;
	public GameObject Time;
	public GameObject Description;
	public GameObject JumpBtn;
	private Transform leftActivityView;
	private Transform rightActivityView;
	private UIDraggablePanelEx leftDragPanel;
	private UIDraggablePanelEx rightDragPanel;
	private GameObject RechargeIconPanel;
	private GameObject getRewardBtn;
	private double m_dCurrentTime;
	/// <summary>
	/// Currently highlighted left entry; delTitle removes and destroys this entry, so it must be
	/// the entry whose activities were just finished.
	/// </summary>
	private GameObject preSelectedItemLeft;
	/// <summary>
	/// JumpUI of the activity last shown on the right; 0 hides JumpBtn and makes JumpToOtherUI do
	/// nothing.
	/// </summary>
	private int jumpId;
	private int rankingType;
	/// <summary>
	/// Static, so the id of the last claim outlives this instance; onClickRechargePackageRewardBtn
	/// reads the value stored by showDetailInfoRight.
	/// </summary>
	private static int globalRewardId;
	/// <summary>
	/// The button that sent the last claim; rewardSuccess treats its parent as the right-side row
	/// to update or remove.
	/// </summary>
	private static GameObject rewardItem;
	/// <summary>
	/// Every title type returned by getNewActivityByTitleType, including types with no activities
	/// and no left entry; delTitle removes entries again.
	/// </summary>
	private List<int> m_titleType = new List<int>();
	private void Awake()
	{
		BenefitActivityLogic1.s_Instance = this;
		// Both handlers are built from method groups, so OnDestroy can remove them with equal
		// delegates; skipping the removal would leave this destroyed panel subscribed.
		EventMG.SysEvent.AddFunc(SysEventType.QuestSys_UpdateData, new EventCenterWithFunc<SysEventType>.EventFunc(this.updateRightState));
		Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Get_New_Activity_Award_Success, new Callback<int>(this.rewardSuccess));
	}
	private void Start()
	{
		// Every child is looked up by a fixed name, so a prefab that lacks one of these children
		// throws here.
		this.getRewardBtn = this.RechargePackage.transform.FindChild("GetRewardBtn").gameObject;
		this.m_dCurrentTime = UnityUtility.ConvertToUnixTimestamp(DateTime.Now);
		this.leftActivityView = this.leftContent.transform.FindChild("ActivitylView");
		this.rightActivityView = this.rightContent.transform.FindChild("ShowView");
		this.leftDragPanel = this.leftActivityView.gameObject.GetComponentInChildren<UIDraggablePanelEx>();
		this.rightDragPanel = this.rightActivityView.gameObject.GetComponentInChildren<UIDraggablePanelEx>();
		this.RechargeIconPanel = this.RechargePackage.transform.FindChild("IconPanel").gameObject;
		this.RechargePackage.SetActive(false);
		UIEventListener.Get(this.backBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.onBackBtnClicked);
		UIEventListener.Get(this.JumpBtn).onClick = new UIEventListener.VoidDelegate(this.JumpToOtherUI);
		GameObject original = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/BenefitActivity/BenefitActivityItem");
		int leftItemCount = 0;
		foreach (int current in Singleton<NewActivityMG>.Ins.getNewActivityByTitleType())
		{
			this.m_titleType.Add(current);
			if (Singleton<NewActivityMG>.Ins.getNewActivityByType(current).Count > 0)
			{
				GameObject gameObject = NGUITools.AddChild(this.leftActivityView.gameObject, original, true);
				// Adding the title type to the clone's name lets rewardSuccess find the entry
				// again, e.g. type 3 gives "BenefitActivityItem(Clone)3".
				gameObject.name += current.ToString();
				this.leftDragPanel.AddChildGameObject(gameObject);
				this.leftDragPanel.SetItemDataUpdate(new UIDraggablePanelExItemDataUpdateDelegate(this.ActivityItemDataChange));
				this.SetActivityItem(gameObject, current);
				this.setActivityTitleShow(gameObject, current);
				this.setRedPointShowByType(current, gameObject);
				leftItemCount++;
			}
		}
		this.leftDragPanel.EnsureVisible(5);
		UnityUtility.ResetScrollListView(this.leftActivityView.gameObject, this.leftActivityView.gameObject);
		// ItemMaxCount is set to the number of entries actually added, not to the count of
		// m_titleType; SelectItemObject ignores a null first child.
		this.updateAllItems(this.leftDragPanel, leftItemCount);
		this.SelectItemObject(this.leftDragPanel.GetChildObject(0));
	}
	private void OnDestroy()
	{
		EventMG.SysEvent.DelFunc(SysEventType.QuestSys_UpdateData, new EventCenterWithFunc<SysEventType>.EventFunc(this.updateRightState));
		Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Get_New_Activity_Award_Success, new Callback<int>(this.rewardSuccess));
		// Refreshes the main menu's activity red point once this panel goes away, after claims may
		// have changed it.
		MainActivityUiLogic.s_Instance.setBtnNoticeRedPointState();
	}
	private IEnumerator addTime(double time)
	{
		while (true)
		{
			yield return new WaitForSeconds(1f);
			time += 1.0;
		}
	}
	private void delayRefresh()
	{
		UnityUtility.ResetScrollListView(this.leftActivityView.gameObject, this.leftActivityView.gameObject);
		UnityUtility.ResetScrollListView(this.rightActivityView.gameObject, this.rightActivityView.gameObject);
	}
	private void setPanelLabelText(string title)
	{
		this.titleNode.GetComponentInChildren<UILabel>().text = Localization.instance.Get(title);
	}
	private void setActivityTitleShow(GameObject obj, int titleType)
	{
		string title = Singleton<NewActivityMG>.Ins.getNewActivityByType(titleType)[0].Title;
		obj.GetComponentInChildren<UILabel>().text = Localization.instance.Get(title);
	}
	/// <summary>
	/// Fills the shared time and description labels for one activity; BeginTime and EndTime are
	/// numeric strings and int.Parse throws on anything else.
	/// </summary>
	private void setActivityTimeAndDescriptionShow(NewActivityConf _config)
	{
		string message;
		if (_config.ShowType == 3)
		{
			message = Singleton<NewActivityRankUtility>.Ins.replaceStr(_config.Message);
			message = Singleton<NewActivityRankUtility>.Ins.replaceStr(message);
		}
		else
		{
			message = _config.Message;
		}
		string beginTimeText = UnityUtility.GetSerTimeToLocalTimeStringNotSeconds(int.Parse(_config.BeginTime));
		string endTimeText = UnityUtility.GetSerTimeToLocalTimeStringNotSeconds(int.Parse(_config.EndTime));
		// The localized TimeShow text is a format string: {0} takes the begin time and {1} the end
		// time.
		this.Time.GetComponent<UILabel>().text = string.Format(Localization.instance.Get(_config.TimeShow), beginTimeText, endTimeText);
		this.Description.GetComponent<UILabel>().text = Localization.instance.Get(message);
	}
	private void setRedPointShowByType(int _type, GameObject obj)
	{
		BenefitActivityItem component = obj.GetComponent<BenefitActivityItem>();
		// The entry's red point follows isActivityCompletelyByTitleType for the whole title type,
		// not for a single activity.
		if (Singleton<NewActivityMG>.Ins.isActivityCompletelyByTitleType(_type))
		{
			component.setShowRedPointState(true);
		}
		else
		{
			component.setShowRedPointState(false);
		}
	}
	/// <summary>
	/// Other methods read ItemMaxCount as the current row count (updateRightState, rewardSuccess),
	/// so it has to be set before UpdateAllItems redraws.
	/// </summary>
	private void updateAllItems(UIDraggablePanelEx dragPanel, int nums)
	{
		dragPanel.ItemMaxCount = nums;
		dragPanel.UpdateAllItems(true);
	}
	private void onBackBtnClicked(GameObject obj)
	{
		UiFactory.Ins.UnshowUI(base.gameObject, UIEffectType.None);
	}
	public void UnshowBenefitActivityLogic()
	{
		UiFactory.Ins.UnshowUI(base.gameObject, UIEffectType.None);
	}
	private void JumpToOtherUI(GameObject obj)
	{
		if (this.jumpId == 0)
		{
			DebugEx.Info("jumpId is null or 0 !", new object[0]);
			return;
		}
		Singleton<PanelJumpMG>.Ins.JumpByConfigID(this.jumpId, null);
	}
	private void ActivityItemDataChange(GameObject go, int iObjectIndex, int iInDataIndex)
	{
	}
	private void NewActivityItemDataChange(GameObject go, int iObjectIndex, int iInDataIndex)
	{
	}
	private void FillActivityItem()
	{
		this.m_titleType.Clear();
	}
	/// <summary>
	/// Only a finished but unclaimed activity turns on the main-menu red point; in every other case
	/// nothing changes.
	/// </summary>
	private void updateActivityRedPoint(NewActivityConf _config)
	{
		if (_config.HasDone && !_config.HasGetReward)
		{
			if (this.preSelectedItemLeft != null && !this.preSelectedItemLeft.activeSelf)
			{
				this.preSelectedItemLeft.transform.FindChild("CountBg").gameObject.SetActive(true);
			}
			MainActivityUiLogic.s_Instance.setBtnNoticeRedPointState(true);
		}
	}
	/// <summary>
	/// Finds the right-side row whose activity id matches and refreshes it; nothing is refreshed
	/// when no row matches.
	/// </summary>
	private void updateRightState(object _obj)
	{
		int activityId = (int)_obj;
		int rowIndex = 0;
		NewActivityConf configById = Singleton<NewActivityMG>.Ins.getConfigById(activityId);
		GameObject gameObject = null;
		for (int i = 0; i < this.rightDragPanel.ItemMaxCount; i++)
		{
			// rowIndex moves in step with i, so rows are visited in panel order.
			gameObject = this.rightDragPanel.GetChildObject(rowIndex);
			if (configById.ShowType == 2)
			{
				BenefitActivityNewServerLogic component = gameObject.GetComponent<BenefitActivityNewServerLogic>();
				if (component.getActivityId() == activityId)
				{
					break;
				}
			}
			else if (configById.ShowType == 3)
			{
				BenefitActivityLeaderBoardLogic component2 = gameObject.GetComponent<BenefitActivityLeaderBoardLogic>();
				if (component2.getActivityId() == activityId)
				{
					break;
				}
			}
			else if (configById.ShowType == 4)
			{
				BenefitActivityExchangeLogic component3 = gameObject.GetComponent<BenefitActivityExchangeLogic>();
				// A missing exchange component stops the search without a refresh.
				if (component3 == null)
				{
					gameObject = null;
					break;
				}
				if (component3.getActivityId() == activityId)
				{
					break;
				}
			}
			rowIndex++;
		}
		// Reaching this line with rowIndex equal to ItemMaxCount means no row matched. For
		// example, with 3 rows and a match at rowIndex 1, setItemLogicInfo receives index 2.
		if (gameObject == null || rowIndex >= this.rightDragPanel.ItemMaxCount)
		{
			return;
		}
		this.setItemLogicInfo(configById, gameObject, rowIndex + 1);
	}
	public GameObject GetSelectedItemLeft()
	{
		return this.preSelectedItemLeft;
	}
	/// <summary>
	/// Moves the highlight by swapping the two background children, then rebuilds the right pane
	/// for the new entry's title type and reuses its label text as the panel title.
	/// </summary>
	public void SelectItemObject(GameObject obj)
	{
		DebugEx.Info("SelectItemObject ", new object[0]);
		if (obj == null)
		{
			return;
		}
		if (this.preSelectedItemLeft != null)
		{
			UnityUtility.SetChildObjectVisible(this.preSelectedItemLeft, "HighlightBackground", false);
			UnityUtility.SetChildObjectVisible(this.preSelectedItemLeft, "Background", true);
		}
		this.preSelectedItemLeft = obj;
		UnityUtility.SetChildObjectVisible(obj, "HighlightBackground", true);
		UnityUtility.SetChildObjectVisible(obj, "Background", false);
		BenefitActivityItem component = obj.GetComponent<BenefitActivityItem>();
		int newActivityTitleType = component.NewActivityTitleType;
		this.showDetailInfoRight(newActivityTitleType, component);
		this.setPanelLabelText(obj.GetComponentInChildren<UILabel>().text);
	}
	private void SetActivityItem(GameObject child, int titleType)
	{
		BenefitActivityItem componentInChildren = child.GetComponentInChildren<BenefitActivityItem>();
		if (componentInChildren != null)
		{
			componentInChildren.NewActivityTitleType = titleType;
			componentInChildren.m_ActivetyLogic = this;
		}
	}
	/// <summary>
	/// Counts children named name + 0 up to name + (childCount - 1), so the names have to follow
	/// that suffix pattern.
	/// </summary>
	private int getChildObjectCountByName(GameObject parentObj, string name)
	{
		if (parentObj == null)
		{
			return 0;
		}
		int count = 0;
		int childCount = parentObj.transform.childCount;
		for (int i = 0; i < childCount; i++)
		{
			GameObject gameObject = parentObj.transform.FindChild(name + i).gameObject;
			if (gameObject != null)
			{
				count++;
			}
		}
		return count;
	}
	private void deleteAllChild(GameObject parentObj)
	{
		if (parentObj == null)
		{
			return;
		}
		int childCount = parentObj.transform.childCount;
		for (int i = 0; i < childCount; i++)
		{
			GameObject gameObject = parentObj.transform.GetChild(i).gameObject;
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	/// <summary>
	/// index is the 1-based row number. Types 1 and 5 and any unknown type do nothing here, because
	/// the recharge package is set up by operationOnRechargePackage instead.
	/// </summary>
	public void setItemLogicInfo(NewActivityConf _config, GameObject obj, int index)
	{
		switch (_config.ShowType)
		{
		case 1:
			break;
		case 2:
		{
			BenefitActivityNewServerLogic component = obj.GetComponent<BenefitActivityNewServerLogic>();
			component.setNewServerActivityState(_config.PrizeList, _config.ConditionWord, _config.ID);
			return;
		}
		case 3:
		{
			BenefitActivityLeaderBoardLogic component2 = obj.GetComponent<BenefitActivityLeaderBoardLogic>();
			// index is the row number starting at 1; the ranking list itself starts at 0.
			component2.setLeaderBoardInfo(Singleton<NewActivityRankUtility>.Ins.getRankingDataByType(this.rankingType)[index - 1], index);
			component2.setLeaderBoardActivityState(_config.PrizeList, _config.ID);
			return;
		}
		case 4:
		{
			BenefitActivityExchangeLogic component3 = obj.GetComponent<BenefitActivityExchangeLogic>();
			component3.setExchangeActivityState(_config.ConditionList, _config.PrizeList, _config.ID);
			return;
		}
		case 5:
			break;
		default:
			return;
		}
	}
	/// <summary>
	/// Rebuilds the right pane for one title type. It clears old rows, moves claimable activities
	/// to the front, adds one row for each unclaimed activity of type 2 to 4, and then sets the
	/// left entry's red point and the jump button.
	/// </summary>
	private void showDetailInfoRight(int _titleType, BenefitActivityItem _leftItem)
	{
		GameObject original = null;
		if (this.RechargePackage.activeSelf)
		{
			this.RechargePackage.SetActive(false);
		}
		if (!this.rightContent.activeSelf)
		{
			this.rightContent.SetActive(true);
		}
		this.rightDragPanel.removeAllChild(true);
		this.deleteAllChild(this.rightActivityView.gameObject);
		List<NewActivityConf> newActivityByType = Singleton<NewActivityMG>.Ins.getNewActivityByType(_titleType);
		// Collects activities that are done but not yet claimed, so they can be moved to the top
		// of the list.
		List<NewActivityConf> list = new List<NewActivityConf>();
		using (List<NewActivityConf>.Enumerator enumerator = newActivityByType.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				NewActivityConf current = enumerator.Current;
				if (current.HasDone && !current.HasGetReward)
				{
					list.Add(current);
				}
			}
		}
		using (List<NewActivityConf>.Enumerator enumerator = list.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				NewActivityConf current2 = enumerator.Current;
				// Each claimable activity is moved to index 0 in turn, so the last one ends up
				// first. For example, [X, A, Y, B] with A and B claimable becomes [A, X, Y, B] and
				// then [B, A, X, Y].
				if (newActivityByType.Contains(current2))
				{
					newActivityByType.Remove(current2);
					newActivityByType.Insert(0, current2);
				}
			}
		}
		bool isFirstShown = true;
		// Row counter starts at 1, so the final row count is rowNumber - 1.
		int rowNumber = 1;
		bool hasClaimable = false;
		using (List<NewActivityConf>.Enumerator enumerator = newActivityByType.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				NewActivityConf current3 = enumerator.Current;
				int showType = current3.ShowType;
				// Claimed activities are skipped completely, so they add no row and never supply
				// the time, description or jump target.
				if (!current3.HasGetReward)
				{
					if (current3.HasDone && !current3.HasGetReward)
					{
						hasClaimable = true;
					}
					switch (showType)
					{
					case 1:
						// A type-1 activity swaps rightContent for the RechargePackage panel and
						// keeps its id in globalRewardId for that panel's claim button.
						this.RechargePackage.SetActive(true);
						this.rightContent.SetActive(false);
						BenefitActivityLogic1.globalRewardId = current3.ID;
						this.operationOnRechargePackage(current3);
						break;
					case 2:
						original = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/BenefitActivity/BenefitActivityItemNewServer");
						break;
					case 3:
						original = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/BenefitActivity/BenefitActivityItemLeaderBoard");
						break;
					case 4:
						original = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/BenefitActivity/BenefitActivityItemExchange");
						// An exchange activity also makes the left red point light up when
						// canBeReward reports that it can be exchanged now.
						hasClaimable |= Singleton<NewActivityMG>.Ins.canBeReward(current3);
						break;
					case 5:
					default:
						original = null;
						break;
					}
					// The first unclaimed activity of any type fills the time and description
					// labels and sets the first jumpId.
					if (isFirstShown)
					{
						this.setActivityTimeAndDescriptionShow(current3);
						this.jumpId = current3.JumpUI;
						isFirstShown = false;
					}
					// ShowType 5 or an unknown type clears original, so only types 2 to 4 add a
					// row here.
					if (showType != 1 && original != null)
					{
						// Sets the loaded prefab's z to -1 before cloning, so the clone inherits
						// that depth.
						original.transform.localPosition = new Vector3(original.transform.localPosition.x, original.transform.localPosition.y, -1f);
						GameObject gameObject = NGUITools.AddChild(this.rightActivityView.gameObject, original, true);
						// Row names start at suffix 2, because rowNumber starts at 1 and one is
						// added to it.
						gameObject.name += (rowNumber + 1).ToString();
						this.rightDragPanel.AddChildGameObject(gameObject);
						this.rightDragPanel.SetItemDataUpdate(new UIDraggablePanelExItemDataUpdateDelegate(this.NewActivityItemDataChange));
						UIButton componentInChildren = gameObject.GetComponentInChildren<UIButton>();
						if (componentInChildren != null)
						{
							componentInChildren.isEnabled = true;
							componentInChildren.GetComponentInChildren<UILabel>().text = Localization.instance.Get(current3.BeforeText);
						}
						this.setItemLogicInfo(current3, gameObject, rowNumber);
						// Each added row overwrites jumpId, so the JumpUI of the last row decides
						// the jump button.
						this.jumpId = current3.JumpUI;
						rowNumber++;
					}
				}
			}
		}
		if (_leftItem != null)
		{
			_leftItem.setShowRedPointState(hasClaimable);
		}
		if (this.jumpId == 0)
		{
			this.JumpBtn.SetActive(false);
		}
		else
		{
			this.JumpBtn.SetActive(true);
		}
		UnityUtility.ResetScrollListView(this.rightActivityView.gameObject, this.rightActivityView.gameObject);
		this.updateAllItems(this.rightDragPanel, rowNumber - 1);
	}
	/// <summary>
	/// Removes the selected left entry and takes it out of m_titleType, then selects whatever entry
	/// is now first, which rebuilds the right pane.
	/// </summary>
	private void delTitle(int _titleType)
	{
		if (this.preSelectedItemLeft != null)
		{
			this.m_titleType.Remove(_titleType);
			this.leftDragPanel.removeChild(this.preSelectedItemLeft);
			UnityEngine.Object.DestroyObject(this.preSelectedItemLeft);
		}
		if (this.leftDragPanel.GetChildObject(0) != null)
		{
			this.SelectItemObject(this.leftDragPanel.GetChildObject(0));
		}
	}
	/// <summary>
	/// Sets up the claim button in three cases: finished but unclaimed enables it with the claim
	/// text and click handler, not yet done hides it with BeforeText, and claimed disables it with
	/// AfterText.
	/// </summary>
	private void operationOnRechargePackage(NewActivityConf _config)
	{
		if (Singleton<NewActivityMG>.Ins.isActivityCompletely(_config.ID))
		{
			this.getRewardBtn.gameObject.SetActive(true);
			this.getRewardBtn.GetComponent<UIButton>().isEnabled = true;
			UILabel componentInChildren = this.getRewardBtn.GetComponentInChildren<UILabel>();
			if (componentInChildren != null)
			{
				componentInChildren.text = Localization.instance.Get("prefabs_NewActivity_01");
			}
			UIEventListener.Get(this.getRewardBtn).onClick = new UIEventListener.VoidDelegate(this.onClickRechargePackageRewardBtn);
		}
		else if (!_config.HasDone)
		{
			this.getRewardBtn.gameObject.SetActive(false);
			UILabel componentInChildren2 = this.getRewardBtn.GetComponentInChildren<UILabel>();
			if (componentInChildren2 != null)
			{
				componentInChildren2.text = Localization.instance.Get(_config.BeforeText);
			}
		}
		else if (_config.HasGetReward)
		{
			this.getRewardBtn.GetComponent<UIButton>().isEnabled = false;
			UILabel componentInChildren3 = this.getRewardBtn.GetComponentInChildren<UILabel>();
			if (componentInChildren3 != null)
			{
				componentInChildren3.text = Localization.instance.Get(_config.AfterText);
			}
		}
		int slotNumber = 1;
		// Prizes fill slots item1, item2 and so on; a slot that is missing is skipped without
		// using up a slot number.
		foreach (NewActivityPrize current in _config.PrizeList)
		{
			Transform transform = this.RechargeIconPanel.transform.FindChild("item" + slotNumber);
			if (!(transform == null))
			{
				transform.gameObject.SetActive(true);
				itemLogic component = transform.gameObject.GetComponent<itemLogic>();
				ItemConfig configByKey = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(current.ItemIdx);
				component.setIconState(configByKey, current.ItemNum);
				slotNumber++;
			}
		}
		// Hides the unused slots up to item4; with 2 prizes, item1 and item2 show and item3 and
		// item4 are hidden. Reposition then closes the gaps in the grid.
		for (int i = slotNumber; i <= 4; i++)
		{
			Transform transform2 = this.RechargeIconPanel.transform.FindChild("item" + i);
			if (!(transform2 == null))
			{
				transform2.gameObject.SetActive(false);
			}
		}
		this.RechargeIconPanel.GetComponent<UIGrid>().Reposition();
	}
	private void onClickRechargePackageRewardBtn(GameObject obj)
	{
		this.sendGetRewardRequest(BenefitActivityLogic1.globalRewardId, obj);
	}
	/// <summary>
	/// Keeps the id and the clicked button in static fields for rewardSuccess and shows the wait
	/// spinner while the claim is pending.
	/// </summary>
	public void sendGetRewardRequest(int _activityId, GameObject obj)
	{
		BenefitActivityLogic1.globalRewardId = _activityId;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_RECV_NEW_ACTIVITY_REWARD, _activityId);
		BenefitActivityLogic1.rewardItem = obj;
		MoreMessageSpin.Ins.Show();
	}
	/// <summary>
	/// Handler for Get_New_Activity_Award_Success. It finds the left entry by the name given in
	/// Start and then acts by ShowType: 2 and 3 remove the row, 4 counts down the repeats, and any
	/// other type drops the title.
	/// </summary>
	private void rewardSuccess(int _activityId)
	{
		NewActivityConf configById = Singleton<NewActivityMG>.Ins.getConfigById(_activityId);
		GameObject gameObject = this.leftActivityView.FindChild("BenefitActivityItem(Clone)" + configById.TitleType).gameObject;
		if (configById.ShowType == 2 || configById.ShowType == 3)
		{
			configById.HasGetReward = true;
			this.setRedPointShowByType(configById.TitleType, gameObject);
			// rewardItem is the clicked button, so its parent is the row to remove.
			GameObject gameObject2 = BenefitActivityLogic1.rewardItem.transform.parent.gameObject;
			if (gameObject2 != null)
			{
				this.rightDragPanel.removeChild(gameObject2);
				UnityEngine.Object.DestroyObject(gameObject2);
			}
			UnityUtility.ResetScrollListView(this.rightActivityView.gameObject, this.rightActivityView.gameObject);
			// Drops the row count by one to match the removed row; when no rows remain, the whole
			// title leaves the left list.
			this.updateAllItems(this.rightDragPanel, this.rightDragPanel.ItemMaxCount - 1);
			if (this.rightDragPanel.ItemMaxCount < 1)
			{
				this.delTitle(configById.TitleType);
			}
		}
		else if (configById.ShowType == 4)
		{
			GameObject gameObject3 = BenefitActivityLogic1.rewardItem.transform.parent.gameObject;
			if (gameObject3 != null)
			{
				BenefitActivityExchangeLogic component = gameObject3.GetComponent<BenefitActivityExchangeLogic>();
				// An exchange row stays until leftRepeatTimes reaches 0; only then is it marked
				// claimed and removed.
				configById.leftRepeatTimes--;
				component.setLeftTimes();
				if (configById.leftRepeatTimes == 0)
				{
					configById.HasGetReward = true;
					this.rightDragPanel.removeChild(gameObject3);
					UnityEngine.Object.DestroyObject(gameObject3);
					UnityUtility.ResetScrollListView(this.rightActivityView.gameObject, this.rightActivityView.gameObject);
					this.updateAllItems(this.rightDragPanel, this.rightDragPanel.ItemMaxCount - 1);
					if (this.rightDragPanel.ItemMaxCount < 1)
					{
						this.delTitle(configById.TitleType);
						// delTitle has already destroyed the left entry, so clearing the reference
						// skips the red-point update below.
						gameObject = null;
					}
				}
			}
			using (List<NewActivityCondition>.Enumerator enumerator = configById.ConditionList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					NewActivityCondition current = enumerator.Current;
					// Passes each condition's Target and FinishValue to DeleteItemFromConfigID in
					// local player data, after any exchange claim.
					Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(current.Target, current.FinishValue);
				}
			}
			if (gameObject != null)
			{
				gameObject.GetComponent<BenefitActivityItem>().setShowRedPointState(this.IsHasExchangeActivityDone());
			}
		}
		else
		{
			this.delTitle(configById.TitleType);
			this.RechargePackage.SetActive(false);
		}
	}
	/// <summary>
	/// Refreshes the state of every exchange row and returns true if any of them can be rewarded;
	/// each row is expected to carry a BenefitActivityExchangeLogic.
	/// </summary>
	private bool IsHasExchangeActivityDone()
	{
		int childCount = this.rightDragPanel.transform.childCount;
		bool result = false;
		for (int i = 0; i < childCount; i++)
		{
			GameObject childObject = this.rightDragPanel.GetChildObject(i);
			if (!(childObject == null))
			{
				BenefitActivityExchangeLogic component = childObject.GetComponent<BenefitActivityExchangeLogic>();
				int activityId = component.getActivityId();
				NewActivityConf configById = Singleton<NewActivityMG>.Ins.getConfigById(activityId);
				bool canReward = Singleton<NewActivityMG>.Ins.canBeReward(configById);
				component.refreshState(canReward);
				if (canReward)
				{
					result = true;
				}
			}
		}
		return result;
	}
}
