/*
 * Drives a VIP panel. It wires its buttons, listens for gold, token and VIP-data notifications,
 * shows the player's progress toward the next VIP level, and shows one description item for a
 * selected VIP level from 1 to 10. Start selects the first level whose activity config passes
 * haventReward, or keeps level 1, and then asks for VIP data. The arrows change the level and ask
 * again. Data comes from the copy cached on the player data, or from a server reply delivered
 * through the notification listener, which rebuilds the description item. OnDestroy removes the
 * three listeners that Start adds.
 */
using UnityEngine;
using Cmd;

public class VIPPanelLogic : MonoBehaviour {
	public UIGrid VIPUIGrid;

	public GameObject BackBtn;
	public GameObject ChargeBtn;
	
	public GameObject LeftArrow;
	public GameObject RightArrow;

	public UILabel CurrentVIPLevelLabelR;

	public UILabel GoldLabel;
	public UILabel GemLabel;
	public UILabel ChargeProgressSlilerLabel;
	public UILabel VIPLabel;
	
	public UISlider ChargeProgressSlider;

	private GameObject m_descPanel;
	/// <summary>
	/// The level shown in the description item; the arrow handlers keep it between 1 and 10 by
	/// wrapping.
	/// </summary>
	private int currentSelectVipLevel = 1;

	private void Start () {
		UIEventListener.Get (BackBtn).onClick = OnBackBtnClicked;
		UIEventListener.Get (ChargeBtn).onClick = OnChargeBtnClicked;
		UIEventListener.Get (LeftArrow).onClick = OnLeftArrowClicked;
		UIEventListener.Get (RightArrow).onClick = OnRightArrowClicked;
		Singleton<NotificationMG>.Ins.AddListener (AllEvent.Gold_Update, UpdateGold);
		Singleton<NotificationMG>.Ins.AddListener (AllEvent.Token_Update, UpdateToken);
		Singleton<NotificationMG>.Ins.AddListener<VIPData> (AllEvent.VIP_Recieve_VIP_Data, OnRecieveVIPData);
		SetData ();
		bool hasSetVipLevel = false;
		for (int i=1; i<=10; i++) {
				// Activity config keys are 170001000 plus the level, so level 3 reads key
				// 170001003.
				if (haventReward(Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(170001000+i))){
					hasSetVipLevel = true;
					currentSelectVipLevel = i;
					SendGetVIPDataRequest();
					break;
				}	
		}
		// With no match the selection stays at 1, and the description is still requested.
		if (!hasSetVipLevel){
			SendGetVIPDataRequest();
		}
		
	}

	private void OnDestroy() {
		Singleton<NotificationMG>.Ins.RemoveListener (AllEvent.Gold_Update, UpdateGold);
		Singleton<NotificationMG>.Ins.RemoveListener (AllEvent.Token_Update, UpdateToken);
		Singleton<NotificationMG>.Ins.RemoveListener<VIPData> (AllEvent.VIP_Recieve_VIP_Data, OnRecieveVIPData);
	}

	/// <summary>
	/// Returns true only when ValidateActive accepts the config and IsPostingActive returns false.
	/// </summary>
	public static bool haventReward(ActivityConfig Ac){
		bool isActive = VIPDescItemLogic.ValidateActive (Ac);
		bool isPosting = BenefitActivityData.IsPostingActive (Ac);
		if (!isActive || isPosting) {
			return false;
		}
		return true;
	}
	
