/*
 * Runs the abyss mine panel: three dig buttons (copper, silver and gold, indexed 0, 1 and 2 in
 * every per-mine array), a progress slider toward a claimable award, and a grid of ten slots
 * showing what a dig produced. Start asks the server to load mine state, and the load event fills
 * the currency labels, prices and free-dig countdowns that Update then ticks down. A dig click
 * records its cost and progress gain, clears the grid and sends the request. The dig event then
 * applies those recorded values and fills the grid. The award button sends a claim, and its
 * success event resets progress to zero.
 */
using System;





using UnityEngine;

public class AbyssMineLogic : MonoBehaviour {
	
	/// <summary>
	/// 反挂载参数.
	/// </summary>
	public GameObject BackBtn;

	public GameObject copperMineBtn;

	public GameObject silverMineBtn;

	public GameObject goldMineBtn;

	public GameObject awardBtn;

	public GameObject StarShine;

	public UISlider slider;

	public UILabel GoldLaber;

	public UILabel TokenLaber;

	public UILabel TimeCounterLabelCopper;
	public UILabel TimeCounterLabelSilver;
	public UILabel TimeCounterLabelGold;

	private UILabel copperMineLaber;

	private UILabel silverMineLaber;

	private UILabel goldMineLaber;

	private UILabel sliderLaber;

	private MineConfig GoldmineConfig;

	private MineConfig GemmineConfig;

	/// <summary>
	/// Progress gain of the last dig clicked; ShowProduct adds it to the shared progress when the
	/// server's dig event arrives.
	/// </summary>
	private int CurrentDigElementNum;

	private int GoldDigNeed;

	private int GemDigNeed;

	/// <summary>
	/// Together with costToken, this is the spend of the last dig clicked, or zero for a free dig;
	/// ShowProduct broadcasts both as negative changes, so a second click before the reply replaces
	/// them.
	/// </summary>
	private int costGold;

	private int costToken;

	/// <summary>
	/// Progress needed for the award, set to 900 in Start; being a float, it also makes the slider
	/// ratio a floating-point division.
	/// </summary>
	private float MaxDigElementNum;

	/// <summary>
	/// Filled in findResourceSlot from GemItem1 to GemItem10; ShowItem puts the i-th dug item into
	/// slot i.
	/// </summary>
	private ClickableSlotLogic[] _gemItemSlots = new MineItemSolt[10];

	/// <summary>
	/// Seconds left until each mine's next free dig; zero or below means a dig is free now.
	/// </summary>
	private float[] _freeTimeCounter = new float[3];
	private UILabel[] _freeTimeCounterLabels = new UILabel[3];

	/// <summary>
	/// Each mine button's parent holds a Free and a NotFree child, and SetMineBtnType shows exactly
	/// one of the two.
	/// </summary>
	private GameObject[] _notFreeGOs = new GameObject[3];
	private GameObject[] _freeGOs = new GameObject[3];

