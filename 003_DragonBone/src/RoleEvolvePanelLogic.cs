/*
 * Runs the hero star-up tab: it shows either the capped view or a before/after comparison with the
 * materials needed, sends the advance request and applies the server's reply locally. Awake and
 * OnDestroy pair the protocol handler and two notifications, and Start wires the buttons and draws
 * the hero selected in RolePanelScript. UpdateHeroInfo is the entry for redraws and stores
 * currentHeroindex, which UpdateItemNeed, the button handlers and the response handler read.
 * advancedConfig holds the requirement row for the current star and is shared by the material
 * display, the click checks and the deduction after success.
 */
using System;
using UnityEngine;
using Net;
using ProtoBuf;
public class RoleEvolvePanelLogic : DataUpdatePanel
{
    /// <summary>
    /// A hero at exactly this star count gets the capped view with no cost or button row.
    /// </summary>
    const int MaxEvolveStar = 30;
    public GameObject MaxRoleEvolveLayer;
    public GameObject NotMaxRoleEvolveLayer;
    public RoleEvolveItemLogic BeforeEvolveLogic;
    public RoleEvolveItemLogic AfterEvolveLogic;
	public UITexture consumeTexture1;
	public UITexture consumeTexture2;
    public UILabel consumeItem1Name;
    public UILabel consumeItem2Name;
	public UILabel consumeItem1value;
	public UILabel consumeItem2value;
	public GameObject ItemButton1;
	public GameObject ItemButton2;
	public UILabel evolveNeedLevel;
    public GameObject EvolveBtn;
    public GameObject EvolvePreviewBtn;
    public RoleEvolveItemLogic MaxEvolveLogic;

	public UITexture HeroImage;
	public UILabel HeroName;
	public UILabel HeroDesc;

	/// <summary>
	/// Null until UpdateItemNeed finds a requirement row, and reset to null when the key is
	/// missing; the capped view does not touch it, so it keeps its last value there.
	/// </summary>
	private ActorAdvancedConfig advancedConfig;
	private int currentHeroindex;


