/*
 * Drives a hero line-up panel: it builds sorted hero lists per type from the shop list and the
 * player's roles, shows them six per row in a draggable panel, and shows up to four chosen heroes
 * from DataCenter.choosedRole with their summed fighting capacity. Start runs setup in a fixed
 * order: drop chosen heroes with no arcade HP, build the lists and rows, then draw the chosen
 * slots. Listeners added in Awake are removed in OnDestroy. The start button sends every owned
 * hero's attributes to the main server, first asking for a paid cooldown clear while setFightCd
 * has a cooldown running.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EditRoleQueue : MonoBehaviour 
{
	public GameObject hasHerosGridLayer;
	public GameObject outFightHerosGridLayer;
	public GameObject CloseBtn;
	public GameObject StartBtn;
	public GameObject ResetBtn;
	public GameObject FinalSkillBtn;

	/// <summary>
	/// The per-type lists are rebuilt by initHeroStorage; type codes are 0 all, 1 tank, 2 damage, 3
	/// assist.
	/// </summary>
	private List<ShopHeroData> DamageHerosList = new List<ShopHeroData> ();
	private List<ShopHeroData> TankHerosList = new List<ShopHeroData> ();
	private List<ShopHeroData> AssistHerosList = new List<ShopHeroData> ();	
	private List<ShopHeroData> AllHerosList = new List<ShopHeroData> ();
	/// <summary>
	/// Points at one of the four lists above rather than holding its own copy, so it always matches
	/// the current filter.
	/// </summary>
	private List<ShopHeroData> HasShopHerosList;
	
	public UITexture FinalSkillIcon;
	public UILabel FinalSkillName;
	
	public GameObject HasHeroPanel;
	

	private UIDraggablePanelEx m_hasHeroDraggablePanel;
	/// <summary>
	/// Defaults to 0, the all-heroes filter, matching the list initHeroStorage selects first.
	/// </summary>
	private int currentSelectHeroType;
	public UILabel FCLabel;
	/// <summary>
	/// Set only through setFightCd and cleared by cancelCDAndFight; it decides whether the start
	/// click commits directly or asks first.
	/// </summary>
	private bool isCDCounting = false;
	
	public UILabel SelectAllBtnLabel;
	public UILabel SelectAssistBtnLabel;
	public UILabel SelectDamageBtnLabel;
	public UILabel SelectTankBtnLabel;
	public UILabel CapacityLabel;
	public UILabel FinalSkillLabel;
	public UILabel StartBtnLabel;
	public UILabel cdLabel;

	public OnStartCallback mCallback;

	public delegate void OnStartCallback();
	void Awake()
	{
		SelectAllBtnLabel.text = Localization.Localize("prefabs_89_01");
		SelectAssistBtnLabel.text = Localization.Localize("prefabs_89_02");
		SelectDamageBtnLabel.text = Localization.Localize("prefabs_89_03");
		SelectTankBtnLabel.text = Localization.Localize("prefabs_89_04");
		CapacityLabel.text = Localization.Localize("prefabs_89_05");
		FinalSkillLabel.text = Localization.Localize("prefabs_89_06");
		StartBtnLabel.text = Localization.Localize("prefabs_89_07");

		Singleton<NotificationMG>.Ins.AddListener (AllEvent.Role_Out_Fight_Refresh, refreshOutFightHeros);
		Singleton<NotificationMG>.Ins.AddListener (AllEvent.Update_HeroShop_Data, OnRefreshShopHeroUi);

		Singleton<NotificationMG>.Ins.AddListener (AllEvent.Update_Equip_FinalSkill_UI, OnRefreshFinalSkillUi);
		Singleton<NotificationMG>.Ins.AddListener<int> (AllEvent.On_Check_Hero_Attribute, OnCheckHeroAttribute);
	}
	// Use this for initialization
	void Start() 
	{
		// The collider stays off until enableStartBtn runs 0.5 seconds later through Invoke; the
		// call uses the method name as a string, so renaming it silently breaks the button.
		StartBtn.GetComponent<BoxCollider>().enabled = false;
		UIEventListener.Get(StartBtn).onClick = OnStartBtnClick;
		UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
		UIEventListener.Get(FinalSkillBtn).onClick = OnFinalSkillBtnClick;

		setResetBtnState ();
		// Pruning must come before refreshOutFightHeros, and initHeroStorage must also come first,
		// because the refresh reads AllHerosList and the draggable panel set up there.
		delDeadYuanzhengOutFightHero ();
		initHeroStorage();
		refreshOutFightHeros();
		OnRefreshFinalSkillUi ();
		EventMG.SysEvent.PostEvent (SysEventType.UISys_EnableUI, PanelType.RoleQueue, EventHandleType.Immediately);

		Invoke ("enableStartBtn", 0.5f);

		// The lock overlay reflects the FinalSkill system state once at start; the click handler
		// checks again with the second argument set to true.
		if (!Singleton<SystemMG>.Ins.GetSystemIfOpen (MaimSceneMenuType.FinalSkill, false)) {
			FinalSkillBtn.transform.FindChild("Lock").gameObject.SetActive(true);
		}else{
			FinalSkillBtn.transform.FindChild("Lock").gameObject.SetActive(false);
		}
	}

	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener (AllEvent.Role_Out_Fight_Refresh, refreshOutFightHeros);
		Singleton<NotificationMG>.Ins.RemoveListener (AllEvent.Update_HeroShop_Data, OnRefreshShopHeroUi);
		Singleton<NotificationMG>.Ins.RemoveListener (AllEvent.Update_Equip_FinalSkill_UI, OnRefreshFinalSkillUi);
		Singleton<NotificationMG>.Ins.RemoveListener<int> (AllEvent.On_Check_Hero_Attribute, OnCheckHeroAttribute);

		// Mirrors the enable event posted at the end of Start.
		EventMG.SysEvent.PostEvent (SysEventType.UISys_DisableUI, PanelType.RoleQueue);
	}

	/// <summary>
	/// set reset btn state
	/// </summary>
	void setResetBtnState(){
		// Outside arcade mode the reset button is hidden and gets no click handler.
		if (ResetBtn == null) {
			return;}
		
		if (!Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade) {
			ResetBtn.SetActive(false);
			return;}
		
		ResetBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_06_02");	
		UIEventListener.Get(ResetBtn).onClick = OnResetBtnClick;
	}

	void OnCheckHeroAttribute(int type){
		// Only type 0 triggers mCallback; CommitHeroAttribute sends its list with type 0 as well.
		if (type == 0 && mCallback != null) {
			mCallback();
		}
	}

	private void OnRefreshFinalSkillUi(){
		int finalSkillId = Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId;
		// An id of 0 leaves the icon and name as they already are.
		if (finalSkillId == 0) {
			return;}

		UpanishadMainSkillConfig skillConfig = Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfigByKey(finalSkillId);
		TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(skillConfig.SkillIconName, skillConfig.SkillIconAtlas);
		tex.setUITexture (FinalSkillIcon);
		FinalSkillName.text = Localization.instance.Get (skillConfig.Name);
	}

	void OnFinalSkillBtnClick(GameObject go){
		if (!Singleton<SystemMG>.Ins.GetSystemIfOpen (MaimSceneMenuType.FinalSkill, true)) {
			return;}
		UiFactory.Ins.ShowModalUI(UiPrefabName.FinalSkillPanel, false);
	}
	
	private void enableStartBtn(){
		StartBtn.GetComponent<BoxCollider>().enabled = true;
	}
	
	/// <summary>
	/// Keeps a shop entry only when some owned role has the same hero id; the break stops one entry
	/// being added twice. heroType 0 keeps every type.
	/// </summary>
	private List<ShopHeroData> initHeroList(int heroType){
		List<ShopHeroData> list = new List<ShopHeroData>();
		foreach (ShopHeroData data in Singleton<HeroShopMG>.Ins.shopHerosList) {
			foreach (RoleData roledata in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values) {
				if (roledata.heroID == data.heroShopConfig.ActorHeroID) {
					if (heroType == 0 || data.heroShopConfig.HeroType == heroType) {
						list.Add (data);
						break;
					}
				}
			}
		}
		list.Sort (dataCompare);
		return list;
	}
	
	/// <summary>
	/// Sorts by level from highest to lowest, then by hero id from lowest to highest. For example,
	/// with equal levels and ids 3 and 5: 5.CompareTo(3) is 1, negated to -1, so 3 comes first.
	/// </summary>
	private int dataCompare(ShopHeroData a, ShopHeroData b){
		int result = 0;
		RoleData role_a = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas [a.heroShopConfig.ActorHeroID];
		RoleData role_b = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas [b.heroShopConfig.ActorHeroID];
		// When both roles are null the result is not negated, so those entries order by descending
		// id, and a null role sorts ahead of a non-null one.
		if (role_a == null && role_b == null) {
			return b.heroShopConfig.ActorHeroID.CompareTo(a.heroShopConfig.ActorHeroID);
		}else if (role_a == null) {
			return -1;
		}else if (role_b == null) {
			return 1;
		}

		result = role_a._Level.CompareTo (role_b._Level);
		if (result == 0)
			result = b.heroShopConfig.ActorHeroID.CompareTo(a.heroShopConfig.ActorHeroID);
		
		return result*-1;
	}

	private void initHeroStorage(){
		AllHerosList = initHeroList (0);
		TankHerosList = initHeroList (1);
		DamageHerosList = initHeroList (2);
		AssistHerosList = initHeroList (3);
		HasShopHerosList = AllHerosList;

		// Four row objects are created, and each holds HeroAvatarSlot1 to HeroAvatarSlot6.
		// ScrollHasHeroItemDataChange fills a row with six heroes from HasShopHerosList.
		GameObject itemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/HeroAvatarsItem");
		m_hasHeroDraggablePanel = HasHeroPanel.GetComponent<UIDraggablePanelEx>();
		for (int i = 0; i < 4; i ++) {
			GameObject itemGo = NGUITools.AddChild(hasHerosGridLayer, itemPrefab, true);
			itemGo.name += i.ToString();
			m_hasHeroDraggablePanel.AddChildGameObject(itemGo);
			itemGo.transform.localPosition = new Vector3(0f,0f,-10f);
			m_hasHeroDraggablePanel.SetItemDataUpdate(ScrollHasHeroItemDataChange);
		}
	}
	
	/// <summary>
	/// There are four fixed slots; with two chosen heroes, slots 1 and 2 are filled and slots 3 and
	/// 4 are hidden. The hero rows are then redrawn so their chosen markers follow the new line-up.
	/// </summary>
	private void refreshOutFightHeros(){
		for (int i=0; i<4; ++i) {
			GameObject go = outFightHerosGridLayer.transform.FindChild("HeroAvatarSlot"+(1+i).ToString()).gameObject;
			if (i<Singleton<DataCenter>.Ins.choosedRole.Count) {
				setOutFightHero(go,Singleton<DataCenter>.Ins.choosedRole[i].heroID);
				go.SetActive(true);
			}else{
				go.SetActive(false);
			}
		}
		outFightHerosGridLayer.GetComponent<UIGrid>().Reposition();

		resetPosition ();

		UpdateAllItems ();
		
		setFightCapability ();
	}
	
	private void setOutFightHero(GameObject obj , int heroId){
		// Looks the hero up in AllHerosList, so a chosen hero with no matching shop entry leaves
		// the slot's previous data in place.
		foreach (ShopHeroData data in AllHerosList) {
			if (data.heroShopConfig.ActorHeroID == heroId) {
				obj.GetComponent<HeroAvatarSlot>().SetHeroItemData(data,false,false,isShowHPProgress(),false);
				
				obj.GetComponent<HeroAvatarSlot>().setQuality (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId].GetQuality());
				
				break;
			}
		}
	}
	
	private void setFightCapability(){
		int _sx = 0;
		// Each chosen role's capacity is read from m_RoleDatas by its _ConfigId, not from the
		// choosedRole entry itself.
		for (int i=0,c=Singleton<DataCenter>.Ins.choosedRole.Count; i<c; ++i) {
			RoleData roleData = Singleton<DataCenter>.Ins.choosedRole[i];
			_sx += Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[roleData._ConfigId].fightingCapacity;
		}
		FCLabel.text = _sx.ToString();
	}
	
	private void UpdatecurrentSelectHeroType(){

		switch (currentSelectHeroType) {
		case 0:
			HasShopHerosList = AllHerosList;
			break;
		case 1:
			HasShopHerosList = TankHerosList;
			break;
		case 2:
			HasShopHerosList = DamageHerosList;
			break;
		case 3:
			HasShopHerosList = AssistHerosList;
			break;
		// Any other value keeps the current list but still resets and redraws.
		default:
			break;
		}

		resetPosition ();
		UpdateAllItems ();
	
	}

	private void resetPosition(){
		m_hasHeroDraggablePanel.ResetPosition();

		m_hasHeroDraggablePanel.SetItemDataUpdate(ScrollHasHeroItemDataChange);
	}

	void UpdateAllItems()
	{
		// Row count is the hero count divided by six and rounded up. For example, 13 heroes give
		// Ceil(2.17) = 3 rows, and 0 heroes give 0, which is raised to 1 so one row with all slots
		// hidden is still drawn.
		UIDraggablePanelEx mScrollView = m_hasHeroDraggablePanel.GetComponent<UIDraggablePanelEx>();
		GameObject mGridLayer = m_hasHeroDraggablePanel.transform.Find("GridLayer").gameObject;
		GameObject newParent = null;
		UnityUtility.ResetScrollListView(mGridLayer,newParent);
		if (mScrollView != null) {
			float cell = Mathf.Ceil(HasShopHerosList.Count/6f);
			if (cell <= 0)
				cell = 1.0f;
			mScrollView.ItemMaxCount = (int)cell;
			mScrollView.UpdateAllItems(true);
		}
	}


	void ScrollHasHeroItemDataChange(GameObject go, int iObjectIndex, int iDataIndex){
		
		// Row iDataIndex covers list positions iDataIndex*6 to iDataIndex*6+5. For example, row 2
		// maps slots 1 to 6 onto heroes 12 to 17.
		int iRealIndex = iDataIndex * 6;

		bool buttonActive = false;
		// With fewer than 12 heroes, dragging is turned off on each filled slot's
		// UIDragPanelContents.
		if (HasShopHerosList.Count < 12) {
			buttonActive = true;
		}
		
		
		for (int i=iRealIndex;i<iRealIndex+6; ++i) {
			GameObject go2 = go.transform.FindChild("HeroAvatarSlot"+(1+i-iRealIndex).ToString()).gameObject;
			if (i<HasShopHerosList.Count) {
				bool isOutFightHero_ = isOutFightHero(HasShopHerosList[i].heroShopConfig.ActorHeroID);
				bool isHeroDead_ = isHeroDead(HasShopHerosList[i].heroShopConfig.ActorHeroID);
				go2.GetComponent<HeroAvatarSlot>().SetHeroItemData(HasShopHerosList[i],true,isOutFightHero_,isHeroDead_);
				go2.GetComponent<HeroAvatarSlot>().setQuality(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[HasShopHerosList[i].heroShopConfig.ActorHeroID].GetQuality());
				// In arcade mode the slot also gets HeroState.My, next to the dead flag passed
				// above.
				if (isShowHPProgress()) {
					go2.GetComponent<HeroAvatarSlot>().setHeroState(HeroState.My);
				}

				go2.SetActive(true);
				if (buttonActive) {
					go2.GetComponent<UIDragPanelContents>().enabled = false;
				}else{
					go2.GetComponent<UIDragPanelContents>().enabled = true;
				}
			}else{
				go2.SetActive(false);
			}
		}
	}

	bool isOutFightHero(int thisHeroId){
		for (int i = 0; i < Singleton<DataCenter>.Ins.choosedRole.Count; i++) {
			if (Singleton<DataCenter>.Ins.choosedRole[i].heroID == thisHeroId) {
				return true;
			}
		}
		return false;
	}

	bool isShowHPProgress(){
		if (Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Replaces choosedRole with a new list holding only heroes that isHeroDead does not flag;
	/// outside arcade mode every hero is kept.
	/// </summary>
	void delDeadYuanzhengOutFightHero(){
		List<RoleData> temp = new List<RoleData>();
		for (int i = 0; i < Singleton<DataCenter>.Ins.choosedRole.Count; i++) {
			if (!isHeroDead(Singleton<DataCenter>.Ins.choosedRole[i].heroID)) {
				temp.Add(Singleton<DataCenter>.Ins.choosedRole[i]);
			}
		}
		Singleton<DataCenter>.Ins.choosedRole = temp;
	}

	bool isHeroDead(int thisHeroId){
		// A hero counts as dead only in arcade mode with real-time HP of zero or less.
		if (Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade) {
			if (Singleton<ArcadeMG>.Ins.getMyRealTimeHP(thisHeroId) <= 0) {
				return true;
			}
		}
		return false;
	}

	void onDamageHeroActive(bool bIsActive)
	{
		// Deactivating a toggle leaves the type unchanged but still resets and redraws the list.
		if(bIsActive) currentSelectHeroType = 2;
		UpdatecurrentSelectHeroType();
		
	}


	void onTankHeroActive(bool bIsActive)
	{
		if(bIsActive) currentSelectHeroType = 1;
		UpdatecurrentSelectHeroType();
	}

	void onAllHeroActive(bool bIsActive)
	{
		if(bIsActive) currentSelectHeroType = 0;
		UpdatecurrentSelectHeroType();
	}

	void onAssistHeroActive(bool bIsActive)
	{
		if(bIsActive) currentSelectHeroType = 3;
		UpdatecurrentSelectHeroType();
	}
	void OnResetBtnClick(GameObject obj){
		Singleton<ArcadeMG>.Ins.resetArcadeHPRequest ();
	}
	
	void OnStartBtnClick(GameObject obj)
	{
		// An empty line-up shows an alert and sends nothing.
		if (Singleton<DataCenter>.Ins.choosedRole.Count <= 0) {
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert (ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData (210100003));//need choose one hero
			return;
		}

		if (isCDCounting) {
			// While the cooldown runs, confirming the alert calls cancelCDAndFight, which pays to
			// clear it and then commits.
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert (ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData (210000141),cancelCDAndFight);
		}else{
			CommitHeroAttribute();
		}
		
	}
	
	void OnCloseBtnClick(GameObject obj)
	{
		Destroy(gameObject);
	}
	
	void OnRefreshShopHeroUi()
	{
		UpdateAllItems();
	}

	void CommitHeroAttribute(){
		Cmd.HeroFtCapList item = new Cmd.HeroFtCapList ();

		item.list.Clear ();
		item.type = 0;
		// Every owned role is sent, not only the chosen ones. Stats are read from the kMaxEffect
		// attribute entry's value array, indexed by attribute type.
		foreach (RoleData rd in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values) {
			Cmd.HeroFtCapData szc1 = new Cmd.HeroFtCapData ();
			int[] att = rd.m_AttributeDatas [(int)COM_AttributeType.kMaxEffect]._PropertiesChangeByValue;
			szc1.hp = att[(int)COM_AttributeType.kMaxHp] ;
			szc1.attack = att[(int)COM_AttributeType.kPhysicalAttackValue];
			szc1.defense = att[(int)COM_AttributeType.kPhysicalDefenceValue];
			szc1.dodge = att[(int)COM_AttributeType.kDodgeValue];
			szc1.recovery = att[(int)COM_AttributeType.kRecovery];
			szc1.heroid = rd.heroID;
			item.list.Add (szc1);
		}
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.HeroFtCapList>(Net.NetProtocol.CP_FTCAP_HEROS, item);
	}

	/// <summary>
	/// Meant to be called repeatedly from outside. A positive count shows the formatted time and
	/// sets isCDCounting; zero or less hides the label and clears the flag.
	/// </summary>
	public void setFightCd(int leftSeconds){
		if (leftSeconds > 0) {
			if (!cdLabel.gameObject.activeSelf) {
				cdLabel.gameObject.SetActive(true);
			}
			isCDCounting = true;
			string szTime = UnityUtility.GetFormatedTimeCountStringNoHour(leftSeconds);
			cdLabel.text = string.Format(Localization.instance.Get("ArenaText_015"),szTime);
			
		}else{
			isCDCounting = false;
			cdLabel.gameObject.SetActive(false);
		}
	}
	
	void cancelCDAndFight(){
		// If the token check fails, nothing is committed and the cooldown stays.
		if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ChallengeClearCD").Value, true)) return;
		CommitHeroAttribute ();

		isCDCounting = false;
		cdLabel.gameObject.SetActive(false);
		int value = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ChallengeClearCD").Value;
		// The cost is broadcast as a negative change; a config value of 20 is sent as -20.
		Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -value);		
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert (ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData (210100012));
	}
}