	private void Awake()
	{
		// Awake runs before Start, so the listeners exist before the load request in Start is
		// sent; OnDestroy removes the same three.
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Abyss_Mine_Dig, ShowProduct);
		Singleton<NotificationMG>.Ins.AddListener<Cmd.ItemList_Response > (AllEvent.Abyss_Mine_Award_Success, ShowAward);
		Singleton<NotificationMG>.Ins.AddListener<bool > (AllEvent.Abyss_Mine_Load_Success, UpdateGoldAndGemCost);
	}

	private void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Abyss_Mine_Dig, ShowProduct);
		Singleton<NotificationMG>.Ins.RemoveListener<Cmd.ItemList_Response > (AllEvent.Abyss_Mine_Award_Success, ShowAward);
		Singleton<NotificationMG>.Ins.RemoveListener<bool > (AllEvent.Abyss_Mine_Load_Success, UpdateGoldAndGemCost);
	}


	// Use this for initialization
	void Start () {
		this.MaxDigElementNum = 900f;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object > (Net.NetProtocol.CP_LOAD_MINES, null);

		//绑定点击事件
		UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
		UIEventListener.Get(copperMineBtn).onClick = OnCopperMineBtnClick;
		UIEventListener.Get(silverMineBtn).onClick = OnSilverMineBtnClick;
		UIEventListener.Get(goldMineBtn).onClick = OnGoldMineBtnClick;
		UIEventListener.Get(awardBtn).onClick = OnAwardBtnClick;

		// Must run before any price label, slider label or result slot is used, since this is
		// where they are looked up.
		findResourceSlot();

		GoldmineConfig = Singleton<ConfigMG>.Ins.m_MineTable.GetConfigByKey(250000001);
		GemmineConfig = Singleton<ConfigMG>.Ins.m_MineTable.GetConfigByKey(250000007);

		// ConsumeNum is the price per dig, in gold for copper (silver costs ten times that) and in
		// tokens for gold; UnitNum, read at click time, is the progress gained.
		GoldDigNeed = GoldmineConfig.ConsumeNum;
		GemDigNeed = GemmineConfig.ConsumeNum;

		// Counters start at zero, so Update never reaches these labels before a countdown is set.
		this._freeTimeCounterLabels[0] = TimeCounterLabelCopper;
		this._freeTimeCounterLabels[1] = TimeCounterLabelSilver;
		this._freeTimeCounterLabels[2] = TimeCounterLabelGold;

		this.DigCostMoneyLimit();
		this.AwardLimit();

		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Kuangkeng, EventHandleType.Immediately);

	}

	void Update()
	{
		// A counter already at zero is skipped, so a button refreshes every frame while counting
		// and once more on the frame it is clamped to zero.
		for (int i = 0; i < _freeTimeCounter.Length; i++)
		{
			if (_freeTimeCounter[i] <= 0.0f)
			{
				continue;
			}

			_freeTimeCounter[i] -= UnityEngine.Time.deltaTime;
			if (_freeTimeCounter[i] <= 0.0f)
			{
				_freeTimeCounter[i] = 0.0f;
			}
			RefreshMineBtn(i);
		}
	}

	private void findResourceSlot()
	{
		this._freeGOs[0] = this.copperMineBtn.transform.parent.FindChild("Free").gameObject;
		this._freeGOs[1] = this.silverMineBtn.transform.parent.FindChild("Free").gameObject;
		this._freeGOs[2] = this.goldMineBtn.transform.parent.FindChild("Free").gameObject;

		this._notFreeGOs[0] = this.copperMineBtn.transform.parent.FindChild("NotFree").gameObject;
		this._notFreeGOs[1] = this.silverMineBtn.transform.parent.FindChild("NotFree").gameObject;
		this._notFreeGOs[2] = this.goldMineBtn.transform.parent.FindChild("NotFree").gameObject;

		this.copperMineLaber = this._notFreeGOs[0].transform.FindChild("Label").GetComponent<UILabel>();
		this.silverMineLaber = this._notFreeGOs[1].transform.FindChild("Label").GetComponent<UILabel>();
		this.goldMineLaber = this._notFreeGOs[2].transform.FindChild("Label").GetComponent<UILabel>();

		this.sliderLaber = this.slider.transform.Find("SliderLabel").GetComponent<UILabel>();

		//宝石矿石的位置一一对应拖拽格子，用来本地数据显示。
		GameObject tempItemHolder = GameObject.Find("GemLayer");
		for (int i = 0; i < this._gemItemSlots.Length; i++)
		{
			// Children are named GemItem1 to GemItem10 and get grid ids 1 to 10, which
			// MineItemSolt uses to place its info popup.
			string childName = "GemItem" + (i + 1);
			GameObject gemSlot = tempItemHolder.transform.FindChild(childName).gameObject;
			this._gemItemSlots[i] = gemSlot.GetComponent<MineItemSolt>();
			this._gemItemSlots[i].SetGridId(i + 1);
			this._gemItemSlots[i].ResetItemData(false);
		}
	}

	private void DigCostMoneyLimit()
	{

	}

	private void AwardLimit()
	{
		// The award is claimable only once progress reaches MaxDigElementNum: 900 enables the
		// button, 899 keeps it disabled.
		if (Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum >= this.MaxDigElementNum)
		{
			this.awardBtn.GetComponent<UIButton>().isEnabled = true;
		}
		else
		{
			this.awardBtn.GetComponent<UIButton>().isEnabled = false;
		}
	}

	/// <summary>
	/// Refreshes currency, progress and price labels from shared data; with needUpdateBtn true it
	/// also rebuilds the countdowns from server timestamps, and ShowProduct passes false to keep
	/// those set by the click handlers.
	/// </summary>
	private void UpdateGoldAndGemCost(bool needUpdateBtn = true)
	{
		this.GoldLaber.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD).ToString();
		this.TokenLaber.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN).ToString();

		this.DigCostMoneyLimit();
		this.AwardLimit();

		this.slider.sliderValue = Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum / this.MaxDigElementNum;

		int percent = 0;
		// Truncated and capped: 450 of 900 gives 50%, 899 gives 99%, and 1000 would give 111,
		// shown as 100%.
		if (((int)(100.0f /this.MaxDigElementNum * Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum)) >= 100)
		{
			percent = 100;
		}
		else
		{
			percent = ((int)(100.0f /this.MaxDigElementNum * Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum));
		}

		this.sliderLaber.text = percent.ToString() + "%";

		// Silver is a ten-dig batch priced at ten copper digs, so 100 gold becomes 1000.
		this.copperMineLaber.text = GoldDigNeed.ToString();
		this.silverMineLaber.text = (GoldDigNeed * 10).ToString();
		this.goldMineLaber.text = GemDigNeed.ToString();

		if (needUpdateBtn)
		{
			// The countdown is the VIP free interval minus the seconds since this mine's recorded
			// dig time; 600 with a dig 100 seconds ago gives 500, and a negative result counts as
			// free.
			_freeTimeCounter[0] = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.ExcavationFreeTimeNormal) 
				- ((int)UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now) -Singleton<DataCenter>.Ins.mAbyssMineUiData.gold1time);

			_freeTimeCounter[1] = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.ExcavationFreeTimeSilver) 
				- ((int) UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now) -Singleton<DataCenter>.Ins.mAbyssMineUiData.gold10time);

			_freeTimeCounter[2] = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.ExcavationFreeTimeGold)
				- ((int)UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now) - Singleton<DataCenter>.Ins.mAbyssMineUiData.tokentime);

			RefreshMineBtn(0);
			RefreshMineBtn(1);
			RefreshMineBtn(2);
		}
	}

	private void ShowAward(Cmd.ItemList_Response ItemList)
	{
		// Progress is emptied locally before the items are shown, so the slider, the label and the
		// disabled award button agree.
		Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum = 0;
		this.slider.sliderValue = Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum / this.MaxDigElementNum;
		this.sliderLaber.text = "0%";
		this.AwardLimit();
		Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(ItemList.list, false);
	}

	private void ShowProduct()
	{
		// The spend is broadcast only once the dig is confirmed; a free dig left both costs at
		// zero, so nothing is sent.
		if (this.costGold > 0)
		{
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Gold_Change, -(this.costGold));
		}

		if (this.costToken > 0)
		{
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Token_Change, -(this.costToken));
		}

		Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum = Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum + this.CurrentDigElementNum;

		this.UpdateGoldAndGemCost(false);
		this.slider.sliderValue = Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum / this.MaxDigElementNum;

		this.ShowItem();
	}

	private void ShowItem()
	{
		// Every slot is cleared first so that items from an earlier, larger result do not linger.
		for (int i = 0; i < this._gemItemSlots.Length; i++)
		{
			this._gemItemSlots[i].ResetItemData(false);
		}

		//显示
		for (int i = 0; i < Singleton<DataCenter>.Ins.mAbyssMineUiData.mItemIdList.Count; i++)
		{
			Cmd.ItemData_Response itemdata = Singleton<DataCenter>.Ins.mAbyssMineUiData.mItemIdList[i];
			this._gemItemSlots[i].SetItemData(itemdata.itemidx, itemdata.itemnum);
			this._gemItemSlots[i].IntoBagShine();
		}
	}

	private void ClearItemGrid()
	{
		// Runs before each dig request so the grid and shared list stay empty while the reply is
		// pending.
		Singleton<DataCenter>.Ins.mAbyssMineUiData.mItemIdList.Clear();
		for (int i = 0; i < this._gemItemSlots.Length; i++)
		{
			this._gemItemSlots[i].ResetItemData(false);
		}
	}

	private void RefreshMineBtn(int mineType)
	{
		this._freeTimeCounterLabels[mineType].text = UnityUtility.GetFormatedTimeCountString(this._freeTimeCounter[mineType]);

		if (this._freeTimeCounter[mineType] <= 0.0f)
		{
			this.SetMineBtnType(mineType, 1);
		}
		else
		{
			this.SetMineBtnType(mineType, 2);
		}
	}

	/// <summary>
	/// Starts a full VIP interval for a mine whose free dig was just used and shows the priced
	/// state at once, without waiting for Update.
	/// </summary>
	private void ResetTimeCount(int mineType)
	{
		switch (mineType)
		{
		case 0:
			this._freeTimeCounter[mineType] = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.ExcavationFreeTimeNormal);
			break;
		case 1:
			this._freeTimeCounter[mineType] = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.ExcavationFreeTimeSilver);
			break;
		case 2:
			this._freeTimeCounter[mineType] = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.ExcavationFreeTimeGold);
			break;
		}

		this.SetMineBtnType(mineType, 2);
	}

	private void SetMineBtnType(int mineType, int btnType)
	{
		// btnType 1 is the free state and 2 the priced state with the countdown's parent shown;
		// any other value changes nothing.
		if (btnType == 1)
		{
			_freeTimeCounterLabels[mineType].transform.parent.gameObject.SetActive(false);
			_notFreeGOs[mineType].SetActive(false);
			_freeGOs[mineType].SetActive(true);
		}
		else if (btnType == 2)
		{
			_freeTimeCounterLabels[mineType].transform.parent.gameObject.SetActive(true);
			_notFreeGOs[mineType].SetActive(true);
			_freeGOs[mineType].SetActive(false);
		}
	}

	// 返回按钮的回调方法
	private void OnBackBtnClick(GameObject obj)
	{
		UiFactory.Ins.UnshowUI(base.gameObject, UIEffectType.SwitchOut);
		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Kuangkeng);
	}

	private void OnCopperMineBtnClick(GameObject obj)
	{
		// A free copper dig restarts its countdown before the resource check, which is then made
		// against a cost of zero.
		if (_freeTimeCounter[0] <= 0.0f)
		{
			this.costGold = 0;
			this.costToken = 0;
			this.ResetTimeCount(0);
		}
		else
		{
			this.costGold = GoldDigNeed;
			this.costToken = 0;
		}

		if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, this.costGold))
		{
			return;
		}

		this.CurrentDigElementNum = this.GoldmineConfig.UnitNum;

		this.ClearItemGrid();

		Cmd.Mine_Request request = new Cmd.Mine_Request();
		// count1 carries copper or silver digs (1 or 10) and count2 gold digs.
		request.count1 = 1;
		request.count2 = 0;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_EXTRACT_MINE, request);

		// Both positions are set on the StarShine template before NGUITools.AddChild copies it, so
		// the copy's Start flies from this button's parent to the award button.
		this.StarShine.GetComponent<StarShine>().from = obj.transform.parent.transform.localPosition;
		this.StarShine.GetComponent<StarShine>().to = awardBtn.transform.localPosition;

		NGUITools.AddChild(base.transform.gameObject, this.StarShine);
	}

	private void OnSilverMineBtnClick(GameObject obj)
	{
		// Unlike copper, the priced cost is set first and is overwritten with zero when the dig is
		// free.
		this.costGold = GoldDigNeed * 10;
		this.costToken = 0;
		if (_freeTimeCounter[1] <= 0.0f)
		{
			this.costGold = 0;
			this.costToken = 0;
			this.ResetTimeCount(1);
		}

		if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, this.costGold))
		{
			return;
		}

		this.CurrentDigElementNum = 10 * this.GoldmineConfig.UnitNum;

		this.ClearItemGrid();

		Cmd.Mine_Request request = new Cmd.Mine_Request();
		request.count1 = 10;
		request.count2 = 0;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.Mine_Request>(Net.NetProtocol.CP_EXTRACT_MINE, request);

		this.StarShine.GetComponent<StarShine>().from = obj.transform.parent.transform.localPosition;
		this.StarShine.GetComponent<StarShine>().to = awardBtn.transform.localPosition;

		NGUITools.AddChild(base.transform.gameObject, this.StarShine);
	}

	private void OnGoldMineBtnClick(GameObject obj)
	{
		this.costGold = 0;
		this.costToken = GemDigNeed;
		if (_freeTimeCounter[2] <= 0.0f)
		{
			this.costGold = 0;
			this.costToken = 0;
			this.ResetTimeCount(2);
		}

		// The gold mine is paid in tokens, so the check is made against TOKEN.
		if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, this.costToken))
		{
			return;
		}

		this.CurrentDigElementNum = this.GemmineConfig.UnitNum;

		this.ClearItemGrid();

		Cmd.Mine_Request request = new Cmd.Mine_Request();
		request.count1 = 0;
		request.count2 = 1;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.Mine_Request>(Net.NetProtocol.CP_EXTRACT_MINE, request);

		this.StarShine.GetComponent<StarShine>().from = obj.transform.parent.transform.localPosition;
		this.StarShine.GetComponent<StarShine>().to = this.awardBtn.transform.localPosition;

		NGUITools.AddChild(base.transform.gameObject, this.StarShine);
	}

	private void OnAwardBtnClick(GameObject obj)
	{
		// Only the item list is cleared here; progress resets when the success event reaches
		// ShowAward.
		Singleton<DataCenter>.Ins.mAbyssMineUiData.mItemIdList.Clear();
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object >(Net.NetProtocol.CP_AWARD_MINE, null);
	}
}