    void Awake()
    {
		// These registrations are removed in OnDestroy with the same handler methods.
		EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_HERO_ADVANCE, OnHeroEvolveFinishedSrvResponse);
		Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, new Callback<int>(UpdateHeroInfo));
		Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Data_Get_Item,new Callback<int>(AddItem));
    }

	void OnDestroy()
	{
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_HERO_ADVANCE, OnHeroEvolveFinishedSrvResponse);
		Singleton<NotificationMG>.Ins.RemoveListener<int> (AllEvent.Select_Hero, new Callback<int>(UpdateHeroInfo));
		Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Achievement_Data_Get_Item,new Callback<int>(AddItem));
	}

	/// <summary>
	/// Enable and disable are reported to the UI system with this panel's type; enabling asks for
	/// immediate handling.
	/// </summary>
	void OnDisable()
	{
		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI,PanelType.RoleEvolve);
	}
	void OnEnable()
	{
		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI,PanelType.RoleEvolve,EventHandleType.Immediately);
	}
	void Start()
    {
        UIEventListener.Get(EvolveBtn).onClick = OnEvolveBtnClick;
        UIEventListener.Get(EvolvePreviewBtn).onClick = OnEvolvePreviewBtnClick;
        UIEventListener.Get(ItemButton1).onClick = OnItemButton1Click;
        UIEventListener.Get(ItemButton2).onClick = OnItemButton2Click;

		UpdateHeroInfo (RolePanelScript.GetselectHeroId());
		// RefreshUi is registered so that data updates redraw the panel for the hero currently
		// selected in RolePanelScript.
		AddDataUpdateFunc (RefreshUi, gameObject);
    }
	void UpdateHeroInfo(int Heroindex)
	{
		currentHeroindex = Heroindex;
		// E.g. star 30 takes the capped path, while stars 1 to 29 take the comparison path.
		if(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex].GetEvoloveStar() == MaxEvolveStar)
		{
			UpdateMaxEvolveHeroInfo (Heroindex);
		}
		else
		{
			UpdateNotMaxEvolveHeroInfo (Heroindex);
		}
	}
	void AddItem(int aItemId)//判断两个升阶材料的数量是否变化
	{
		// Only item events for one of the two materials in advancedConfig cause a redraw; with no
		// config every event is ignored.
		if(advancedConfig == null)
			return;
		if(aItemId == advancedConfig.AdvancedNeedItem1)
		{
			RefreshUi();
		}
		else if(aItemId ==advancedConfig.AdvancedNeedItem2)
		{
			RefreshUi();
		}
	}
    void UpdateMaxEvolveHeroInfo(int Heroindex)
    {
        NotMaxRoleEvolveLayer.SetActive(false);
        MaxRoleEvolveLayer.SetActive(true);

        // Capped view: attributes with no comparison, plus the hero's localized name, inset
        // picture and description from the actor config; a missing inset only logs an error.
        MaxEvolveLogic.SetAttributeData(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex]);
		ActorCommonConfig roleinfo = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex]._ConfigId);
		HeroName.text = Localization.instance.Get(roleinfo.Name);
		TexTexture texInset = Singleton<TextureAtlasMG>.Ins.getTextureByName(roleinfo.Inset,roleinfo.InsetAtlas);
		if(texInset == null)
		{
			DebugEx.Error(roleinfo.ID+"ActorCommonConfig Inset is not exeist");
		}
		else
		{
			texInset.setUITexture(HeroImage);
		}
		string descString =Localization.instance.Get(roleinfo.Describe);
		HeroDesc.text = descString;
    }

    void UpdateNotMaxEvolveHeroInfo(int Heroindex)
    {
        NotMaxRoleEvolveLayer.SetActive(true);
        MaxRoleEvolveLayer.SetActive(false);

        // The after column is a new role built for the same config and level, sharing the owned
        // hero's equipment and skill objects and set one star higher; the owned hero is passed as
        // the comparison, so only stats that rise get the marker.
        RoleData afterEvolveRole = RoleDataMG.GetRoleDataForPlayer(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex]._ConfigId, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex]._Level);
        afterEvolveRole._equipments = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex]._equipments;
        afterEvolveRole._skillDatas = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex]._skillDatas;
        afterEvolveRole.SetEvoloveStar(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex].GetEvoloveStar() + 1);
        BeforeEvolveLogic.SetAttributeData(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex]);
        AfterEvolveLogic.SetAttributeData(afterEvolveRole, true, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex]);

        UpdateItemNeed(Heroindex);
    }

    void UpdateItemNeed(int Heroindex)
    {
		advancedConfig = null;
		// The button text depends on whether the current star ends a tier: stars 10 and 20 use the
		// ActorAdvanced_jinjie text, others the ActorAdvanced_shengxing text.
		if(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex].GetEvoloveStar() % 10 == 0)
		{
			EvolveBtn.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("ActorAdvanced_jinjie");
		}
		else
		{
			EvolveBtn.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("ActorAdvanced_shengxing");
		}
		int tempRoleId = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex]._ConfigId;
		// Requirement key from config id and star, e.g. id 100100005 at star 3: max(-8995,0)=0 and
		// min(5,500)=5, so 100800000 + 5*100 + 3 = 100800503; id 100109002 at star 3: 2 + 500 =
		// 502, giving 100850203.
		int configTableId = 100800000 + (Math.Max(tempRoleId - 100109000, 0) +Math.Min(tempRoleId - 100100000, 500)) * 100 + Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[Heroindex].GetEvoloveStar();
		// A missing key logs an error and returns with advancedConfig null, so the material rows
		// and level text keep their earlier state.
		if(!Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfig().ContainsKey(configTableId))
		{
			Debug.LogError("ActorAdvancedTable is not contains key" + configTableId);
			return;
		}
        advancedConfig = Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfigByKey(configTableId);

		// Reads currentHeroindex, which UpdateHeroInfo sets before calling here, so it names the
		// same hero as Heroindex; the level limit text gets one colour tag when the hero is below
		// the limit and another when the limit is met.
		if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentHeroindex]._Level < advancedConfig.ActorLevelLimit)
		{
			evolveNeedLevel.text = string.Format (Localization.instance.Get ("ITEM_LV_REQUIRE"), "[FF0000]"+advancedConfig.ActorLevelLimit.ToString () + "[-]");
		}
		else
		{
			evolveNeedLevel.text = string.Format (Localization.instance.Get ("ITEM_LV_REQUIRE"), "[098C2B]"+advancedConfig.ActorLevelLimit.ToString () + "[-]");
		}
		// An item id of 0 means the slot has no material, so its name, count, icon and button are
		// hidden; otherwise the count text combines the needed and owned amounts and the icon is
		// scaled to 40 by 40.
		if(advancedConfig.AdvancedNeedItem1 != 0)
		{
			ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey (advancedConfig.AdvancedNeedItem1);
			consumeItem1Name.text = UnityUtility.GetItemNameWithQualityColor (config.ID);
			consumeItem1value.text = UnityUtility.GetNeedAndOwnColourString (advancedConfig.AdvancedItemNum1, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId (advancedConfig.AdvancedNeedItem1, 0));
			TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.IconName, config.IconAtlas);	
			if(tex != null)
			{
				tex.setUITexture(consumeTexture1);
			}
			consumeTexture1.transform.localScale = new Vector3(40, 40, 1);
			consumeItem1Name.gameObject.SetActive(true);
			consumeItem1value.gameObject.SetActive(true);
			consumeTexture1.gameObject.SetActive(true);
			ItemButton1.SetActive(true);
		}
		else
		{
			consumeItem1Name.gameObject.SetActive(false);
			consumeItem1value.gameObject.SetActive(false);
			consumeTexture1.gameObject.SetActive(false);
			ItemButton1.SetActive(false);
		}

		// The second slot follows the same rules as the first.
		if(advancedConfig.AdvancedNeedItem2 != 0)
		{
			ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey (advancedConfig.AdvancedNeedItem2);
			consumeItem2Name.text = UnityUtility.GetItemNameWithQualityColor (config.ID);
			consumeItem2value.text = UnityUtility.GetNeedAndOwnColourString (advancedConfig.AdvancedItemNum2, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId (advancedConfig.AdvancedNeedItem2, 0));
			TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.IconName, config.IconAtlas);
			if(tex != null)
			{
				tex.setUITexture(consumeTexture2);
			}
			consumeTexture2.transform.localScale = new Vector3(40, 40, 1);
			consumeItem2Name.gameObject.SetActive(true);
			consumeItem2value.gameObject.SetActive(true);
			consumeTexture2.gameObject.SetActive(true);
			ItemButton2.SetActive(true);
		}
		else
		{
			consumeItem2Name.gameObject.SetActive(false);
			consumeItem2value.gameObject.SetActive(false);
			consumeTexture2.gameObject.SetActive(false);
			ItemButton2.SetActive(false);
		}
    }
	//进阶规则预览
    void OnEvolvePreviewBtnClick(GameObject obj)
    {
		//弹出规则预览面板
        GameObject RoleEvolvePreviewPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.RoleEvolvePreviewPanel);
        RoleEvolvePreviewPanel.GetComponent<RoleEvolvePreviewLogic>().SetPreviewData(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentHeroindex]);
    }
	//进阶
    void OnEvolveBtnClick(GameObject obj)
    {
		//资源不足时报错
		if(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentHeroindex]._Level < advancedConfig.ActorLevelLimit)
		{
            // Below the level limit a fixed alert is shown and nothing is sent.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100086), null, null);
			return;
		}

		// Material checks run only after the level check has passed, one slot at a time, and any
		// false result stops before the request.
		if(advancedConfig.AdvancedNeedItem1 != 0 )
		{
			if(Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox (ResourceType.CONSUME_ITEM, advancedConfig.AdvancedItemNum1, true, advancedConfig.AdvancedNeedItem1) == false)
				return;
		}
		if(advancedConfig.AdvancedNeedItem2 != 0 )
		{
			if(Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox (ResourceType.CONSUME_ITEM, advancedConfig.AdvancedItemNum2, true, advancedConfig.AdvancedNeedItem2) == false)
				return;
		}
		//发送进阶
        Cmd.HeroAdvance_Request request = new Cmd.HeroAdvance_Request();
        // The request carries the hero's heroID and the id of the requirement row that the checks
        // used.
        request.herotid = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentHeroindex].heroID;
        request.templateidx = advancedConfig.ID;
        NetMG.Ins.SendToMainSrv<Cmd.HeroAdvance_Request>(Net.NetProtocol.CP_HERO_ADVANCE, request);
    }
    /// <summary>
    /// 进阶服务器回包
    /// </summary>
    void OnHeroEvolveFinishedSrvResponse(object _Obj)
    {
        // A non-zero status in the first event value is logged and nothing local changes.
        if (((ushort)EventData.First(_Obj)) != 0)
        {
			Debug.LogError ("on CP_HERO_ADVANCE_Handler server return error: " + ((ushort)EventData.First(_Obj)));
            return;
        }


		// A null payload or a failed deserialization also returns before any change.
		byte[] data = (byte[])EventData.Second (_Obj);
		Cmd.Hero_Response isDone = null;
		if(data == null)
		{
			Debug.LogError("_MsgBuffer is null");
			return;
		}

		isDone = SerializerFunc.Deserialize<Cmd.Hero_Response>(data);
		if(isDone == null)
		{
			Debug.LogError ("reponse_data is null");
			return;
		}
		
		int heroAdvancedLevel = isDone.advlv;
		// The star is taken from the server's advlv rather than adding one locally, on the line-up's
		// copy of the hero (if it is in the line-up) and on the hero that this tab and the hero
		// panel show. After that, the used materials are removed from the local inventory.
		foreach (RoleData lineUpRole in Singleton<DataCenter>.Ins.m_PlayerData.choosedRole)
			if (lineUpRole.heroID == currentHeroindex)
				lineUpRole.SetEvoloveStar(heroAdvancedLevel);
		Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[isDone.herotid].SetEvoloveStar(heroAdvancedLevel);
        // Deducts the amounts from the advancedConfig held when the reply arrives; it is replaced
        // only by a later redraw.
        if (advancedConfig.AdvancedNeedItem1 != 0)
        {
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(advancedConfig.AdvancedNeedItem1, advancedConfig.AdvancedItemNum1);
		}
        if (advancedConfig.AdvancedNeedItem2 != 0)
        {
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(advancedConfig.AdvancedNeedItem2, advancedConfig.AdvancedItemNum2);
		}
        // A new star that starts a tier opens the success panel, e.g. advancing from 10 to 11
        // gives (11-1)%10 = 0; that panel's close callback is RefreshUi, so this tab redraws after
        // it is dismissed, while other stars redraw at once.
        if ((Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentHeroindex].GetEvoloveStar() - 1) % 10 == 0)
        {
            GameObject RoleEvolveSuccessPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.RoleEvolveSuccessPanel);
            RoleEvolveSuccessPanel.GetComponent<RoleEvolveSuccessLogic>().SetHeroEvolveData(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentHeroindex]);
			RoleEvolveSuccessPanel.GetComponent<RoleEvolveSuccessLogic>()._clickDele=RefreshUi;
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
        }
        else
        {
			RefreshUi();
        }
    }
	void RefreshUi()
	{
		// Redraws for the hero currently selected in RolePanelScript, not for currentHeroindex.
		UpdateHeroInfo (RolePanelScript.GetselectHeroId());
	}

    void OnItemButton1Click(GameObject obj)
    {
		// Both item buttons open the ways-to-get panel for their material with the required count.
		GetGoodWayPanelUIScript.Create(advancedConfig.AdvancedNeedItem1, advancedConfig.AdvancedItemNum1);
    }

    void OnItemButton2Click(GameObject obj)
    {
		GetGoodWayPanelUIScript.Create(advancedConfig.AdvancedNeedItem2, advancedConfig.AdvancedItemNum2);
    }

    void Update()
    {}
}