	private void SetData () {
		ChargeBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_14_01");
		VIPLabel.text = "VIP" + Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel;
		// The target is one level above the current one, capped at 10. At VIP10 the slider is full
		// and the remaining amount shown is "0".
		int reachVipLevel = Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel + 1;
		if (reachVipLevel > 10) {
			reachVipLevel = 10;
			ChargeProgressSlider.sliderValue = 1;
			ChargeProgressSlilerLabel.text = string.Empty;
			string currentVIP = "VIP" + Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel.ToString();
			currentVIP = "[ffb108]" + currentVIP + "[-]";
			string reachVIP = "VIP" + reachVipLevel.ToString();
			reachVIP = "[ffb108]" + reachVIP + "[-]";
			CurrentVIPLevelLabelR.text = string.Format(Localization.instance.Get("Recharge_desc"),currentVIP,"0",reachVIP);
		} else {
			int nextIndex = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.CrystalNeedded);
			int curIndex = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.CurrentVIPExp);
			ChargeProgressSlilerLabel.text = curIndex.ToString() + "/" + (nextIndex).ToString();
			// The fraction of experience toward the next level; for example, 300 of 1000 gives
			// 0.3.
			ChargeProgressSlider.sliderValue = curIndex * (1.0f / nextIndex);
			string currentVIP = "VIP" + Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel.ToString();
			currentVIP = "[ffb108]" + currentVIP + "[-]";
			string reachVIP = "VIP" + reachVipLevel.ToString();
			reachVIP = "[ffb108]" + reachVIP + "[-]";
			// Recharge_desc is filled with the current level, the crystals still needed (required
			// minus current) and the target level, with both levels wrapped in NGUI color tags.
			CurrentVIPLevelLabelR.text = string.Format(Localization.instance.Get("Recharge_desc"),currentVIP,(nextIndex - curIndex).ToString(),reachVIP);
		}
		UpdateGold ();
		UpdateToken ();
	}

	private void SendGetVIPDataRequest () {
		// A cached VipData is reused directly. Only when it is null is CP_LOAD_VIP sent, and the
		// reply reaches OnRecieveVIPData through the VIP_Recieve_VIP_Data listener.
		if (Singleton<DataCenter>.Ins.m_PlayerData.VipData == null) {
			BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_VIP, null);


		}
		else 
			OnRecieveVIPData (Singleton<DataCenter>.Ins.m_PlayerData.VipData);
	}

	private void OnRecieveVIPData (VIPData data) {
		Singleton<DataCenter>.Ins.m_PlayerData.VipData = data;
		// The previous item is destroyed before a new one is made, so the grid holds one
		// description at a time.
		Destroy(m_descPanel);
		GameObject descPanel = (GameObject)(Instantiate(DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Charge/VIPDescItem")));
		m_descPanel = descPanel;
		descPanel.transform.parent = VIPUIGrid.transform;
		// Scale and position are reset after reparenting so the item sits at the grid's origin.
		descPanel.transform.localScale = new Vector3(1,1,1);
		descPanel.transform.localPosition = new Vector3(0,0,0);
		VIPDescItemLogic logic = descPanel.GetComponent<VIPDescItemLogic>();
		logic.SetVIPLevel(currentSelectVipLevel);

	}

	private void OnChargeBtnClicked(GameObject go) {
		UiFactory.Ins.ShowModalUI (UiPrefabName.ChargePanel,true,UIEffectType.SwitchIn);
	}

	private void OnBackBtnClicked (GameObject go) {
		UiFactory.Ins.UnshowUI(this.gameObject,UIEffectType.SwitchOut);
	}

	private void OnLeftArrowClicked (GameObject go) {
		// Moving left from 1 wraps to 10; the right arrow wraps from 10 to 1.
		if (currentSelectVipLevel > 1) {
			currentSelectVipLevel --;
		} else {
			currentSelectVipLevel = 10;
		}

		SendGetVIPDataRequest ();
	}

	private void OnRightArrowClicked (GameObject go) {
		if (currentSelectVipLevel < 10) {
			currentSelectVipLevel ++;
		} else {
			currentSelectVipLevel = 1;
		}
		
		SendGetVIPDataRequest ();
	}

	private void UpdateGold () {
		// Gold and token notifications call these updates, so each label is checked for null
		// before it is written.
		if(GoldLabel != null) {
			GoldLabel.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD).ToString();
		}
	}
	
	private void UpdateToken () {
		if(GemLabel != null) {
			GemLabel.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN).ToString();
		}
	}

}
